/*
 * Lets the user view, create, delete and edit the clubs of the current tournament through one
 * list-and-detail form. The constructor fills lvFiche from Globale.TournoisEnCours.Clubs_Tournoi,
 * and each list item carries its club object in Tag. Selecting an item makes it clubEnCours, and
 * AfficheEncours copies its fields into the controls. OnEnregistrement validates the controls and
 * writes them back into that same object. clubEnCours is the state shared by creation, deletion,
 * loading and saving, and each of them reads or replaces it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RondeSuisse.Formulaires;

namespace RondeSuisse.Saisie
{
  /// <summary>
  /// Club detail form built on ListeBinding, whose lvFiche list, splitContainer1 panels, EtatFiche
  /// states and On… hooks it uses.
  /// </summary>
  public class Club : ListeBinding
  {
    private System.ComponentModel.IContainer components = null;

    private Label_alvoto lblNom;
    private TextBox_alvoto tbNom;
    private Label_alvoto lblSigle;
    private TextBox_alvoto tbSigle;
    private Label_alvoto lblLigue;
    private ListBox_alvoto lbLigue;
    private Label_alvoto lblDepartement;
    private TextBox_alvoto tbNumDep;
    private Label_alvoto lblVille;
    private TextBox_alvoto tbVille;
    private Label_alvoto lblObservation;
    private RichTextBox_alvoto rtbObservation;
    private GroupBox gbResponsable;
    private Label_alvoto lblRespPays;
    private TextBox_alvoto tbRespPays;
    private Label_alvoto lblRespVille;
    private TextBox_alvoto tbRespVille;
    private Label_alvoto lblRespCP;
    private TextBox_alvoto tbRespCP;
    private RichTextBox_alvoto rtbRespAdresse;
    private Label_alvoto lblRespAdresse;
    private Label_alvoto lblTelPro;
    private TextBox_alvoto tbRespTelPro;
    private Label_alvoto lblRespEmail;
    private TextBox_alvoto tbRespEmail;
    private Label_alvoto lblTelPers;
    private TextBox_alvoto tbRespTelPers;
    private Label_alvoto lblResponsable;
    private TextBox_alvoto tbResponsable;
    private TextBoxDecimal_alvoto tbPaiement;
    private Label_alvoto lblPaiement;
    private TextBoxDecimal_alvoto tbRemboursement;
    private Label_alvoto lblRemboursement;

    /// <summary> 
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblNom = new Label_alvoto();
      this.tbNom = new TextBox_alvoto();
      this.lblSigle = new Label_alvoto();
      this.tbSigle = new TextBox_alvoto();
      this.lblLigue = new Label_alvoto();
      this.lbLigue = new ListBox_alvoto();
      this.lblVille = new Label_alvoto();
      this.tbVille = new TextBox_alvoto();
      this.lblDepartement = new Label_alvoto();
      this.tbNumDep = new TextBox_alvoto();
      this.rtbObservation = new RichTextBox_alvoto();
      this.lblObservation = new Label_alvoto();
      this.gbResponsable = new GroupBox();
      this.lblRespPays = new Label_alvoto();
      this.tbRespPays = new TextBox_alvoto();
      this.lblRespVille = new Label_alvoto();
      this.tbRespVille = new TextBox_alvoto();
      this.lblRespCP = new Label_alvoto();
      this.tbRespCP = new TextBox_alvoto();
      this.rtbRespAdresse = new RichTextBox_alvoto();
      this.lblRespAdresse = new Label_alvoto();
      this.lblTelPro = new Label_alvoto();
      this.tbRespTelPro = new TextBox_alvoto();
      this.lblRespEmail = new Label_alvoto();
      this.tbRespEmail = new TextBox_alvoto();
      this.lblTelPers = new Label_alvoto();
      this.tbRespTelPers = new TextBox_alvoto();
      this.lblResponsable = new Label_alvoto();
      this.tbResponsable = new TextBox_alvoto();
      this.lblPaiement = new Label_alvoto();
      this.tbPaiement = new TextBoxDecimal_alvoto();
      this.tbRemboursement = new TextBoxDecimal_alvoto();
      this.lblRemboursement = new Label_alvoto();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.gbResponsable.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.tbRemboursement);
      this.splitContainer1.Panel2.Controls.Add(this.lblRemboursement);
      this.splitContainer1.Panel2.Controls.Add(this.tbPaiement);
      this.splitContainer1.Panel2.Controls.Add(this.lblPaiement);
      this.splitContainer1.Panel2.Controls.Add(this.gbResponsable);
      this.splitContainer1.Panel2.Controls.Add(this.lblObservation);
      this.splitContainer1.Panel2.Controls.Add(this.rtbObservation);
      this.splitContainer1.Panel2.Controls.Add(this.lblDepartement);
      this.splitContainer1.Panel2.Controls.Add(this.tbNumDep);
      this.splitContainer1.Panel2.Controls.Add(this.lblVille);
      this.splitContainer1.Panel2.Controls.Add(this.tbVille);
      this.splitContainer1.Panel2.Controls.Add(this.lbLigue);
      this.splitContainer1.Panel2.Controls.Add(this.lblLigue);
      this.splitContainer1.Panel2.Controls.Add(this.lblSigle);
      this.splitContainer1.Panel2.Controls.Add(this.tbSigle);
      this.splitContainer1.Panel2.Controls.Add(this.lblNom);
      this.splitContainer1.Panel2.Controls.Add(this.tbNom);
      // 
      // lblNom
      // 
      this.lblNom.AutoSize = true;
      this.lblNom.Location = new System.Drawing.Point(14, 28);
      this.lblNom.Name = "lblNom";
      this.lblNom.Size = new System.Drawing.Size(29, 13);
      this.lblNom.TabIndex = 0;
      this.lblNom.Text = "Nom";
      // 
      // tbNom
      // 
      this.tbNom.Location = new System.Drawing.Point(49, 25);
      this.tbNom.Name = "tbNom";
      this.tbNom.Obligatoire = false;
      this.tbNom.Size = new System.Drawing.Size(362, 20);
      this.tbNom.TabIndex = 1;
      // 
      // lblSigle
      // 
      this.lblSigle.AutoSize = true;
      this.lblSigle.Location = new System.Drawing.Point(417, 28);
      this.lblSigle.Name = "lblSigle";
      this.lblSigle.Size = new System.Drawing.Size(30, 13);
      this.lblSigle.TabIndex = 2;
      this.lblSigle.Text = "Sigle";
      // 
      // tbSigle
      // 
      this.tbSigle.Location = new System.Drawing.Point(452, 25);
      this.tbSigle.Name = "tbSigle";
      this.tbSigle.Obligatoire = false;
      this.tbSigle.Size = new System.Drawing.Size(96, 20);
      this.tbSigle.TabIndex = 3;
      // 
      // lblLigue
      // 
      this.lblLigue.AutoSize = true;
      this.lblLigue.Location = new System.Drawing.Point(9, 226);
      this.lblLigue.Name = "lblLigue";
      this.lblLigue.Size = new System.Drawing.Size(33, 13);
      this.lblLigue.TabIndex = 9;
      this.lblLigue.Text = "Ligue";
      // 
      // lbLigue
      // 
      this.lbLigue.Location = new System.Drawing.Point(49, 226);
      this.lbLigue.Name = "lbLigue";
      this.lbLigue.Size = new System.Drawing.Size(174, 160);
      this.lbLigue.TabIndex = 10;
      // 
      // lblVille
      // 
      this.lblVille.AutoSize = true;
      this.lblVille.Location = new System.Drawing.Point(17, 59);
      this.lblVille.Name = "lblVille";
      this.lblVille.Size = new System.Drawing.Size(26, 13);
      this.lblVille.TabIndex = 4;
      this.lblVille.Text = "Ville";
      // 
      // tbVille
      // 
      this.tbVille.Location = new System.Drawing.Point(49, 56);
      this.tbVille.Name = "tbVille";
      this.tbVille.Obligatoire = false;
      this.tbVille.Size = new System.Drawing.Size(363, 20);
      this.tbVille.TabIndex = 5;
      // 
      // lblDepartement
      // 
      this.lblDepartement.AutoSize = true;
      this.lblDepartement.Location = new System.Drawing.Point(417, 59);
      this.lblDepartement.Name = "lblDepartement";
      this.lblDepartement.Size = new System.Drawing.Size(96, 13);
      this.lblDepartement.TabIndex = 6;
      this.lblDepartement.Text = "Num. Département";
      // 
      // tbNumDep
      // 
      this.tbNumDep.Location = new System.Drawing.Point(519, 56);
      this.tbNumDep.Name = "tbNumDep";
      this.tbNumDep.Obligatoire = false;
      this.tbNumDep.Size = new System.Drawing.Size(29, 20);
      this.tbNumDep.TabIndex = 7;
      // 
      // rtbObservation
      // 
      this.rtbObservation.Location = new System.Drawing.Point(267, 252);
      this.rtbObservation.Name = "rtbObservation";
      this.rtbObservation.Size = new System.Drawing.Size(281, 132);
      this.rtbObservation.TabIndex = 12;
      this.rtbObservation.Text = "";
      // 
      // lblObservation
      // 
      this.lblObservation.AutoSize = true;
      this.lblObservation.Location = new System.Drawing.Point(232, 252);
      this.lblObservation.Name = "lblObservation";
      this.lblObservation.Size = new System.Drawing.Size(29, 13);
      this.lblObservation.TabIndex = 11;
      this.lblObservation.Text = "Obs.";
      // 
      // gbResponsable
      // 
      this.gbResponsable.Controls.Add(this.lblRespPays);
      this.gbResponsable.Controls.Add(this.tbRespPays);
      this.gbResponsable.Controls.Add(this.lblRespVille);
      this.gbResponsable.Controls.Add(this.tbRespVille);
      this.gbResponsable.Controls.Add(this.lblRespCP);
      this.gbResponsable.Controls.Add(this.tbRespCP);
      this.gbResponsable.Controls.Add(this.rtbRespAdresse);
      this.gbResponsable.Controls.Add(this.lblRespAdresse);
      this.gbResponsable.Controls.Add(this.lblTelPro);
      this.gbResponsable.Controls.Add(this.tbRespTelPro);
      this.gbResponsable.Controls.Add(this.lblRespEmail);
      this.gbResponsable.Controls.Add(this.tbRespEmail);
      this.gbResponsable.Controls.Add(this.lblTelPers);
      this.gbResponsable.Controls.Add(this.tbRespTelPers);
      this.gbResponsable.Controls.Add(this.lblResponsable);
      this.gbResponsable.Controls.Add(this.tbResponsable);
      this.gbResponsable.Location = new System.Drawing.Point(12, 82);
      this.gbResponsable.Name = "gbResponsable";
      this.gbResponsable.Size = new System.Drawing.Size(545, 138);
      this.gbResponsable.TabIndex = 8;
      this.gbResponsable.TabStop = false;
      this.gbResponsable.Text = "Responsable";
      // 
      // lblRespPays
      // 
      this.lblRespPays.AutoSize = true;
      this.lblRespPays.Location = new System.Drawing.Point(328, 115);
      this.lblRespPays.Name = "lblRespPays";
      this.lblRespPays.Size = new System.Drawing.Size(30, 13);
      this.lblRespPays.TabIndex = 14;
      this.lblRespPays.Text = "Pays";
      // 
      // tbRespPays
      // 
      this.tbRespPays.Location = new System.Drawing.Point(364, 112);
      this.tbRespPays.Name = "tbRespPays";
      this.tbRespPays.Obligatoire = false;
      this.tbRespPays.Size = new System.Drawing.Size(177, 20);
      this.tbRespPays.TabIndex = 15;
      // 
      // lblRespVille
      // 
      this.lblRespVille.Location = new System.Drawing.Point(383, 72);
      this.lblRespVille.Name = "lblRespVille";
      this.lblRespVille.Size = new System.Drawing.Size(158, 13);
      this.lblRespVille.TabIndex = 12;
      this.lblRespVille.Text = "Ville";
      this.lblRespVille.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbRespVille
      // 
      this.tbRespVille.Location = new System.Drawing.Point(386, 85);
      this.tbRespVille.Name = "tbRespVille";
      this.tbRespVille.Obligatoire = false;
      this.tbRespVille.Size = new System.Drawing.Size(155, 20);
      this.tbRespVille.TabIndex = 13;
      // 
      // lblRespCP
      // 
      this.lblRespCP.Location = new System.Drawing.Point(320, 72);
      this.lblRespCP.Name = "lblRespCP";
      this.lblRespCP.Size = new System.Drawing.Size(57, 13);
      this.lblRespCP.TabIndex = 10;
      this.lblRespCP.Text = "CP";
      this.lblRespCP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbRespCP
      // 
      this.tbRespCP.Location = new System.Drawing.Point(323, 85);
      this.tbRespCP.Name = "tbRespCP";
      this.tbRespCP.Obligatoire = false;
      this.tbRespCP.Size = new System.Drawing.Size(54, 20);
      this.tbRespCP.TabIndex = 11;
      // 
      // rtbRespAdresse
      // 
      this.rtbRespAdresse.Location = new System.Drawing.Point(59, 78);
      this.rtbRespAdresse.Name = "rtbRespAdresse";
      this.rtbRespAdresse.Size = new System.Drawing.Size(255, 54);
      this.rtbRespAdresse.TabIndex = 9;
      this.rtbRespAdresse.Text = "";
      // 
      // lblRespAdresse
      // 
      this.lblRespAdresse.AutoSize = true;
      this.lblRespAdresse.Location = new System.Drawing.Point(10, 78);
      this.lblRespAdresse.Name = "lblRespAdresse";
      this.lblRespAdresse.Size = new System.Drawing.Size(45, 13);
      this.lblRespAdresse.TabIndex = 8;
      this.lblRespAdresse.Text = "Adresse";
      // 
      // lblTelPro
      // 
      this.lblTelPro.AutoSize = true;
      this.lblTelPro.Location = new System.Drawing.Point(365, 52);
      this.lblTelPro.Name = "lblTelPro";
      this.lblTelPro.Size = new System.Drawing.Size(47, 13);
      this.lblTelPro.TabIndex = 6;
      this.lblTelPro.Text = "Tel. Pro.";
      // 
      // tbRespTelPro
      // 
      this.tbRespTelPro.Location = new System.Drawing.Point(423, 49);
      this.tbRespTelPro.Name = "tbRespTelPro";
      this.tbRespTelPro.Obligatoire = false;
      this.tbRespTelPro.Size = new System.Drawing.Size(118, 20);
      this.tbRespTelPro.TabIndex = 7;
      // 
      // lblRespEmail
      // 
      this.lblRespEmail.AutoSize = true;
      this.lblRespEmail.Location = new System.Drawing.Point(8, 52);
      this.lblRespEmail.Name = "lblRespEmail";
      this.lblRespEmail.Size = new System.Drawing.Size(32, 13);
      this.lblRespEmail.TabIndex = 4;
      this.lblRespEmail.Text = "Email";
      // 
      // tbRespEmail
      // 
      this.tbRespEmail.Location = new System.Drawing.Point(59, 49);
      this.tbRespEmail.Name = "tbRespEmail";
      this.tbRespEmail.Obligatoire = false;
      this.tbRespEmail.Size = new System.Drawing.Size(304, 20);
      this.tbRespEmail.TabIndex = 5;
      // 
      // lblTelPers
      // 
      this.lblTelPers.AutoSize = true;
      this.lblTelPers.Location = new System.Drawing.Point(365, 26);
      this.lblTelPers.Name = "lblTelPers";
      this.lblTelPers.Size = new System.Drawing.Size(52, 13);
      this.lblTelPers.TabIndex = 2;
      this.lblTelPers.Text = "Tel. Pers.";
      // 
      // tbRespTelPers
      // 
      this.tbRespTelPers.Location = new System.Drawing.Point(423, 23);
      this.tbRespTelPers.Name = "tbRespTelPers";
      this.tbRespTelPers.Obligatoire = false;
      this.tbRespTelPers.Size = new System.Drawing.Size(118, 20);
      this.tbRespTelPers.TabIndex = 3;
      // 
      // lblResponsable
      // 
      this.lblResponsable.AutoSize = true;
      this.lblResponsable.Location = new System.Drawing.Point(8, 26);
      this.lblResponsable.Name = "lblResponsable";
      this.lblResponsable.Size = new System.Drawing.Size(29, 13);
      this.lblResponsable.TabIndex = 0;
      this.lblResponsable.Text = "Nom";
      // 
      // tbResponsable
      // 
      this.tbResponsable.Location = new System.Drawing.Point(59, 23);
      this.tbResponsable.Name = "tbResponsable";
      this.tbResponsable.Obligatoire = false;
      this.tbResponsable.Size = new System.Drawing.Size(304, 20);
      this.tbResponsable.TabIndex = 1;
      // 
      // lblPaiement
      // 
      this.lblPaiement.Location = new System.Drawing.Point(229, 226);
      this.lblPaiement.Name = "lblPaiement";
      this.lblPaiement.Size = new System.Drawing.Size(61, 13);
      this.lblPaiement.TabIndex = 13;
      this.lblPaiement.Text = "Paiement";
      this.lblPaiement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbPaiement
      // 
      this.tbPaiement.Location = new System.Drawing.Point(299, 226);
      this.tbPaiement.Name = "tbPaiement";
      this.tbPaiement.Obligatoire = false;
      this.tbPaiement.Size = new System.Drawing.Size(58, 20);
      this.tbPaiement.TabIndex = 16;
      // 
      // tbRemboursement
      // 
      this.tbRemboursement.Location = new System.Drawing.Point(490, 226);
      this.tbRemboursement.Name = "tbRemboursement";
      this.tbRemboursement.Obligatoire = false;
      this.tbRemboursement.Size = new System.Drawing.Size(58, 20);
      this.tbRemboursement.TabIndex = 18;
      // 
      // lblRemboursement
      // 
      this.lblRemboursement.Location = new System.Drawing.Point(392, 226);
      this.lblRemboursement.Name = "lblRemboursement";
      this.lblRemboursement.Size = new System.Drawing.Size(98, 13);
      this.lblRemboursement.TabIndex = 17;
      this.lblRemboursement.Text = "Remboursement";
      this.lblRemboursement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Club
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(823, 441);
      this.Name = "Club";
      this.Text = "Club";
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      this.gbResponsable.ResumeLayout(false);
      this.gbResponsable.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    // club référé par la fiche
    RondeSuisse.Club           clubEnCours = null;

    /// <summary>
    /// Lists clubs sorted by Libelle under a single 200-pixel column and selects the first row when
    /// any club exists.
    /// </summary>
    public Club()
    {
      InitializeComponent();
      lvFiche.Columns.Add("libellé", 200);
      var clubs = from s in Globale.TournoisEnCours.Clubs_Tournoi
                  orderby s.Libelle
                  select s;
      foreach (RondeSuisse.Club c in clubs)
      {
        ListViewItem lvi = new ListViewItem(c.Libelle);
        lvi.Tag = c;
        lvFiche.Items.Add(lvi);
      }
      // Comparing the club count is equivalent to checking lvFiche.Items, since the loop above
      // added exactly one item per club.
      if (Globale.TournoisEnCours.Clubs_Tournoi.Count > 0) lvFiche.Items[0].Selected = true;
      this.Text = "Informations Clubs";
      this.Load += new System.EventHandler(this.Club_Load);
    }

    private void Club_Load(object sender, EventArgs e)
    {
      // The league list holds Ligue objects, not text, so AfficheEncours and OnEnregistrement can
      // cast items back to read Id_Ligue.
      foreach(RondeSuisse.Ligue l in Globale.TournoisEnCours.Ligues_Tournoi)
        lbLigue.Items.Add(l); 
      if (lbLigue.Items.Count > 0) lbLigue.SelectedIndex = 0;

      ModificationEtat(EtatFiche.Affichage);
    }
    // menu créer
    protected override void OnCreation()
    {
      // The new club stays outside Clubs_Tournoi until OnEnregistrement runs in the Creation
      // state, so a creation left unsaved adds nothing to the tournament.
      clubEnCours = new RondeSuisse.Club();
      clubEnCours.Id_Club         = Globale.TournoisEnCours.NumeroClubSuivant();
      clubEnCours.Libelle         = "Club par defaut";
      clubEnCours.Sigle           = "";
      // A Ligue_Club of 0 means no league, which makes AfficheEncours clear the league selection.
      clubEnCours.Ligue_Club      = 0;
      clubEnCours.Ville           = "";
      clubEnCours.Departement     = 0;
      clubEnCours.Observations    = "";
      clubEnCours.Responsable     = "";
      clubEnCours.Resp_Tel_Pers   = "";
      clubEnCours.Resp_Tel_Prof   = "";
      clubEnCours.Resp_Email      = "";
      clubEnCours.Resp_Adresse    = "";
      clubEnCours.Resp_Code_Postal= "";
      clubEnCours.Resp_Ville      = "";
      clubEnCours.Resp_Pays       = "";
      clubEnCours.Paiement        = 0;
      clubEnCours.Remboursement   = 0;
      AfficheEncours();
    }
    // menu supprimer
    protected override void OnSuppression()
    {
      // Deletion is refused while any player of the tournament still has this club's Id_Club.
      var joueurs = from s in Globale.TournoisEnCours.Joueurs_Tournoi
                    where (s.Id_Club == clubEnCours.Id_Club)
                    select s;
      if (joueurs.Count() > 0)
      {
        Globale.Alerte("Suppression impossible.\nIl reste des joueurs inscrit dans ce club");
        return;
      }

      // Relies on a selected list item, the one whose Tag is clubEnCours, because the item and the
      // club are removed together.
      lvFiche.Items.Remove(lvFiche.SelectedItems[0]);
      Globale.TournoisEnCours.Clubs_Tournoi.Remove(clubEnCours);
      // After the last club is removed, clubEnCours is set to null so a later save returns false,
      // and the controls are reset to the same blanks and zeros that OnCreation uses.
      if (Globale.TournoisEnCours.Clubs_Tournoi.Count == 0)
      {
        clubEnCours = null;
        tbNom.Text = "";
        tbSigle.Text = "";
        tbVille.Text = "";
        tbNumDep.Text = "0";
        tbResponsable.Text = "";
        tbRespCP.Text = "";
        tbRespEmail.Text = "";
        tbRespPays.Text = "";
        tbRespTelPers.Text = "";
        tbRespTelPro.Text = "";
        tbRespVille.Text = "";
        rtbRespAdresse.Text = "";
        rtbObservation.Text = "";
        lbLigue.SelectedIndex = -1;
        tbPaiement.Text = "0";
        tbRemboursement.Text = "0";
        ModificationEtat(EtatFiche.Affichage);
      }
      else lvFiche.Items[0].Selected = true;    
    }
    // chargement fiche selectionnée
    protected override void OnChargementFiche(ListViewItem lvi)
    {
      // Tag holds the very object stored in Clubs_Tournoi, so saving edits that instance in place
      // rather than a copy.
      clubEnCours = (RondeSuisse.Club)lvi.Tag;
      AfficheEncours();
      ModificationEtat(ListeBinding.EtatFiche.Affichage);
    }

    /// <summary>
    /// Copies every field of clubEnCours into its control, turning numbers to text. The league is
    /// found by a linear search on Id_Ligue. For example, Ligue_Club 3 with leagues of Id 1 and 3
    /// selects index 1. If no league matches, the previous selection is left as it was.
    /// </summary>
    private void AfficheEncours()
    {
      tbSigle.Text = clubEnCours.Sigle;
      tbNom.Text = clubEnCours.Libelle;
      tbVille.Text = clubEnCours.Ville;
      tbNumDep.Text = clubEnCours.Departement.ToString();
      tbResponsable.Text = clubEnCours.Responsable;
      tbRespCP.Text = clubEnCours.Resp_Code_Postal;
      tbRespEmail.Text = clubEnCours.Resp_Email;
      tbRespPays.Text = clubEnCours.Resp_Pays;
      tbRespTelPers.Text =  clubEnCours.Resp_Tel_Pers;
      tbRespTelPro.Text = clubEnCours.Resp_Tel_Prof;
      tbRespVille.Text = clubEnCours.Resp_Ville;
      rtbRespAdresse.Text = clubEnCours.Resp_Adresse;
      rtbObservation.Text = clubEnCours.Observations;

      tbPaiement.Text = clubEnCours.Paiement.ToString();
      tbRemboursement.Text = clubEnCours.Remboursement.ToString();

      if(clubEnCours.Ligue_Club == 0) lbLigue.SelectedIndex = -1;
      else
      {
        for (int i = 0; i < lbLigue.Items.Count;i++)
        {
          RondeSuisse.Ligue l = (RondeSuisse.Ligue)lbLigue.Items[i];
          if (l.Id_Ligue == clubEnCours.Ligue_Club)
          {
            lbLigue.SelectedIndex = i;
            break;
          }
        }
      }
      
    }

    protected override bool       OnEnregistrement()
    {
      // Every check happens before any assignment, so a refused save leaves the club unchanged.
      if (clubEnCours == null) return false;
      // contrôle de cohérence 
      if (tbNom.Text.Trim().Length == 0 || tbSigle.Text.Trim().Length == 0 || tbVille.Text.Trim().Length == 0 ||
      tbResponsable.Text.Trim().Length == 0 || lbLigue.SelectedItems.Count == 0)
      {
        Globale.Alerte("Informations incomplètes sur le club à modifier ! Champs obligatoires : nom du club, sigle du club, ville du club, nom du responsable et ligue.");
        return false;
      }

      // Fields are stored as typed, untrimmed, even though the checks above trim them.
      clubEnCours.Libelle = tbNom.Text;
      clubEnCours.Sigle = tbSigle.Text;
      if (lbLigue.SelectedIndex != -1) clubEnCours.Ligue_Club = ((RondeSuisse.Ligue)lbLigue.SelectedItem).Id_Ligue;
      else clubEnCours.Ligue_Club = 0;
      clubEnCours.Ville = tbVille.Text;
      // Department and amounts go through the Globale parsing helpers, so whatever those return
      // for bad text is what gets stored.
      clubEnCours.Departement = Globale.ParseInt(tbNumDep.Text);
      clubEnCours.Observations = rtbObservation.Text;
      clubEnCours.Responsable = tbResponsable.Text;
      clubEnCours.Resp_Tel_Pers = tbRespTelPers.Text;
      clubEnCours.Resp_Tel_Prof = tbRespTelPro.Text;
      clubEnCours.Resp_Email = tbRespEmail.Text;
      clubEnCours.Resp_Adresse = rtbRespAdresse.Text;
      clubEnCours.Resp_Code_Postal = tbRespCP.Text;
      clubEnCours.Resp_Ville = tbRespVille.Text;
      clubEnCours.Resp_Pays = tbRespPays.Text;
      clubEnCours.Paiement = Globale.ParseDecimal(tbPaiement.Text);
      clubEnCours.Remboursement = Globale.ParseDecimal(tbRemboursement.Text);

      // A new club is added to the tournament and gets its own list item, appended at the end
      // instead of in sorted order. An existing club only has its list text refreshed in case it
      // was renamed.
      if (EtatEnCours == EtatFiche.Creation)
      {
        Globale.TournoisEnCours.Clubs_Tournoi.Add(clubEnCours);
        ListViewItem lvi = new ListViewItem(clubEnCours.Libelle);
        lvi.Tag = clubEnCours;
        lvFiche.Items.Add(lvi);
        lvi.Selected = true;
      }
      else
        lvFiche.SelectedItems[0].Text = clubEnCours.Libelle;
      // Returning true tells the base form that the club was saved.
      return true;
    }



  }

  
}
