/*
 * Lets an operator pick a hall and day, see that schedule's matches, and record each match's
 * court, set scores, walkovers, retirements and end time. Selecting a row in lvJoursEtSalles fills
 * lvMatchs with the matches of that Echeancier. Selecting a match copies its data into the
 * right-hand controls through ValidationEcranMatchEnCours and shows the winner through
 * MisAJourVainqueur. btnEnregMatch_Click reads the controls back into the selected Match, and a
 * 10-second timer calls RafraichirMatch to refresh the court column and state icon of the listed
 * matches. All tournament data is reached through Globale.TournoisEnCours, and the three-element
 * arrays built in the constructor let the set rows be handled by index 0 to 2.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Security;

using System.Linq; // Pour LINQ

namespace RondeSuisse.Saisie
{
    // Unité de code Lancement : saisie des résultats
    public class Lancement : System.Windows.Forms.Form
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ListView_alvoto lvMatchs;
        private System.Windows.Forms.Button btnValiderEtCalcul;
        private System.Windows.Forms.Button btnEnregMatch;
        private CheckBox_alvoto cbAbandon_Set3_Eq2;
        private CheckBox_alvoto cbAbandon_Set2_Eq2;
        private CheckBox_alvoto cbAbandon_Set1_Eq2;
        private CheckBox_alvoto cbAbandon_Set3_Eq1;
        private CheckBox_alvoto cbAbandon_Set2_Eq1;
        private CheckBox_alvoto cbAbandon_Set1_Eq1;
        private CheckBox_alvoto cbWO_Eq2;
        private TextBoxInt_alvoto tbSet3Eq2;
        private TextBoxInt_alvoto tbSet2Eq2;
        private TextBoxInt_alvoto tbSet1Eq2;
        private TextBoxInt_alvoto tbSet3Eq1;
        private TextBoxInt_alvoto tbSet2Eq1;
        private TextBoxInt_alvoto tbSet1Eq1;
        private CheckBox_alvoto cbWO_Eq1;
        private System.Windows.Forms.Button btnImprimer;
        private Label_alvoto lblEq2j2;
        private Label_alvoto lblEq2j1;
        private Label_alvoto lblEq1j2;
        private Label_alvoto lblContre;
        private Label_alvoto lblEq1j1;
        private Label_alvoto lblEtat;
        private Label_alvoto lblTableau;
        private Label_alvoto lblMatch;
        private TextBoxInt_alvoto tbMinute;
        private Label_alvoto label_alvoto1;
        private TextBoxInt_alvoto tbHeure;
        private Label_alvoto lblHeureFin;
        private RichTextBox_alvoto rtbInfo;
        private System.Windows.Forms.ImageList imageList1;
        private Label_alvoto lblVainqueur;
        private ListView_alvoto lvLegende;
        private TextBox_alvoto tbTerrain;
        private Label_alvoto lblTerrain;
        private System.ComponentModel.IContainer components = null;
        private ListView_alvoto lvJoursEtSalles;
        private System.Windows.Forms.Button btnFeuilleMatch;
        /// <summary>
        /// Created with the form, started at the end of Lancement_Load and stopped in
        /// Lancement_Closing; each tick refreshes the match list.
        /// </summary>
        private System.Windows.Forms.Timer timer = new Timer();

        #region "Collection Utrilitaires"

        /// <summary>
        /// These four arrays start empty and are replaced in the constructor by three-element
        /// arrays ordered set 1, 2, 3, so index i holds set i+1. SetMatch_Contenu and the loops
        /// over sets rely on that length and order.
        /// </summary>
        private TextBox_alvoto[] tbSetsEq1 = new TextBox_alvoto[0];
        private TextBox_alvoto[] tbSetsEq2 = new TextBox_alvoto[0];
        private CheckBox_alvoto[] cbSets_Abandon_Eq1 = new CheckBox_alvoto[0];
        private CheckBox_alvoto[] cbSets_Abandon_Eq2 = new CheckBox_alvoto[0];
        #endregion

        /// <summary>
        /// Disposes the components container, which owns imageList1, only when called from code;
        /// the base form then releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls: lvMatchs fills the left panel and the score entry
        /// controls sit in the right panel. imageList1 is loaded from the form's resources and
        /// shared as small images by lvMatchs and lvLegende; its indices are the ones returned by
        /// ImageIndex_Etat_Match. No event handlers are attached here; the constructor does that.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lancement));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvMatchs = new ListView_alvoto();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnFeuilleMatch = new System.Windows.Forms.Button();
            this.tbTerrain = new TextBox_alvoto();
            this.lblTerrain = new Label_alvoto();
            this.lvLegende = new ListView_alvoto();
            this.lblVainqueur = new Label_alvoto();
            this.lvJoursEtSalles = new ListView_alvoto();
            this.rtbInfo = new RichTextBox_alvoto();
            this.tbMinute = new TextBoxInt_alvoto();
            this.label_alvoto1 = new Label_alvoto();
            this.tbHeure = new TextBoxInt_alvoto();
            this.lblHeureFin = new Label_alvoto();
            this.lblEq2j2 = new Label_alvoto();
            this.lblEq2j1 = new Label_alvoto();
            this.lblEq1j2 = new Label_alvoto();
            this.lblContre = new Label_alvoto();
            this.lblEq1j1 = new Label_alvoto();
            this.lblEtat = new Label_alvoto();
            this.lblTableau = new Label_alvoto();
            this.lblMatch = new Label_alvoto();
            this.btnImprimer = new System.Windows.Forms.Button();
            this.btnValiderEtCalcul = new System.Windows.Forms.Button();
            this.btnEnregMatch = new System.Windows.Forms.Button();
            this.cbAbandon_Set3_Eq2 = new CheckBox_alvoto();
            this.cbAbandon_Set2_Eq2 = new CheckBox_alvoto();
            this.cbAbandon_Set1_Eq2 = new CheckBox_alvoto();
            this.cbAbandon_Set3_Eq1 = new CheckBox_alvoto();
            this.cbAbandon_Set2_Eq1 = new CheckBox_alvoto();
            this.cbAbandon_Set1_Eq1 = new CheckBox_alvoto();
            this.cbWO_Eq2 = new CheckBox_alvoto();
            this.tbSet3Eq2 = new TextBoxInt_alvoto();
            this.tbSet2Eq2 = new TextBoxInt_alvoto();
            this.tbSet1Eq2 = new TextBoxInt_alvoto();
            this.tbSet3Eq1 = new TextBoxInt_alvoto();
            this.tbSet2Eq1 = new TextBoxInt_alvoto();
            this.tbSet1Eq1 = new TextBoxInt_alvoto();
            this.cbWO_Eq1 = new CheckBox_alvoto();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lvMatchs);
            this.splitContainer1.Panel2.Controls.Add(this.btnFeuilleMatch);
            this.splitContainer1.Panel2.Controls.Add(this.tbTerrain);
            this.splitContainer1.Panel2.Controls.Add(this.lblTerrain);
            this.splitContainer1.Panel2.Controls.Add(this.lvLegende);
            this.splitContainer1.Panel2.Controls.Add(this.lblVainqueur);
            this.splitContainer1.Panel2.Controls.Add(this.lvJoursEtSalles);
            this.splitContainer1.Panel2.Controls.Add(this.rtbInfo);
            this.splitContainer1.Panel2.Controls.Add(this.tbMinute);
            this.splitContainer1.Panel2.Controls.Add(this.label_alvoto1);
            this.splitContainer1.Panel2.Controls.Add(this.tbHeure);
            this.splitContainer1.Panel2.Controls.Add(this.lblHeureFin);
            this.splitContainer1.Panel2.Controls.Add(this.lblEq2j2);
            this.splitContainer1.Panel2.Controls.Add(this.lblEq2j1);
            this.splitContainer1.Panel2.Controls.Add(this.lblEq1j2);
            this.splitContainer1.Panel2.Controls.Add(this.lblContre);
            this.splitContainer1.Panel2.Controls.Add(this.lblEq1j1);
            this.splitContainer1.Panel2.Controls.Add(this.lblEtat);
            this.splitContainer1.Panel2.Controls.Add(this.lblTableau);
            this.splitContainer1.Panel2.Controls.Add(this.lblMatch);
            this.splitContainer1.Panel2.Controls.Add(this.btnImprimer);
            this.splitContainer1.Panel2.Controls.Add(this.btnValiderEtCalcul);
            this.splitContainer1.Panel2.Controls.Add(this.btnEnregMatch);
            this.splitContainer1.Panel2.Controls.Add(this.cbAbandon_Set3_Eq2);
            this.splitContainer1.Panel2.Controls.Add(this.cbAbandon_Set2_Eq2);
            this.splitContainer1.Panel2.Controls.Add(this.cbAbandon_Set1_Eq2);
            this.splitContainer1.Panel2.Controls.Add(this.cbAbandon_Set3_Eq1);
            this.splitContainer1.Panel2.Controls.Add(this.cbAbandon_Set2_Eq1);
            this.splitContainer1.Panel2.Controls.Add(this.cbAbandon_Set1_Eq1);
            this.splitContainer1.Panel2.Controls.Add(this.cbWO_Eq2);
            this.splitContainer1.Panel2.Controls.Add(this.tbSet3Eq2);
            this.splitContainer1.Panel2.Controls.Add(this.tbSet2Eq2);
            this.splitContainer1.Panel2.Controls.Add(this.tbSet1Eq2);
            this.splitContainer1.Panel2.Controls.Add(this.tbSet3Eq1);
            this.splitContainer1.Panel2.Controls.Add(this.tbSet2Eq1);
            this.splitContainer1.Panel2.Controls.Add(this.tbSet1Eq1);
            this.splitContainer1.Panel2.Controls.Add(this.cbWO_Eq1);
            this.splitContainer1.Size = new System.Drawing.Size(876, 538);
            this.splitContainer1.SplitterDistance = 273;
            this.splitContainer1.TabIndex = 0;
            // 
            // lvMatchs
            // 
            this.lvMatchs.AllowColumnReorder = true;
            this.lvMatchs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMatchs.FullRowSelect = true;
            this.lvMatchs.HideSelection = false;
            this.lvMatchs.Location = new System.Drawing.Point(0, 0);
            this.lvMatchs.MultiSelect = false;
            this.lvMatchs.Name = "lvMatchs";
            this.lvMatchs.Size = new System.Drawing.Size(273, 538);
            this.lvMatchs.SmallImageList = this.imageList1;
            this.lvMatchs.TabIndex = 0;
            this.lvMatchs.UseCompatibleStateImageBehavior = false;
            this.lvMatchs.View = System.Windows.Forms.View.Details;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "boule-rouge.png");
            this.imageList1.Images.SetKeyName(1, "balle-bleu.png");
            this.imageList1.Images.SetKeyName(2, "balle-vert.png");
            this.imageList1.Images.SetKeyName(3, "ballon-jaune.png");
            this.imageList1.Images.SetKeyName(4, "ballon-orange.png");
            // 
            // btnFeuilleMatch
            // 
            this.btnFeuilleMatch.Location = new System.Drawing.Point(187, 361);
            this.btnFeuilleMatch.Name = "btnFeuilleMatch";
            this.btnFeuilleMatch.Size = new System.Drawing.Size(101, 22);
            this.btnFeuilleMatch.TabIndex = 35;
            this.btnFeuilleMatch.Text = "Feuille de Match";
            this.btnFeuilleMatch.UseVisualStyleBackColor = true;
            // 
            // tbTerrain
            // 
            this.tbTerrain.Location = new System.Drawing.Point(352, 111);
            this.tbTerrain.MaxLength = 3;
            this.tbTerrain.Name = "tbTerrain";
            this.tbTerrain.Obligatoire = false;
            this.tbTerrain.Size = new System.Drawing.Size(81, 20);
            this.tbTerrain.TabIndex = 34;
            // 
            // lblTerrain
            // 
            this.lblTerrain.Location = new System.Drawing.Point(288, 111);
            this.lblTerrain.Name = "lblTerrain";
            this.lblTerrain.Size = new System.Drawing.Size(60, 17);
            this.lblTerrain.TabIndex = 33;
            this.lblTerrain.Text = "Terrain";
            // 
            // lvLegende
            // 
            this.lvLegende.AllowColumnReorder = true;
            this.lvLegende.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLegende.FullRowSelect = true;
            this.lvLegende.HideSelection = false;
            this.lvLegende.Location = new System.Drawing.Point(433, 407);
            this.lvLegende.MultiSelect = false;
            this.lvLegende.Name = "lvLegende";
            this.lvLegende.Size = new System.Drawing.Size(163, 128);
            this.lvLegende.SmallImageList = this.imageList1;
            this.lvLegende.TabIndex = 32;
            this.lvLegende.UseCompatibleStateImageBehavior = false;
            this.lvLegende.View = System.Windows.Forms.View.Details;
            // 
            // lblVainqueur
            // 
            this.lblVainqueur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVainqueur.Location = new System.Drawing.Point(20, 317);
            this.lblVainqueur.Name = "lblVainqueur";
            this.lblVainqueur.Size = new System.Drawing.Size(420, 14);
            this.lblVainqueur.TabIndex = 31;
            this.lblVainqueur.Text = "XXX";
            // 
            // lvJoursEtSalles
            // 
            this.lvJoursEtSalles.AllowColumnReorder = true;
            this.lvJoursEtSalles.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvJoursEtSalles.FullRowSelect = true;
            this.lvJoursEtSalles.HideSelection = false;
            this.lvJoursEtSalles.Location = new System.Drawing.Point(0, 0);
            this.lvJoursEtSalles.MultiSelect = false;
            this.lvJoursEtSalles.Name = "lvJoursEtSalles";
            this.lvJoursEtSalles.Size = new System.Drawing.Size(599, 78);
            this.lvJoursEtSalles.TabIndex = 0;
            this.lvJoursEtSalles.UseCompatibleStateImageBehavior = false;
            this.lvJoursEtSalles.View = System.Windows.Forms.View.Details;
            // 
            // rtbInfo
            // 
            this.rtbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbInfo.BackColor = System.Drawing.SystemColors.Info;
            this.rtbInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(4)))));
            this.rtbInfo.Location = new System.Drawing.Point(0, 407);
            this.rtbInfo.Name = "rtbInfo";
            this.rtbInfo.Size = new System.Drawing.Size(427, 131);
            this.rtbInfo.TabIndex = 30;
            this.rtbInfo.Text = "";
            // 
            // tbMinute
            // 
            this.tbMinute.Location = new System.Drawing.Point(405, 88);
            this.tbMinute.Name = "tbMinute";
            this.tbMinute.Obligatoire = false;
            this.tbMinute.Size = new System.Drawing.Size(28, 20);
            this.tbMinute.TabIndex = 5;
            // 
            // label_alvoto1
            // 
            this.label_alvoto1.AutoSize = true;
            this.label_alvoto1.Location = new System.Drawing.Point(386, 91);
            this.label_alvoto1.Name = "label_alvoto1";
            this.label_alvoto1.Size = new System.Drawing.Size(13, 13);
            this.label_alvoto1.TabIndex = 4;
            this.label_alvoto1.Text = "h";
            // 
            // tbHeure
            // 
            this.tbHeure.Location = new System.Drawing.Point(352, 88);
            this.tbHeure.Name = "tbHeure";
            this.tbHeure.Obligatoire = false;
            this.tbHeure.Size = new System.Drawing.Size(28, 20);
            this.tbHeure.TabIndex = 3;
            // 
            // lblHeureFin
            // 
            this.lblHeureFin.Location = new System.Drawing.Point(288, 91);
            this.lblHeureFin.Name = "lblHeureFin";
            this.lblHeureFin.Size = new System.Drawing.Size(60, 17);
            this.lblHeureFin.TabIndex = 2;
            this.lblHeureFin.Text = "Heure Fin";
            // 
            // lblEq2j2
            // 
            this.lblEq2j2.Location = new System.Drawing.Point(269, 171);
            this.lblEq2j2.Name = "lblEq2j2";
            this.lblEq2j2.Size = new System.Drawing.Size(188, 17);
            this.lblEq2j2.TabIndex = 12;
            this.lblEq2j2.Text = "XXX - Classement (Club)";
            // 
            // lblEq2j1
            // 
            this.lblEq2j1.Location = new System.Drawing.Point(269, 154);
            this.lblEq2j1.Name = "lblEq2j1";
            this.lblEq2j1.Size = new System.Drawing.Size(188, 17);
            this.lblEq2j1.TabIndex = 11;
            this.lblEq2j1.Text = "XXX - Classement (Club)";
            // 
            // lblEq1j2
            // 
            this.lblEq1j2.Location = new System.Drawing.Point(24, 171);
            this.lblEq1j2.Name = "lblEq1j2";
            this.lblEq1j2.Size = new System.Drawing.Size(188, 17);
            this.lblEq1j2.TabIndex = 9;
            this.lblEq1j2.Text = "XXX - Classement (Club)";
            // 
            // lblContre
            // 
            this.lblContre.Location = new System.Drawing.Point(218, 154);
            this.lblContre.Name = "lblContre";
            this.lblContre.Size = new System.Drawing.Size(45, 17);
            this.lblContre.TabIndex = 10;
            this.lblContre.Text = "contre";
            // 
            // lblEq1j1
            // 
            this.lblEq1j1.Location = new System.Drawing.Point(24, 154);
            this.lblEq1j1.Name = "lblEq1j1";
            this.lblEq1j1.Size = new System.Drawing.Size(188, 17);
            this.lblEq1j1.TabIndex = 8;
            this.lblEq1j1.Text = "XXX - Classement (Club)";
            // 
            // lblEtat
            // 
            this.lblEtat.Location = new System.Drawing.Point(20, 137);
            this.lblEtat.Name = "lblEtat";
            this.lblEtat.Size = new System.Drawing.Size(257, 17);
            this.lblEtat.TabIndex = 7;
            this.lblEtat.Text = "Début prévu à : ";
            // 
            // lblTableau
            // 
            this.lblTableau.Location = new System.Drawing.Point(20, 111);
            this.lblTableau.Name = "lblTableau";
            this.lblTableau.Size = new System.Drawing.Size(257, 17);
            this.lblTableau.TabIndex = 6;
            this.lblTableau.Text = "Double Mixte D";
            // 
            // lblMatch
            // 
            this.lblMatch.Location = new System.Drawing.Point(20, 91);
            this.lblMatch.Name = "lblMatch";
            this.lblMatch.Size = new System.Drawing.Size(127, 14);
            this.lblMatch.TabIndex = 1;
            this.lblMatch.Text = "Match N°";
            // 
            // btnImprimer
            // 
            this.btnImprimer.Location = new System.Drawing.Point(187, 334);
            this.btnImprimer.Name = "btnImprimer";
            this.btnImprimer.Size = new System.Drawing.Size(101, 22);
            this.btnImprimer.TabIndex = 28;
            this.btnImprimer.Text = "Feuille de Score";
            this.btnImprimer.UseVisualStyleBackColor = true;
            // 
            // btnValiderEtCalcul
            // 
            this.btnValiderEtCalcul.Location = new System.Drawing.Point(330, 334);
            this.btnValiderEtCalcul.Name = "btnValiderEtCalcul";
            this.btnValiderEtCalcul.Size = new System.Drawing.Size(118, 49);
            this.btnValiderEtCalcul.TabIndex = 29;
            this.btnValiderEtCalcul.Text = "Valider et Calculer les futures rencontres";
            this.btnValiderEtCalcul.UseVisualStyleBackColor = true;
            // 
            // btnEnregMatch
            // 
            this.btnEnregMatch.Location = new System.Drawing.Point(24, 334);
            this.btnEnregMatch.Name = "btnEnregMatch";
            this.btnEnregMatch.Size = new System.Drawing.Size(101, 49);
            this.btnEnregMatch.TabIndex = 27;
            this.btnEnregMatch.Text = "Enregistrer ce match";
            this.btnEnregMatch.UseVisualStyleBackColor = true;
            // 
            // cbAbandon_Set3_Eq2
            // 
            this.cbAbandon_Set3_Eq2.AutoSize = true;
            this.cbAbandon_Set3_Eq2.Location = new System.Drawing.Point(360, 285);
            this.cbAbandon_Set3_Eq2.Name = "cbAbandon_Set3_Eq2";
            this.cbAbandon_Set3_Eq2.Size = new System.Drawing.Size(69, 17);
            this.cbAbandon_Set3_Eq2.TabIndex = 26;
            this.cbAbandon_Set3_Eq2.Text = "Abandon";
            this.cbAbandon_Set3_Eq2.UseVisualStyleBackColor = true;
            // 
            // cbAbandon_Set2_Eq2
            // 
            this.cbAbandon_Set2_Eq2.AutoSize = true;
            this.cbAbandon_Set2_Eq2.Location = new System.Drawing.Point(360, 250);
            this.cbAbandon_Set2_Eq2.Name = "cbAbandon_Set2_Eq2";
            this.cbAbandon_Set2_Eq2.Size = new System.Drawing.Size(69, 17);
            this.cbAbandon_Set2_Eq2.TabIndex = 22;
            this.cbAbandon_Set2_Eq2.Text = "Abandon";
            this.cbAbandon_Set2_Eq2.UseVisualStyleBackColor = true;
            // 
            // cbAbandon_Set1_Eq2
            // 
            this.cbAbandon_Set1_Eq2.AutoSize = true;
            this.cbAbandon_Set1_Eq2.Location = new System.Drawing.Point(360, 215);
            this.cbAbandon_Set1_Eq2.Name = "cbAbandon_Set1_Eq2";
            this.cbAbandon_Set1_Eq2.Size = new System.Drawing.Size(69, 17);
            this.cbAbandon_Set1_Eq2.TabIndex = 18;
            this.cbAbandon_Set1_Eq2.Text = "Abandon";
            this.cbAbandon_Set1_Eq2.UseVisualStyleBackColor = true;
            // 
            // cbAbandon_Set3_Eq1
            // 
            this.cbAbandon_Set3_Eq1.AutoSize = true;
            this.cbAbandon_Set3_Eq1.Location = new System.Drawing.Point(39, 286);
            this.cbAbandon_Set3_Eq1.Name = "cbAbandon_Set3_Eq1";
            this.cbAbandon_Set3_Eq1.Size = new System.Drawing.Size(69, 17);
            this.cbAbandon_Set3_Eq1.TabIndex = 23;
            this.cbAbandon_Set3_Eq1.Text = "Abandon";
            this.cbAbandon_Set3_Eq1.UseVisualStyleBackColor = true;
            // 
            // cbAbandon_Set2_Eq1
            // 
            this.cbAbandon_Set2_Eq1.AutoSize = true;
            this.cbAbandon_Set2_Eq1.Location = new System.Drawing.Point(39, 250);
            this.cbAbandon_Set2_Eq1.Name = "cbAbandon_Set2_Eq1";
            this.cbAbandon_Set2_Eq1.Size = new System.Drawing.Size(69, 17);
            this.cbAbandon_Set2_Eq1.TabIndex = 19;
            this.cbAbandon_Set2_Eq1.Text = "Abandon";
            this.cbAbandon_Set2_Eq1.UseVisualStyleBackColor = true;
            // 
            // cbAbandon_Set1_Eq1
            // 
            this.cbAbandon_Set1_Eq1.AutoSize = true;
            this.cbAbandon_Set1_Eq1.Location = new System.Drawing.Point(39, 215);
            this.cbAbandon_Set1_Eq1.Name = "cbAbandon_Set1_Eq1";
            this.cbAbandon_Set1_Eq1.Size = new System.Drawing.Size(69, 17);
            this.cbAbandon_Set1_Eq1.TabIndex = 15;
            this.cbAbandon_Set1_Eq1.Text = "Abandon";
            this.cbAbandon_Set1_Eq1.UseVisualStyleBackColor = true;
            // 
            // cbWO_Eq2
            // 
            this.cbWO_Eq2.AutoSize = true;
            this.cbWO_Eq2.Location = new System.Drawing.Point(384, 190);
            this.cbWO_Eq2.Name = "cbWO_Eq2";
            this.cbWO_Eq2.Size = new System.Drawing.Size(45, 17);
            this.cbWO_Eq2.TabIndex = 14;
            this.cbWO_Eq2.Text = "WO";
            this.cbWO_Eq2.UseVisualStyleBackColor = true;
            // 
            // tbSet3Eq2
            // 
            this.tbSet3Eq2.Location = new System.Drawing.Point(233, 284);
            this.tbSet3Eq2.Name = "tbSet3Eq2";
            this.tbSet3Eq2.Obligatoire = false;
            this.tbSet3Eq2.Size = new System.Drawing.Size(100, 20);
            this.tbSet3Eq2.TabIndex = 25;
            // 
            // tbSet2Eq2
            // 
            this.tbSet2Eq2.Location = new System.Drawing.Point(233, 249);
            this.tbSet2Eq2.Name = "tbSet2Eq2";
            this.tbSet2Eq2.Obligatoire = false;
            this.tbSet2Eq2.Size = new System.Drawing.Size(100, 20);
            this.tbSet2Eq2.TabIndex = 21;
            // 
            // tbSet1Eq2
            // 
            this.tbSet1Eq2.Location = new System.Drawing.Point(233, 214);
            this.tbSet1Eq2.Name = "tbSet1Eq2";
            this.tbSet1Eq2.Obligatoire = false;
            this.tbSet1Eq2.Size = new System.Drawing.Size(100, 20);
            this.tbSet1Eq2.TabIndex = 17;
            // 
            // tbSet3Eq1
            // 
            this.tbSet3Eq1.Location = new System.Drawing.Point(127, 283);
            this.tbSet3Eq1.Name = "tbSet3Eq1";
            this.tbSet3Eq1.Obligatoire = false;
            this.tbSet3Eq1.Size = new System.Drawing.Size(100, 20);
            this.tbSet3Eq1.TabIndex = 24;
            // 
            // tbSet2Eq1
            // 
            this.tbSet2Eq1.Location = new System.Drawing.Point(127, 248);
            this.tbSet2Eq1.Name = "tbSet2Eq1";
            this.tbSet2Eq1.Obligatoire = false;
            this.tbSet2Eq1.Size = new System.Drawing.Size(100, 20);
            this.tbSet2Eq1.TabIndex = 20;
            // 
            // tbSet1Eq1
            // 
            this.tbSet1Eq1.Location = new System.Drawing.Point(127, 213);
            this.tbSet1Eq1.Name = "tbSet1Eq1";
            this.tbSet1Eq1.Obligatoire = false;
            this.tbSet1Eq1.Size = new System.Drawing.Size(100, 20);
            this.tbSet1Eq1.TabIndex = 16;
            // 
            // cbWO_Eq1
            // 
            this.cbWO_Eq1.AutoSize = true;
            this.cbWO_Eq1.Location = new System.Drawing.Point(19, 190);
            this.cbWO_Eq1.Name = "cbWO_Eq1";
            this.cbWO_Eq1.Size = new System.Drawing.Size(45, 17);
            this.cbWO_Eq1.TabIndex = 13;
            this.cbWO_Eq1.Text = "WO";
            this.cbWO_Eq1.UseVisualStyleBackColor = true;
            // 
            // Lancement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 538);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Lancement";
            this.Text = "Lancement";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // Constructeur
        public Lancement()
        {
            // Must run first, because the arrays built below capture the controls it creates;
            // built earlier, they would hold nulls.
            InitializeComponent();

            // Overrides the true set by InitializeComponent, so users cannot drag the match
            // columns into another order.
            lvMatchs.AllowColumnReorder = false;

            this.tbSetsEq1 = new TextBox_alvoto[] { this.tbSet1Eq1, this.tbSet2Eq1, this.tbSet3Eq1 };
            this.tbSetsEq2 = new TextBox_alvoto[] { this.tbSet1Eq2, this.tbSet2Eq2, this.tbSet3Eq2 };
            this.cbSets_Abandon_Eq1 = new CheckBox_alvoto[] { this.cbAbandon_Set1_Eq1, this.cbAbandon_Set2_Eq1, this.cbAbandon_Set3_Eq1 };
            this.cbSets_Abandon_Eq2 = new CheckBox_alvoto[] { this.cbAbandon_Set1_Eq2, this.cbAbandon_Set2_Eq2, this.cbAbandon_Set3_Eq2 };

            // With no sorting, rows stay in the order they are added, which JoursEtSallesSelection
            // already sorts by Numero_Match.
            lvMatchs.Sorting = SortOrder.None;

            lvMatchs.Columns.Add("Num.", 100);
            lvMatchs.Columns.Add("Heure", 100);
            lvMatchs.Columns.Add("Tableau", 100);
            lvMatchs.Columns.Add("Terrain", lvMatchs.Width - 320);

            lvJoursEtSalles.Columns.Add("Salle", 200);
            lvJoursEtSalles.Columns.Add("Jour", 200);

            // Load runs the first-round prompt and fills the lists; Closing only stops the timer.
            this.Load += new EventHandler(Lancement_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(Lancement_Closing);

            btnEnregMatch.Click += new EventHandler(btnEnregMatch_Click);
            btnValiderEtCalcul.Click += new EventHandler(btnValiderEtCalcul_Click);

            // A double-click on a match toggles it into or out of the EnCours state.
            lvMatchs.DoubleClick += new EventHandler(Lancement_DoubleClick);
            this.cbWO_Eq1.CheckedChanged += new System.EventHandler(this.cbWO_Eq1_CheckedChanged);
            this.cbWO_Eq2.CheckedChanged += new System.EventHandler(this.cbWO_Eq2_CheckedChanged);
            cbAbandon_Set1_Eq1.CheckedChanged += new EventHandler(this.cbAbandon_Set1_Eq1_CheckedChanged);
            cbAbandon_Set1_Eq2.CheckedChanged += new EventHandler(this.cbAbandon_Set1_Eq2_CheckedChanged);
            cbAbandon_Set2_Eq1.CheckedChanged += new EventHandler(this.cbAbandon_Set2_Eq1_CheckedChanged);
            cbAbandon_Set2_Eq2.CheckedChanged += new EventHandler(this.cbAbandon_Set2_Eq2_CheckedChanged);
            cbAbandon_Set3_Eq1.CheckedChanged += new EventHandler(this.cbAbandon_Set3_Eq1_CheckedChanged);
            cbAbandon_Set3_Eq2.CheckedChanged += new EventHandler(this.cbAbandon_Set3_Eq2_CheckedChanged);

            // The legend shows every state next to the icon chosen by ImageIndex_Etat_Match, so it
            // always matches the icons in lvMatchs. Bloque and Non Calculé share index 0.
            lvLegende.Columns.Add("Légende", 120);
            ListViewItem newItem;
            newItem = new ListViewItem("Bloque");
            newItem.ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.Bloque);
            lvLegende.Items.Add(newItem);
            newItem = new ListViewItem("En Attente");
            newItem.ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.EnAttente);
            lvLegende.Items.Add(newItem);
            newItem = new ListViewItem("En Cours");
            newItem.ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.EnCours);
            lvLegende.Items.Add(newItem);
            newItem = new ListViewItem("En Pause");
            newItem.ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.EnPause);
            lvLegende.Items.Add(newItem);
            newItem = new ListViewItem("Non Calculé");
            newItem.ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.NonCalcule);
            lvLegende.Items.Add(newItem);
            newItem = new ListViewItem("Terminé");
            newItem.ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.Termine);
            lvLegende.Items.Add(newItem);

            btnImprimer.Click += new EventHandler(btnImprimer_Click);
            btnFeuilleMatch.Click += new EventHandler(btnFeuilleMatch_Click);
        }

        /// <summary>
        /// Prints the match sheet for the selected match. It does nothing when no row is selected;
        /// the Tag is the Match set by JoursEtSallesSelection.
        /// </summary>
        void btnFeuilleMatch_Click(object sender, EventArgs e)
        {
            if (lvMatchs.SelectedItems.Count == 0)
                return;
            Match match = (Match)lvMatchs.SelectedItems[0].Tag;
            Impression.Impression.Impression_Feuille_Match(match);
        }

        /// <summary>
        /// Prints the score sheet for the selected match, with the same selection rule as
        /// btnFeuilleMatch_Click.
        /// </summary>
        void btnImprimer_Click(object sender, EventArgs e)
        {
            if (lvMatchs.SelectedItems.Count == 0)
                return;
            Match match = (Match)lvMatchs.SelectedItems[0].Tag;
            Impression.Impression.Impression_Feuille_Score(match);
        }

        // Routine de mise à jour des scores d'un set
        private void SetMatch_Contenu(int iNumSet, string stScore1, string stScore2)
        {
            // iNumSet is 1-based, so only 1 to 3 are valid. For example, SetMatch_Contenu(2, "21",
            // "0") writes "21" to tbSet2Eq1 and "0" to tbSet2Eq2.
            tbSetsEq1[iNumSet - 1].Text = stScore1;
            tbSetsEq2[iNumSet - 1].Text = stScore2;
        }

        /// <summary>
        /// The six Abandon boxes behave as one group: checking any one unchecks the other five, so
        /// at most one retirement is marked across all sets and both teams. Unchecking returns at
        /// once. The handlers of the boxes set to false also return at once, so the chain stops
        /// after one level.
        /// </summary>
        private void cbAbandon_Set1_Eq1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (!this.cbAbandon_Set1_Eq1.Checked)
                return;
            cbAbandon_Set1_Eq2.Checked = false;
            cbAbandon_Set2_Eq1.Checked = false;
            cbAbandon_Set2_Eq2.Checked = false;
            cbAbandon_Set3_Eq1.Checked = false;
            cbAbandon_Set3_Eq2.Checked = false;
        }

        /// <summary>
        /// Same group rule, triggered by the set 1 box of team 2.
        /// </summary>
        private void cbAbandon_Set1_Eq2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (!this.cbAbandon_Set1_Eq2.Checked)
                return;
            cbAbandon_Set1_Eq1.Checked = false;
            cbAbandon_Set2_Eq1.Checked = false;
            cbAbandon_Set2_Eq2.Checked = false;
            cbAbandon_Set3_Eq1.Checked = false;
            cbAbandon_Set3_Eq2.Checked = false;
        }

        /// <summary>
        /// Same group rule, triggered by the set 2 box of team 1.
        /// </summary>
        private void cbAbandon_Set2_Eq1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (!this.cbAbandon_Set2_Eq1.Checked)
                return;
            cbAbandon_Set1_Eq1.Checked = false;
            cbAbandon_Set1_Eq2.Checked = false;
            cbAbandon_Set2_Eq2.Checked = false;
            cbAbandon_Set3_Eq1.Checked = false;
            cbAbandon_Set3_Eq2.Checked = false;
        }

        /// <summary>
        /// Same group rule, triggered by the set 2 box of team 2.
        /// </summary>
        private void cbAbandon_Set2_Eq2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (!this.cbAbandon_Set2_Eq2.Checked)
                return;
            cbAbandon_Set1_Eq1.Checked = false;
            cbAbandon_Set1_Eq2.Checked = false;
            cbAbandon_Set2_Eq1.Checked = false;
            cbAbandon_Set3_Eq1.Checked = false;
            cbAbandon_Set3_Eq2.Checked = false;
        }

        /// <summary>
        /// Same group rule, triggered by the set 3 box of team 1.
        /// </summary>
        private void cbAbandon_Set3_Eq1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (!this.cbAbandon_Set3_Eq1.Checked)
                return;
            cbAbandon_Set1_Eq1.Checked = false;
            cbAbandon_Set1_Eq2.Checked = false;
            cbAbandon_Set2_Eq1.Checked = false;
            cbAbandon_Set2_Eq2.Checked = false;
            cbAbandon_Set3_Eq2.Checked = false;
        }

        /// <summary>
        /// Same group rule, triggered by the set 3 box of team 2.
        /// </summary>
        private void cbAbandon_Set3_Eq2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (!this.cbAbandon_Set3_Eq2.Checked)
                return;
            cbAbandon_Set1_Eq1.Checked = false;
            cbAbandon_Set1_Eq2.Checked = false;
            cbAbandon_Set2_Eq1.Checked = false;
            cbAbandon_Set2_Eq2.Checked = false;
            cbAbandon_Set3_Eq1.Checked = false;
        }

        /// <summary>
        /// A walkover by team 2 fills a 21-0 win for team 1. With Nb_Sets_Gagnants equal to 2, sets
        /// 1 and 2 become 21-0; otherwise only set 1 is filled and set 2 is cleared. Set 3 is
        /// always cleared. Unchecking the box leaves the scores as they are.
        /// </summary>
        private void cbWO_Eq2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Forfait
            if (cbWO_Eq2.Checked)
            {
                // Setting the other box to false raises its handler, which acts only when checked,
                // so the scores written here are not touched.
                cbWO_Eq1.Checked = false;
                SetMatch_Contenu(1, "21", "0");
                if (Globale.TournoisEnCours.Nb_Sets_Gagnants == 2)
                    SetMatch_Contenu(2, "21", "0");
                else
                    SetMatch_Contenu(2, "", "");
                SetMatch_Contenu(3, "", "");
            }
        }

        /// <summary>
        /// Mirror of cbWO_Eq2_CheckedChanged: a walkover by team 1 gives team 2 a 21-0 win in set
        /// 1, and in set 2 when two winning sets are needed.
        /// </summary>
        private void cbWO_Eq1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Forfait
            if (cbWO_Eq1.Checked)
            {
                cbWO_Eq2.Checked = false;
                SetMatch_Contenu(1, "0", "21");
                if (Globale.TournoisEnCours.Nb_Sets_Gagnants == 2)
                    SetMatch_Contenu(2, "0", "21");
                else
                    SetMatch_Contenu(2, "", "");
                SetMatch_Contenu(3, "", "");
            }
        }

        //-------------------------------- Routines évènements -----------------------

        private void Lancement_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops the periodic refresh so timer_Tick no longer runs while the form closes.
            timer.Stop();
        }

        /// <summary>
        /// The order matters: optional first-round calculation, then one row per hall and day,
        /// selection of the first row, then the SelectedIndexChanged handler, and finally the
        /// timer.
        /// </summary>
        private void Lancement_Load(object sender, System.EventArgs e)
        {
            // The prompt appears only while Calcul_Premier_Tour is false; answering Yes opens the
            // calculation dialog modally before the lists are filled.
            if (!Globale.TournoisEnCours.Calcul_Premier_Tour)
                if (Globale.OuiNon("Confirmation Premier Tour", "Voulez-vous calculer les premiers tours de jeu ?") == DialogResult.Yes)
                    LanceCalculRencontre();

            lvJoursEtSalles.Items.Clear();
            for (int iloop = 0; iloop < Globale.TournoisEnCours.Salles_Tournoi.Count; iloop++)
            {
                var salle = Globale.TournoisEnCours.Salles_Tournoi[iloop];
                // Day jloop is Date_Debut plus jloop days; a day with no Echeancier is skipped.
                // For example, a hall with Nb_Jours 2 starting on day D is looked up for D and
                // D+1.
                for (int jloop = 0; jloop < salle.Nb_Jours; jloop++)
                {
                    var echeancier = Globale.TournoisEnCours.Recherche_Echeancier(salle.Id_Salle, salle.Date_Debut.AddDays(jloop));
                    if (echeancier == null)
                        continue;

                    // Format "D" is the long date pattern of the current culture. The Tag holds
                    // the Echeancier that JoursEtSallesSelection reads back.
                    ListViewItem item = new ListViewItem(new string[] { salle.ToString(), echeancier.GetDate_Echeancier().ToString("D") });
                    item.Tag = echeancier;
                    lvJoursEtSalles.Items.Add(item);
                }
            }
            if (lvJoursEtSalles.Items.Count > 0)
            {
                // The selection is made before the handler below is attached, so it raises no
                // event. The explicit call is what loads the first schedule's matches.
                lvJoursEtSalles.Items[0].Selected = true;
                JoursEtSallesSelection();
            }
            this.lvJoursEtSalles.SelectedIndexChanged += delegate(object sender_, System.EventArgs e_)
            {
                JoursEtSallesSelection();
            };

            // Interval is in milliseconds; 10000 gives one refresh every 10 seconds.
            timer.Interval = 10000; // <-- timer every 10 seconds
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            RafraichirMatch();
        }

        /// <summary>
        /// Updates rows in place, never adding or removing any. A finished match gets an empty
        /// court cell and keeps its stored state. Any other match shows its Terrain and has
        /// SetEtatMatch recompute its state before the icon is chosen. Rows whose Tag is not a
        /// Match are skipped.
        /// </summary>
        private void RafraichirMatch()
        {
            foreach (ListViewItem item in this.lvMatchs.Items)
            {
                if (item.Tag == null || !(item.Tag is Match))
                    continue;
                Match match = item.Tag as Match;
                if (match.Etat == Match.Etat_Match.Termine)
                {
                    // SubItems[3] is the Terrain column, the fourth column added in the
                    // constructor.
                    item.SubItems[3].Text = "";
                    item.ImageIndex = ImageIndex_Etat_Match(match.Etat);
                }
                else
                {
                    item.SubItems[3].Text = match.Terrain;
                    match.SetEtatMatch();
                    item.ImageIndex = ImageIndex_Etat_Match(match.Etat);
                }
            }
        }

        /// <summary>
        /// Maps a state to an imageList1 index: EnCours 3, Termine 2, NonCalcule and Bloque 0,
        /// EnPause 4, and any other state, such as EnAttente, 1.
        /// </summary>
        int ImageIndex_Etat_Match(Match.Etat_Match etat_Match)
        {
            if (etat_Match == Match.Etat_Match.EnCours)
                return 3;
            else if (etat_Match == Match.Etat_Match.Termine)
                return 2;
            else if (etat_Match == Match.Etat_Match.NonCalcule || etat_Match == Match.Etat_Match.Bloque)
                return 0;
            else if (etat_Match == Match.Etat_Match.EnPause)
                return 4;

            return 1;
        }

        /// <summary>
        /// Rebuilds lvMatchs for the selected schedule. It returns with the list unchanged when no
        /// row is selected or the Tag is not an Echeancier.
        /// </summary>
        private void JoursEtSallesSelection()
        {
            if (lvJoursEtSalles.SelectedItems.Count == 0 || lvJoursEtSalles.SelectedItems[0].Tag == null || !(lvJoursEtSalles.SelectedItems[0].Tag is Echeancier))
                return;
            Echeancier echeancier = (Echeancier)lvJoursEtSalles.SelectedItems[0].Tag;
            // BeginUpdate and EndUpdate suspend redrawing while the rows are cleared and rebuilt.
            this.lvMatchs.BeginUpdate();
            this.lvMatchs.Items.Clear();
            // Keeps the schedule's matches whose Id_Equipe2 is zero or more, sorted by
            // Numero_Match; matches with a negative Id_Equipe2 are not listed.
            var matches = Globale.TournoisEnCours.Matchs
                .Where(s => s.Id_Echeancier == echeancier.Id_Echeancier && s.Id_Equipe2 >= 0)
                .OrderBy(s => s.Numero_Match);
            foreach (var match in matches)
            {
                var tableau = Globale.TournoisEnCours.Recherche_Tableau(match.Id_Tableau);
                // A match whose tableau cannot be found gets no row.
                if (tableau == null)
                    continue;
                ListViewItem item = new ListViewItem(match.Numero_Match.ToString());
                item.SubItems.Add(Globale.Heure2String(match.Heure_Prevue, match.Minute_Prevue));
                item.SubItems.Add(tableau.ToString());
                // A match not yet calculated shows an empty court.
                item.SubItems.Add(match.Etat == Match.Etat_Match.NonCalcule ? "" : match.Terrain);
                // The state is recomputed before the icon index is chosen, so the icon reflects
                // the current state.
                match.SetEtatMatch();
                item.ImageIndex = ImageIndex_Etat_Match(match.Etat);
                item.Tag = match;
                this.lvMatchs.Items.Add(item);
            }
            this.lvMatchs.EndUpdate();
            this.lvMatchs.SelectedIndexChanged += new System.EventHandler(this.lvMatchs_SelectedIndexChanged);

            // Selecting the first row raises SelectedIndexChanged, which fills the detail panel
            // and the winner label for that match.
            if (lvMatchs.Items.Count > 0)
                lvMatchs.Items[0].Selected = true;
        }

        /// <summary>
        /// Toggles the selected match. Any state other than EnCours becomes EnCours, with the start
        /// time taken from the current clock. EnCours goes back to EnAttente and keeps its start
        /// time. RafraichirMatch then recomputes state and icons for every row.
        /// </summary>
        private void Lancement_DoubleClick(object sender, System.EventArgs e)
        {
            if (lvMatchs.SelectedItems.Count == 0)
                return;
            Match match = (Match)lvMatchs.SelectedItems[0].Tag;

            if (match.Etat != Match.Etat_Match.EnCours)
            {
                match.Heure_Debut = System.DateTime.Now.Hour;
                match.Minute_Debut = System.DateTime.Now.Minute;
                match.Etat = Match.Etat_Match.EnCours;
                lvMatchs.SelectedItems[0].ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.EnCours);
            }
            else
            {
                match.Etat = Match.Etat_Match.EnAttente;
                lvMatchs.SelectedItems[0].ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.EnAttente);
            }
            RafraichirMatch();
        }

        /// <summary>
        /// ShowDialog blocks until the calculation window closes, so the refresh sees its results.
        /// </summary>
        private void LanceCalculRencontre()
        {
            CalculRencontre f = new CalculRencontre();
            f.ShowDialog();
            RafraichirMatch();
        }

        /// <summary>
        /// The calculation runs before the panel is reloaded, so the panel shows the selected match
        /// as the calculation left it.
        /// </summary>
        private void btnValiderEtCalcul_Click(object sender, System.EventArgs e)
        {
            LanceCalculRencontre();
            ValidationEcranMatchEnCours();
        }

        /// <summary>
        /// Rebuilds Sets_Match from the three score rows. A row becomes a Set only when both its
        /// boxes are non-blank, and Id_Set numbers kept rows consecutively from 1, so filled rows 1
        /// and 3 get Ids 1 and 2. The walkover flags are only set to true here; btnEnregMatch_Click
        /// clears both first. If EquipeGagnante returns 0, the sets are cleared, its message is
        /// shown and false is returned.
        /// </summary>
        private bool Affecte_Points_Match(Match match)
        {
            // Forfait
            if (match.Sets_Match != null)
                match.Sets_Match.Clear();
            match.Sets_Match = new System.Collections.Generic.List<Set>();
            if (cbWO_Eq1.Checked)
                match.Eq1_WO = true;
            else if (cbWO_Eq2.Checked)
                match.Eq2_WO = true;
            // Points des sets
            int iNumSet = 1;
            for (int iNumSetIHM = 0; iNumSetIHM < 3; iNumSetIHM++)
            {
                if (tbSetsEq1[iNumSetIHM].Text.Trim().Length > 0 && tbSetsEq2[iNumSetIHM].Text.Trim().Length > 0)
                {
                    Set set = new Set();
                    set.Eq1_Points = Globale.ParseInt(tbSetsEq1[iNumSetIHM].Text);
                    set.Eq2_Points = Globale.ParseInt(tbSetsEq2[iNumSetIHM].Text);
                    set.Id_Set = iNumSet++;
                    // When both Abandon boxes of a row are checked, only team 1's is recorded,
                    // because of the else.
                    if (cbSets_Abandon_Eq1[iNumSetIHM].Checked)
                        set.Eq1_Abandon = true;
                    else if (cbSets_Abandon_Eq2[iNumSetIHM].Checked)
                        set.Eq2_Abandon = true;
                    match.Sets_Match.Add(set);
                }
            }

            //Tester que le score soit correcte
            string stResult = "";
            if (match.EquipeGagnante(Globale.TournoisEnCours.Nb_Sets_Gagnants, ref stResult) == 0)
            {
                if (match.Sets_Match != null)
                    match.Sets_Match.Clear();
                Globale.Alerte(stResult);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the typed end time in the match and sets Date_Fin_Init, so
        /// ValidationEcranMatchEnCours shows this time instead of the clock next time. When the
        /// schedule is found, the same date and time become the last-match date of the players of
        /// both teams. Without a schedule, only the match fields change.
        /// </summary>
        private void Affecte_Date_Fin(Match match)
        {
            match.Heure_Fin = Globale.ParseInt(tbHeure.Text);
            match.Minute_Fin = Globale.ParseInt(tbMinute.Text);
            match.Date_Fin_Init = true;
            Echeancier echeancier = Globale.TournoisEnCours.Recherche_Echeancier(match.Id_Echeancier);
            if (echeancier != null)
            {
                System.DateTime dtdate = echeancier.GetDate_Echeancier();
                // The end timestamp combines the schedule's day with the typed hour and minute;
                // btnEnregMatch_Click has refused values outside 0–23 and 0–59.
                System.DateTime dtDateMatch = new System.DateTime(dtdate.Year, dtdate.Month, dtdate.Day, match.Heure_Fin, match.Minute_Fin, 0);
                Equipe equipe = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
                if (equipe != null)
                {
                    Set_Joueur_Date_Dernier_Match(equipe.Id_Joueur1, dtDateMatch);
                    Set_Joueur_Date_Dernier_Match(equipe.Id_Joueur2, dtDateMatch);
                }
                Equipe equipe2 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
                if (equipe2 != null)
                {
                    Set_Joueur_Date_Dernier_Match(equipe2.Id_Joueur1, dtDateMatch);
                    Set_Joueur_Date_Dernier_Match(equipe2.Id_Joueur2, dtDateMatch);
                }
            }
        }

        /// <summary>
        /// Returns true only when all six set boxes are blank after trimming, so a box with only
        /// spaces counts as empty.
        /// </summary>
        private bool ScoreVide()
        {
            foreach (var txtScore in tbSetsEq1)
                if (txtScore.Text.Trim().Length > 0)
                    return false;
            foreach (var txtScore in tbSetsEq2)
                if (txtScore.Text.Trim().Length > 0)
                    return false;
            return true;
        }
        /// <summary>
        /// Saves the panel into the selected match. It refuses uncalculated matches and bad end
        /// times. It stores the court and then, depending on whether any score was typed, either
        /// stores the sets and end time and marks the match Termine, or clears the sets. Finally it
        /// updates the winner label and icons, and saves when Enreg_Auto is on.
        /// </summary>
        private void btnEnregMatch_Click(object sender, System.EventArgs e)
        {
            if (lvMatchs.SelectedItems.Count == 0)
                return;
            System.Windows.Forms.ListViewItem item = lvMatchs.SelectedItems[0];

            Match match = (Match)item.Tag;
            if (match.Etat == Match.Etat_Match.NonCalcule)
            {
                Globale.Alerte("Vous ne pouvez enregistrer un match qui n'a pas encore été calculé");
                return;
            }
            // A score is saved with its end time, which must lie between 0h00 and 23h59; an
            // invalid one is refused before the match is changed.
            if (!ScoreVide() && (Globale.ParseInt(tbHeure.Text) < 0 || Globale.ParseInt(tbHeure.Text) > 23
                || Globale.ParseInt(tbMinute.Text) < 0 || Globale.ParseInt(tbMinute.Text) > 59))
            {
                Globale.Alerte("Heure de fin du match non valide");
                return;
            }

            // A non-blank court marks the match EnCours; a blank court leaves the state unchanged.
            match.Terrain = tbTerrain.Text;
            if (match.Terrain.Length > 0)
                match.Etat = Match.Etat_Match.EnCours;
            // Both flags are cleared so that only the boxes checked now count;
            // Affecte_Points_Match sets them again. If that method rejects the score, the court
            // and cleared flags set above stay in the match.
            match.Eq1_WO = false;
            match.Eq2_WO = false;

            if (!ScoreVide())
            {
                if (!Affecte_Points_Match(match))
                    return;
                Affecte_Date_Fin(match);
                match.Etat = Match.Etat_Match.Termine;
            }
            else
            {
                if (match.Sets_Match != null)
                    match.Sets_Match.Clear();
                // With no score, a match not in progress returns to EnAttente.
                if (match.Etat != Match.Etat_Match.EnCours)
                    match.Etat = Match.Etat_Match.EnAttente;
                // Team id 0 is skipped, and so is a team that cannot be found.
                if (match.Id_Equipe1 != 0)
                {
                    var equipe = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
                    if (equipe != null)
                        equipe.SetEquipe_Date_Dernier_Match();
                }

                if (match.Id_Equipe2 != 0)
                {
                    var equipe = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
                    if (equipe != null)
                        equipe.SetEquipe_Date_Dernier_Match();
                }
            }

            // RafraichirMatch below recomputes this row's icon from the match's actual state when
            // it is not Termine.
            lvMatchs.SelectedItems[0].ImageIndex = ImageIndex_Etat_Match(Match.Etat_Match.Termine);


            MisAJourVainqueur();
            RafraichirMatch();
            // The tournament is written to storage automatically only when Enreg_Auto is set.
            if (Globale.TournoisEnCours.Enreg_Auto)
                Data_Tournoi.Sauvegarde(false);

        }

        /// <summary>
        /// Ignores player id 0 and ids that Recherche_Joueur does not find.
        /// </summary>
        private void Set_Joueur_Date_Dernier_Match(int id_Joueur, System.DateTime dtDate)
        {
            if (id_Joueur == 0)
                return;
            var joueur = Globale.TournoisEnCours.Recherche_Joueur(id_Joueur);
            if (joueur == null)
                return;
            joueur.Date_Dernier_Match = dtDate;
        }

        /// <summary>
        /// Copies the selected match into the detail panel. An uncalculated match gets reset
        /// labels, empty scores and cleared boxes, and the method returns. Otherwise it fills the
        /// info text, the tableau, the player labels, the walkover and Abandon boxes, the set
        /// scores and the end time.
        /// </summary>
        private void ValidationEcranMatchEnCours()
        {
            if (lvMatchs.SelectedIndices.Count == 0 || lvMatchs.SelectedItems[0].Tag == null || !(lvMatchs.SelectedItems[0].Tag is Match))
                return;
            Match match = (Match)lvMatchs.SelectedItems[0].Tag;

            tbTerrain.Text = match.Terrain;

            // The start time is shown unless both hour and minute are zero, the value of a match
            // not started.
            string stDebut = match.Heure_Debut != 0 || match.Minute_Debut != 0 ? "Début du match : " + match.Heure_Debut.ToString() + "h" + match.Minute_Debut.ToString() + "\n" : "";
            // The text returned by SetEtatMatch becomes the status line. It is called before Etat
            // is tested below, in the same order as in RafraichirMatch.
            string stEtat = stDebut + match.SetEtatMatch();
            if (match.Etat == Match.Etat_Match.NonCalcule)
            {
                rtbInfo.Text = stEtat;
                lblMatch.Text = "Match N°";
                lblTableau.Text = "Tableau";
                lblEq1j1.Text = "";
                lblEq1j2.Text = "";
                lblEq2j1.Text = "";
                lblEq2j2.Text = "";
                cbWO_Eq1.Checked = false;
                cbWO_Eq2.Checked = false;
                for (int iloop = 0; iloop < 3; iloop++)
                {
                    tbSetsEq1[iloop].Text = "";
                    tbSetsEq2[iloop].Text = "";
                    cbSets_Abandon_Eq1[iloop].Checked = false;
                    cbSets_Abandon_Eq2[iloop].Checked = false;
                }
                return;
            }

            string strInfo = match.GetInformationComplementaire();
            rtbInfo.Text = stEtat + "\n" + strInfo;
            Tableau tableau = Globale.TournoisEnCours.Recherche_Tableau(match.Id_Tableau);
            if (tableau == null)
                return;
            Equipe equipe1 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
            Equipe equipe2 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
            lblMatch.Text = "Match N° " + match.Numero_Match.ToString();
            lblTableau.Text = tableau.Type + " " + tableau.Categorie;
            // SD and SH tableaux show one player per side; other tableaux show both players of
            // each team. A second team whose Id_Joueur1 is not positive is shown as "Equipe
            // fictive".
            if (tableau.Type == "SD" || tableau.Type == "SH")
            {
                lblEq1j1.Text = Globale.TournoisEnCours.Recherche_Joueur(equipe1.Id_Joueur1).ToString();
                lblEq1j2.Text = "";
                if (equipe2.Id_Joueur1 > 0)
                {
                    lblEq2j1.Text = Globale.TournoisEnCours.Recherche_Joueur(equipe2.Id_Joueur1).ToString();
                    lblEq2j2.Text = "";
                }
                else
                {
                    lblEq2j1.Text = "Equipe fictive";
                    lblEq2j2.Text = "";
                }
            }
            else
            {
                lblEq1j1.Text = Globale.TournoisEnCours.Recherche_Joueur(equipe1.Id_Joueur1).ToString();
                lblEq1j2.Text = Globale.TournoisEnCours.Recherche_Joueur(equipe1.Id_Joueur2).ToString();
                if (equipe2.Id_Joueur1 > 0)
                {
                    lblEq2j1.Text = Globale.TournoisEnCours.Recherche_Joueur(equipe2.Id_Joueur1).ToString();
                    lblEq2j2.Text = Globale.TournoisEnCours.Recherche_Joueur(equipe2.Id_Joueur2).ToString();
                }
                else
                {
                    lblEq2j1.Text = "Equipe fictive";
                    lblEq2j2.Text = "";
                }
            }

            // The Abandon boxes are cleared before sets are loaded. Loading a checked box later
            // fires the group handler, which unchecks the other five.
            for (int iloop = 0; iloop < 3; iloop++)
            {
                cbSets_Abandon_Eq1[iloop].Checked = false;
                cbSets_Abandon_Eq2[iloop].Checked = false;
            }
            // Checking a walkover box fires its handler, which writes 21-0 into the score boxes.
            // The loop below then clears them, and the stored sets are reloaded, so the saved
            // scores replace the automatic ones.
            cbWO_Eq1.Checked = match.Eq1_WO;
            cbWO_Eq2.Checked = match.Eq2_WO;
            for (int iloop = 0; iloop < 3; iloop++)
            {
                tbSetsEq1[iloop].Text = "";
                tbSetsEq2[iloop].Text = "";
            }
            // Sets fill rows from index 0 in Id_Set order, so a match with sets 1 and 2 fills only
            // the first two rows.
            int iIndex = 0;
            var sorted_SetsMatches = match.Sets_Match.OrderBy(s => s.Id_Set);
            foreach (var set in sorted_SetsMatches)
            {
                tbSetsEq1[iIndex].Text = set.Eq1_Points.ToString();
                tbSetsEq2[iIndex].Text = set.Eq2_Points.ToString();
                cbSets_Abandon_Eq1[iIndex].Checked = set.Eq1_Abandon;
                cbSets_Abandon_Eq2[iIndex].Checked = set.Eq2_Abandon;
                iIndex++;
            }
            // With no stored end time, the current clock time is proposed; a saved time is shown
            // as stored.
            if (!match.Date_Fin_Init)
            {
                System.DateTime dtDate = System.DateTime.Now;
                tbHeure.Text = dtDate.Hour.ToString();
                tbMinute.Text = dtDate.Minute.ToString();
            }
            else
            {
                tbHeure.Text = match.Heure_Fin.ToString();
                tbMinute.Text = match.Minute_Fin.ToString();
            }
        }

        /// <summary>
        /// Shows the winning team only for a Termine match. EquipeGagnante returning 1 selects team
        /// 1, and any other non-zero value selects team 2. A result of 0, or a team that cannot be
        /// found, leaves the label empty.
        /// </summary>
        private void MisAJourVainqueur()
        {
            if (lvMatchs.SelectedIndices.Count == 0 || lvMatchs.SelectedItems[0].Tag == null || !(lvMatchs.SelectedItems[0].Tag is Match))
                return;
            Match match = (Match)lvMatchs.SelectedItems[0].Tag;
            if (match.Etat != Match.Etat_Match.Termine)
            {
                lblVainqueur.Text = "";
                return;
            }

            string stMessage = "";
            int iEq_Gagnante = match.EquipeGagnante(Globale.TournoisEnCours.Nb_Sets_Gagnants, ref stMessage);
            if (iEq_Gagnante == 0)
            {
                lblVainqueur.Text = "";
                return;
            }
            Equipe equipe = Globale.TournoisEnCours.Recherche_Equipe(iEq_Gagnante == 1 ? match.Id_Equipe1 : match.Id_Equipe2);
            if (equipe == null)
            {
                lblVainqueur.Text = "";
                return;
            }
            lblVainqueur.Text = equipe.ToString();
        }

        /// <summary>
        /// Reloads the detail panel first and then the winner label for the newly selected match.
        /// </summary>
        private void lvMatchs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ValidationEcranMatchEnCours();
            MisAJourVainqueur();
        }

    }
}
