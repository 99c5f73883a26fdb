/*
 * Dialog that replaces one team with another inside a tableau picked by the type radio buttons and
 * the category combo. RafraichirJoueurs fills the left list with two-player teams matching the
 * type and category. Selecting one runs ValidationEquipe, which fills the right list with the same
 * tableau's other teams that are not already in play. The button copies the three averages to the
 * replacement and rewrites both team ids in every tournament match that references the old team,
 * then zeroes the old team's averages. Initial selections are made in Load before the change
 * handlers are attached, and closing saves the tournament when Enreg_Auto is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;



namespace RondeSuisse.Saisie
{
    public class ModifMatch : Form
    {
        private Label_alvoto lblRemplacement;
        private Label_alvoto lblAvertissement;
        private System.Windows.Forms.Button btnFermer;
        private System.Windows.Forms.Button btnAffecteNlleEquipe;
        private ListBox_alvoto lbPairesARemplacer;
        private Label_alvoto lblPairesDefinitives;
        private ListBox_alvoto lbPartenairesDispos;
        private System.Windows.Forms.GroupBox gbTableau;
        private RadioButton_alvoto rbDoubleH;
        private RadioButton_alvoto rbMixte;
        private RadioButton_alvoto rbDoubleD;
        private RadioButton_alvoto rbSimpleH;
        private RadioButton_alvoto rbSimpleD;
        private ComboBox_alvoto cmbCategorie;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Constructeur
        /// </summary>
        public ModifMatch()
        {
            InitializeComponent();
            // Control handlers are attached in Load, not here, so that filling the controls does
            // not trigger refreshes.
            this.Load += new EventHandler(ModifMatch_Load);
            this.Closing += new CancelEventHandler(ModifMatch_Closing);
            btnFermer.Click += delegate { this.Close(); };
        }


        /// <summary>
        /// A la fermeture, sauvegarde du tournoi si l'enregistrement automatique est actif
        /// </summary>
        void ModifMatch_Closing(object sender, CancelEventArgs e)
        {
            if (Globale.TournoisEnCours.Enreg_Auto)
                Data_Tournoi.Sauvegarde(false);
        }


        /// <summary>
        /// A l'ouverture chargement de la combo et selection des joueurs
        /// </summary>
        void ModifMatch_Load(object sender, EventArgs e)
        {
            // Items are the category objects themselves; GetCategorie later turns the selected one
            // back into text with ToString.
            foreach (CategorieCompositionEquipe categorie in Globale.TournoisEnCours.Categories.OrderBy(s => s.Libelle))
                cmbCategorie.Items.Add(categorie);
            // Set before any CheckedChanged handler exists, so RafraichirJoueurs is called once
            // explicitly below.
            rbDoubleH.Checked = true;
            if (cmbCategorie.Items.Count > 0)
                cmbCategorie.SelectedIndex = 0;
            RafraichirJoueurs();


            // Only the DH, DD and Mx buttons refresh the lists, matching the three branches
            // RafraichirJoueurs fills.
            rbDoubleH.CheckedChanged += delegate { RafraichirJoueurs(); };
            rbDoubleD.CheckedChanged += delegate { RafraichirJoueurs(); };
            rbMixte.CheckedChanged += delegate { RafraichirJoueurs(); };
            cmbCategorie.SelectedIndexChanged += delegate { RafraichirJoueurs(); };

            lbPairesARemplacer.SelectedIndexChanged += delegate { ValidationEquipe(); };

            btnAffecteNlleEquipe.Click += new EventHandler(btnAffecteNlleEquipe_Click);
            if (lbPairesARemplacer.Items.Count > 0)
                lbPairesARemplacer.SelectedIndex = 0;
        }



        #region Procédure generique
        /// <summary>
        /// Retourne le type de la paire sélectionnée
        /// </summary>
        string GetTypePaire()
        {
            // Returns the code passed to TypeCompositionEquipe; "Mx" is the fallback when none of
            // the other four buttons is checked.
            if (rbSimpleH.Checked)
                return "SH";
            else
                if (rbSimpleD.Checked)
                    return "SD";
                else
                    if (rbDoubleH.Checked)
                        return "DH";
                    else
                        if (rbDoubleD.Checked)
                            return "DD";
                        else
                            return "Mx";
        }


        string GetCategorie()
        {
            // An empty string is returned when there are no categories, so the tableau lookup
            // receives an empty label.
            if (cmbCategorie.Items.Count == 0)
                return string.Empty;
            else
                return cmbCategorie.Items[cmbCategorie.SelectedIndex].ToString();
        }
        #endregion

        #region Boutons
        void btnAffecteNlleEquipe_Click(object sender, EventArgs e)
        {

            // A pair to replace and a replacement must both be selected, otherwise nothing
            // changes.
            if (lbPairesARemplacer.SelectedItems.Count == 0)
                return;
            Equipe equipe = (Equipe)lbPairesARemplacer.SelectedItem;
            if (lbPartenairesDispos.SelectedIndex < 0) return;
            Equipe equipeNew = (Equipe)lbPartenairesDispos.SelectedItem;
            // The replacement takes over the old team's match, point and set averages, so its
            // standing carries on.
            equipeNew.Average_Match = equipe.Average_Match;
            equipeNew.Average_Point = equipe.Average_Point;
            equipeNew.Average_Set = equipe.Average_Set;
            // Searches all tournament matches, not only this tableau's, on both sides; played
            // matches are rewritten too.
            foreach (Match smatch in Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe1 == equipe.Id_Equipe))
                smatch.Id_Equipe1 = equipeNew.Id_Equipe;
            foreach (Match smatch in Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe2 == equipe.Id_Equipe))
                smatch.Id_Equipe2 = equipeNew.Id_Equipe;

            // Zeroed after the copy, so the old team no longer carries the standing.
            equipe.Average_Match = 0;
            equipe.Average_Point = 0;
            equipe.Average_Set = 0;
            // Both lists are rebuilt and the right one is emptied until a pair is selected again.
            RafraichirJoueurs();
        }


        /// <summary>
        /// Alimentation de la liste des équipes du tableau pouvant remplacer l'équipe sélectionnée
        /// </summary>
        void ValidationEquipe()
        {
            if (lbPairesARemplacer.SelectedItems.Count == 0)
                return;
            lbPartenairesDispos.Items.Clear();
            // Same tableau lookup as RafraichirJoueurs, so candidates come from the tableau the
            // left list was built for.
            Tableau tableau = Globale.TournoisEnCours.Recherche_Tableau(new TypeCompositionEquipe(GetTypePaire()), Globale.TournoisEnCours.GetCategorieCompositionEquipe(GetCategorie()));
            if (tableau == null)
                return;
            Equipe equipe = ((Equipe)lbPairesARemplacer.SelectedItem);

            //Equipes du tableau qui ne sont pas déjà en jeu
            IEnumerable<Equipe> lstEquipeDispos = Globale.TournoisEnCours.Equipes_Tournoi.Where(s => s.Id_Tableau == tableau.Id_Tableau);
            foreach (Equipe Equipe in lstEquipeDispos)
            {
                // The team being replaced and teams for which DejaEnJeu reports true for this
                // tableau are left out.
                if (Equipe.Id_Equipe != equipe.Id_Equipe && !Equipe.DejaEnJeu(tableau))
                    lbPartenairesDispos.Items.Add(Equipe);
            }


            if (lbPartenairesDispos.Items.Count > 0)
                lbPartenairesDispos.SelectedIndex = 0;
        }


        /// <summary>
        /// Rafraichir le deux listbox
        /// </summary>
        void RafraichirJoueurs()
        {
            // Read once and used both for the tableau lookup and for comparing the players'
            // category entries.
            string stCategorie = GetCategorie();
            lbPairesARemplacer.Items.Clear();
            lbPartenairesDispos.Items.Clear();
            Tableau tableau = Globale.TournoisEnCours.Recherche_Tableau(new TypeCompositionEquipe(GetTypePaire()), Globale.TournoisEnCours.GetCategorieCompositionEquipe(stCategorie));
            if (tableau == null)
                return;
            // The lists were cleared above, so they stay empty once Tour_Jeu is above 1;
            // replacements are only offered up to round 1.
            if (tableau.Tour_Jeu > 1)
                return;


            //Alimentation de chaque équipe du tournoi classée par identifiant
            IOrderedEnumerable<RondeSuisse.Equipe> lstEquipes = Globale.TournoisEnCours.Equipes_Tournoi.Where(s => s.Id_Joueur2 != 0).OrderBy(s => s.Id_Equipe);
            foreach (RondeSuisse.Equipe equipe in lstEquipes)
            {
                RondeSuisse.Joueur joueur1 = Globale.TournoisEnCours.Recherche_Joueur(equipe.Id_Joueur1);
                RondeSuisse.Joueur joueur2 = Globale.TournoisEnCours.Recherche_Joueur(equipe.Id_Joueur2);
                if (rbMixte.Checked)
                {
                    // Only the first player's entry is checked against the category, and only
                    // teams whose first player has the smaller id are kept: a team of players 7
                    // and 12 is listed, while one stored as 12 and 7 is not.
                    if (joueur1.Sexe_Homme != joueur2.Sexe_Homme && joueur1.Insr_Mixte == stCategorie && joueur1.Id_Joueur< joueur2.Id_Joueur )
                        lbPairesARemplacer.Items.Add(equipe);
                }
                else
                    if (rbDoubleD.Checked)
                    {
                        if (!joueur1.Sexe_Homme && !joueur2.Sexe_Homme && joueur1.Insr_Double == stCategorie && joueur1.Id_Joueur < joueur2.Id_Joueur )
                            lbPairesARemplacer.Items.Add(equipe);
                    }
                    else
                        if (rbDoubleH.Checked)
                        {
                            if (joueur1.Sexe_Homme && joueur2.Sexe_Homme && joueur1.Insr_Double == stCategorie && joueur1.Id_Joueur < joueur2.Id_Joueur )
                                lbPairesARemplacer.Items.Add(equipe);
                        }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnFermer = new System.Windows.Forms.Button();
            this.btnAffecteNlleEquipe = new System.Windows.Forms.Button();
            this.gbTableau = new System.Windows.Forms.GroupBox();
            this.rbSimpleH = new RadioButton_alvoto();
            this.rbSimpleD = new RadioButton_alvoto();
            this.rbDoubleH = new RadioButton_alvoto();
            this.rbMixte = new RadioButton_alvoto();
            this.rbDoubleD = new RadioButton_alvoto();
            this.lblRemplacement = new Label_alvoto();
            this.lblAvertissement = new Label_alvoto();
            this.lbPairesARemplacer = new ListBox_alvoto();
            this.lblPairesDefinitives = new Label_alvoto();
            this.lbPartenairesDispos = new ListBox_alvoto();
            this.cmbCategorie = new ComboBox_alvoto();
            this.gbTableau.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnFermer.Location = new System.Drawing.Point(14, 426);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(97, 23);
            this.btnFermer.TabIndex = 29;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            // 
            // btnAffecteNlleEquipe
            // 
            this.btnAffecteNlleEquipe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAffecteNlleEquipe.Location = new System.Drawing.Point(117, 426);
            this.btnAffecteNlleEquipe.Name = "btnAffecteNlleEquipe";
            this.btnAffecteNlleEquipe.Size = new System.Drawing.Size(544, 23);
            this.btnAffecteNlleEquipe.TabIndex = 28;
            this.btnAffecteNlleEquipe.Text = "Affecter le remplacement d'équipe";
            this.btnAffecteNlleEquipe.UseVisualStyleBackColor = true;
            // 
            // gbTableau
            // 
            this.gbTableau.Controls.Add(this.rbSimpleH);
            this.gbTableau.Controls.Add(this.rbSimpleD);
            this.gbTableau.Controls.Add(this.rbDoubleH);
            this.gbTableau.Controls.Add(this.rbMixte);
            this.gbTableau.Controls.Add(this.rbDoubleD);
            this.gbTableau.Location = new System.Drawing.Point(11, 10);
            this.gbTableau.Name = "gbTableau";
            this.gbTableau.Size = new System.Drawing.Size(325, 40);
            this.gbTableau.TabIndex = 23;
            this.gbTableau.TabStop = false;
            this.gbTableau.Text = "Tableau";
            // 
            // rbSimpleH
            // 
            this.rbSimpleH.AutoSize = true;
            this.rbSimpleH.Location = new System.Drawing.Point(18, 19);
            this.rbSimpleH.Name = "rbSimpleH";
            this.rbSimpleH.Size = new System.Drawing.Size(40, 17);
            this.rbSimpleH.TabIndex = 3;
            this.rbSimpleH.TabStop = true;
            this.rbSimpleH.Text = "SH";
            this.rbSimpleH.UseVisualStyleBackColor = true;
            // 
            // rbSimpleD
            // 
            this.rbSimpleD.AutoSize = true;
            this.rbSimpleD.Location = new System.Drawing.Point(78, 19);
            this.rbSimpleD.Name = "rbSimpleD";
            this.rbSimpleD.Size = new System.Drawing.Size(40, 17);
            this.rbSimpleD.TabIndex = 4;
            this.rbSimpleD.TabStop = true;
            this.rbSimpleD.Text = "SD";
            this.rbSimpleD.UseVisualStyleBackColor = true;
            // 
            // rbDoubleH
            // 
            this.rbDoubleH.AutoSize = true;
            this.rbDoubleH.Location = new System.Drawing.Point(135, 19);
            this.rbDoubleH.Name = "rbDoubleH";
            this.rbDoubleH.Size = new System.Drawing.Size(41, 17);
            this.rbDoubleH.TabIndex = 0;
            this.rbDoubleH.TabStop = true;
            this.rbDoubleH.Text = "DH";
            this.rbDoubleH.UseVisualStyleBackColor = true;
            // 
            // rbMixte
            // 
            this.rbMixte.AutoSize = true;
            this.rbMixte.Location = new System.Drawing.Point(252, 19);
            this.rbMixte.Name = "rbMixte";
            this.rbMixte.Size = new System.Drawing.Size(39, 17);
            this.rbMixte.TabIndex = 2;
            this.rbMixte.TabStop = true;
            this.rbMixte.Text = "Mx";
            this.rbMixte.UseVisualStyleBackColor = true;
            // 
            // rbDoubleD
            // 
            this.rbDoubleD.AutoSize = true;
            this.rbDoubleD.Location = new System.Drawing.Point(192, 19);
            this.rbDoubleD.Name = "rbDoubleD";
            this.rbDoubleD.Size = new System.Drawing.Size(41, 17);
            this.rbDoubleD.TabIndex = 1;
            this.rbDoubleD.TabStop = true;
            this.rbDoubleD.Text = "DD";
            this.rbDoubleD.UseVisualStyleBackColor = true;
            // 
            // lblRemplacement
            // 
            this.lblRemplacement.Location = new System.Drawing.Point(342, 95);
            this.lblRemplacement.Name = "lblRemplacement";
            this.lblRemplacement.Size = new System.Drawing.Size(319, 22);
            this.lblRemplacement.TabIndex = 31;
            this.lblRemplacement.Text = "Equipe Remplaçante";
            this.lblRemplacement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAvertissement
            // 
            this.lblAvertissement.BackColor = System.Drawing.Color.Red;
            this.lblAvertissement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvertissement.ForeColor = System.Drawing.Color.White;
            this.lblAvertissement.Location = new System.Drawing.Point(8, 53);
            this.lblAvertissement.Name = "lblAvertissement";
            this.lblAvertissement.Size = new System.Drawing.Size(653, 42);
            this.lblAvertissement.TabIndex = 30;
            this.lblAvertissement.Text = "ATTENTION : Pas de vérification. La nouvelle équipe prendra automatiquement la place de l'ancienne, y compris pour les matchs déjà joués";
            this.lblAvertissement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPairesARemplacer
            // 
            this.lbPairesARemplacer.FormattingEnabled = true;
            this.lbPairesARemplacer.Location = new System.Drawing.Point(8, 120);
            this.lbPairesARemplacer.Name = "lbPairesARemplacer";
            this.lbPairesARemplacer.Size = new System.Drawing.Size(316, 290);
            this.lbPairesARemplacer.TabIndex = 27;
            // 
            // lblPairesDefinitives
            // 
            this.lblPairesDefinitives.Location = new System.Drawing.Point(5, 95);
            this.lblPairesDefinitives.Name = "lblPairesDefinitives";
            this.lblPairesDefinitives.Size = new System.Drawing.Size(319, 22);
            this.lblPairesDefinitives.TabIndex = 26;
            this.lblPairesDefinitives.Text = "Equipes";
            this.lblPairesDefinitives.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPartenairesDispos
            // 
            this.lbPartenairesDispos.FormattingEnabled = true;
            this.lbPartenairesDispos.Location = new System.Drawing.Point(345, 120);
            this.lbPartenairesDispos.Name = "lbPartenairesDispos";
            this.lbPartenairesDispos.Size = new System.Drawing.Size(316, 290);
            this.lbPartenairesDispos.TabIndex = 25;
            // 
            // cmbCategorie
            // 
            this.cmbCategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategorie.FormattingEnabled = true;
            this.cmbCategorie.Location = new System.Drawing.Point(378, 25);
            this.cmbCategorie.Name = "cmbCategorie";
            this.cmbCategorie.Size = new System.Drawing.Size(218, 21);
            this.cmbCategorie.TabIndex = 32;
            // 
            // ModifMatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 458);
            this.Controls.Add(this.cmbCategorie);
            this.Controls.Add(this.lblRemplacement);
            this.Controls.Add(this.lblAvertissement);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnAffecteNlleEquipe);
            this.Controls.Add(this.lbPairesARemplacer);
            this.Controls.Add(this.lblPairesDefinitives);
            this.Controls.Add(this.lbPartenairesDispos);
            this.Controls.Add(this.gbTableau);
            this.Name = "ModifMatch";
            this.Text = "Changement d'une équipe par une autre";
            this.gbTableau.ResumeLayout(false);
            this.gbTableau.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
