/*
 * Provides the player entry form, built on the ListeBinding base, which drives creation, deletion,
 * loading and saving through the overridden hooks. The constructor fills the left list from the
 * current tournament, and Load fills the club, category, ranking and fee choices. Each row's Tag
 * holds its player object, so loading a card copies that object into joueurEnCours and then into
 * the controls. Edits stay in the controls until the save hook validates them and writes them
 * back. The import button fills the card from a web service lookup by licence, adding an unknown
 * league or club to the tournament first.
 */
using RondeSuisse.Formulaires;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Saisie
{
    public class Joueur :  ListeBinding
    {
        // Déclaration controles --------------------------------------------------
        private Label_alvoto lblNom;
        private TextBox_alvoto tbNom;
        private Label_alvoto lblNumLicence;
        private TextBox_alvoto tbNumLicence;
        private Label_alvoto lblPrenom;
        private TextBox_alvoto tbPrenom;
        private RadioButton_alvoto rbFeminin;
        private RadioButton_alvoto rbMasculin;
        private Label_alvoto lblClassMixte;
        private ListBox_alvoto lbClassMixte;
        private Label_alvoto lblClassDouble;
        private ListBox_alvoto lbClassDouble;
        private Label_alvoto lblClassSimple;
        private ListBox_alvoto lbClassSimple;
        private Label_alvoto lblCategorie;
        private ListBox_alvoto lbCategorie;
        private ListBox_alvoto lbClub;
        private Label_alvoto lblClub;
        private RichTextBox_alvoto rtbObservation;
        private Label_alvoto lblObservation;
        private Label_alvoto lblCPP;
        private TextBox_alvoto tbCPPMixte;
        private TextBox_alvoto tbCPPDouble;
        private TextBox_alvoto tbCPPSimple;
        private Label_alvoto lblTarif;
        private ComboBox_alvoto cmbTarif;
        private System.Windows.Forms.Button btnImporterClassement;

        // Personnalisation controle ----------------------------------------------
        private RondeSuisse.Joueur joueurEnCours = null;   // target du binding
        private System.ComponentModel.IContainer components = null;

        // Creation controle ------------------------------------------------------
        public Joueur()
            : base()
        {
            

            InitializeComponent();

            // On ajoute la liste box contenant toutes les fiches
            lvFiche.Columns.Add("Joueurs", 200);

            // Rows are sorted by first name, then last name, to match the "Prénom Nom" row text;
            // rows added later by the save hook are appended at the end and not re-sorted.
            var listTrie = Globale.TournoisEnCours.Joueurs_Tournoi.OrderBy(s => s.Prenom).ThenBy(s => s.Nom);

            foreach (RondeSuisse.Joueur c in listTrie)
            {
                ListViewItem lvi = new ListViewItem(c.Prenom + " " + c.Nom);
                lvi.Tag = c;        // On evite de retourner chercher l'élément dans une liste

                lvFiche.Items.Add(lvi);
            }

            // Selection premier element
            if (Globale.TournoisEnCours.Joueurs_Tournoi.Count > 0)
                lvFiche.Items[0].Selected = true;

            // Personnalisation de la fiche

            this.Text = "Informations Joueurs";

            // The choice lists are filled in the Load handler, so they are still empty while this
            // constructor runs.
            Load += new EventHandler(Joueur_Load);
            btnImporterClassement.Click += new EventHandler(btnImporterClassement_Click);
        }

        void btnImporterClassement_Click(object sender, EventArgs e)
        {
            // The licence is left-padded with zeros to eight characters, for example "12345"
            // becomes "00012345"; longer input is kept unchanged.
            string stLicense = this.tbNumLicence.Text.PadLeft(8, '0');

            RondeSuisse.serviceweb swb = new serviceweb();

            // The lookup uses the padded licence and today's date; a null result or an empty
            // surname is treated as a failed lookup below.
            Service_Web_Info_Joueur swij = swb.Get_Information_Licence(stLicense, System.DateTime.Now);

            if (swij == null || swij.Joueur_Nom == "")
            {
                MessageBox.Show("Erreur de récupération du joueur");
            }
            else
            {
                // Insertion ligue
                int numLigue = 0;
                // A league is reused only when both sigle and libellé match; numLigue staying 0
                // means no match, and a new league is then created with the tournament's next
                // league number.
                foreach (RondeSuisse.Ligue l in Globale.TournoisEnCours.Ligues_Tournoi)
                {
                    if (l.Sigle == swij.Ligue_Sigle && l.Libelle == swij.Ligue_Libelle)
                    {
                        numLigue = l.Id_Ligue; break;
                    }
                }
                if (numLigue == 0)
                {
                    numLigue = Globale.TournoisEnCours.NumeroLigueSuivant();
                    Globale.TournoisEnCours.Ligues_Tournoi.Add(new RondeSuisse.Ligue() { Id_Ligue = numLigue, Libelle = swij.Ligue_Libelle, Sigle = swij.Ligue_Sigle });
                }
                // Insertion club
                int numClub = 0;
                // The club lookup works the same way; a newly created club is linked to the league
                // found or created above.
                foreach (RondeSuisse.Club c in Globale.TournoisEnCours.Clubs_Tournoi)
                {
                    if (c.Sigle == swij.Club_Sigle && c.Libelle == swij.Club_Libelle)
                    {
                        numClub = c.Id_Club; break;
                    }
                }
                if (numClub == 0)
                {
                    numClub = Globale.TournoisEnCours.NumeroClubSuivant();
                    int intDepartement;
                    // A department that is not a whole number, such as "2A", is stored as 0.
                    if (!Int32.TryParse(swij.Club_Departement, out intDepartement))
                        intDepartement = 0;
                    Globale.TournoisEnCours.Clubs_Tournoi.Add(new RondeSuisse.Club() { Id_Club = numClub, Libelle = swij.Club_Libelle, Sigle = swij.Club_Sigle, Departement = intDepartement, Ville = swij.Club_Ville, Resp_Tel_Pers = swij.Club_Tel, Resp_Email = swij.Club_Mail, Ligue_Club = numLigue });
                }

                    //On remplit la list box
                lbClub.Items.Clear();
                // The club list is rebuilt so that a newly added club appears; index 0 is selected
                // first and then replaced by the imported club in the loop further down.
                foreach (RondeSuisse.Club c in Globale.TournoisEnCours.Clubs_Tournoi)
                {
                    lbClub.Items.Add(c);
                }
                // On affiche le club
                if (lbClub.Items.Count > 0)
                    lbClub.SelectedIndex = 0;

                // On affiche le joueur
                this.tbNumLicence.Text = stLicense;
                this.tbNom.Text = swij.Joueur_Nom;
                this.tbPrenom.Text = swij.Joueur_Prenom;

                if (swij.Joueur_Sexe_Homme)  this.rbMasculin.Checked = true; else this.rbFeminin.Checked = true;

                // The category is matched by exact text; an unknown category leaves the current
                // selection unchanged.
                for (int i = 0; i < lbCategorie.Items.Count; i++)
                {
                    string ss = lbCategorie.Items[i].ToString();
                    if (ss == swij.Joueur_Categorie)
                    {
                        lbCategorie.SelectedIndex = i; break;
                    }
                }

                // Selects the club by the id found or created above, which is always present after
                // the rebuild.
                for (int i = 0; i < lbClub.Items.Count; i++)
                {
                    RondeSuisse.Club c = (RondeSuisse.Club)lbClub.Items[i];
                    if (c.Id_Club == numClub)
                    {
                        lbClub.SelectedIndex = i; break;
                    }
                }

                // Classements
                AffichageListBoxEnCours(lbClassSimple, swij.Joueur_Class_Simple);
                AffichageListBoxEnCours(lbClassDouble, swij.Joueur_Class_Double);
                AffichageListBoxEnCours(lbClassMixte, swij.Joueur_Class_Mixte);



                this.tbCPPSimple.Text = swij.Joueur_Moy_Simple.ToString();
                this.tbCPPDouble.Text = swij.Joueur_Moy_Double.ToString();
                this.tbCPPMixte.Text = swij.Joueur_Moy_Mixte.ToString();
                              

                // Imported values exist only in the controls; joueurEnCours stays unchanged until
                // the save hook copies them.
                ModificationEtat(ListeBinding.EtatFiche.Modification);  // On force le mode modification pour permettre la sauvegarde

                
            }
        }


        /// <summary>
        /// Adds the ranking labels in a fixed order. AffichageListBoxEnCours and the save hook
        /// match and store these exact strings, and the "D9" default used by OnCreation must be one
        /// of them.
        /// </summary>
        void Remplissage_Classement(ListBox_alvoto lb)
        {
            lb.Items.Add("Top 5");
            lb.Items.Add("Top 10");
            lb.Items.Add("Top 25");
            lb.Items.Add("Top 50");

            lb.Items.Add("N1");
            lb.Items.Add("N2");
            lb.Items.Add("N3");
            lb.Items.Add("R4");
            lb.Items.Add("R5");
            lb.Items.Add("R6");
            lb.Items.Add("D7");
            lb.Items.Add("D8");
            lb.Items.Add("D9");
            lb.Items.Add("P10");
            lb.Items.Add("P11");
            lb.Items.Add("P12");

            lb.Items.Add("NC");
        }



        void Joueur_Load(object sender, EventArgs e)
        {
            // On remplit la liste des clubs
            foreach (RondeSuisse.Club c in Globale.TournoisEnCours.Clubs_Tournoi)
                lbClub.Items.Add(c);

            if (lbClub.Items.Count > 0)
                lbClub.SelectedIndex = 0;

            // On remplit la liste catégorie
            lbCategorie.Items.Add("Veteran");
            // "Senior" is the default set by OnCreation, so its text must stay identical here for
            // the default to be selected.
            lbCategorie.Items.Add("Senior");
            lbCategorie.Items.Add("Junior");
            lbCategorie.Items.Add("Cadet");
            lbCategorie.Items.Add("Minime");
            lbCategorie.Items.Add("Benjamin");
            lbCategorie.Items.Add("Poussin");

            Remplissage_Classement(lbClassSimple);
            Remplissage_Classement(lbClassDouble);
            Remplissage_Classement(lbClassMixte);
 

            ModificationEtat(ListeBinding.EtatFiche.Affichage);

            // Combo indexes 0, 1 and 2 map to the three fee labels, and a player's Tarif stores
            // that index, so reordering the labels changes the fee of players already saved.
            cmbTarif.Items.AddRange(new object[] { Globale.TournoisEnCours.Tarif1Lib, Globale.TournoisEnCours.Tarif2Lib, Globale.TournoisEnCours.Tarif3Lib });
        }










        /// <summary>
        /// Starts a new card with a fresh player that has the next player number and default
        /// values. The player is added to the tournament and to the list only when the save hook
        /// runs in creation state.
        /// </summary>
        protected override void OnCreation()
        {
            // With no clubs, idClub stays 0; AfficheEncours shows this as no club selected, and
            // the save validation rejects it.
            int idClub = 0;

            // On prend le premier club dans la liste des clubs existants
            if (lbClub.Items.Count > 0)
                idClub = ((RondeSuisse.Club)lbClub.Items[0]).Id_Club;

            joueurEnCours = new RondeSuisse.Joueur();

            joueurEnCours.Id_Joueur  = Globale.TournoisEnCours.NumeroJoueurSuivant();
            joueurEnCours.Prenom = "";
            joueurEnCours.Nom = "";
            joueurEnCours.Num_Licence = "";
            joueurEnCours.Sexe_Homme = true;
            joueurEnCours.Categorie = "Senior";
            joueurEnCours.Class_Simple = "D9";
            joueurEnCours.Class_Double = "D9";
            joueurEnCours.Class_Mixte = "D9";
            joueurEnCours.Id_Club = idClub;
            joueurEnCours.Observation = "";
            joueurEnCours.Cpp_Simple = 0;
            joueurEnCours.Cpp_Double = 0;
            joueurEnCours.Cpp_Mixte = 0;
            joueurEnCours.Tarif = 0;
            


            AfficheEncours();
        }

        protected override void OnSuppression()
        {
            // A player already used in a team or in a computed round is kept, and neither the list
            // nor the tournament is touched.
            if (!joueurEnCours.isSupprimable())
            {
                Globale.Alerte("Suppression impossible.\nLe joueur fait déjà partie d'une équipe (double ou simple pré calculé dans un tour)");
                return;
            }


            // On sait qu'il s'agit d'un Item monoSelection = 0
            lvFiche.Items.Remove(lvFiche.SelectedItems[0]);


            // The removed row and this player come from the same selection, because the row's Tag
            // holds the player.
            Globale.TournoisEnCours.Joueurs_Tournoi.Remove(joueurEnCours);


            // Mise à jour affichage fiche

            // Code spécifique
            if (Globale.TournoisEnCours.Joueurs_Tournoi.Count == 0)
            {
                // With no player left, the card is emptied and joueurEnCours is set to null, so a
                // later save returns without doing anything.
                joueurEnCours = null;
                tbNom.Text = "";
                tbPrenom.Text = "";
                tbNumLicence.Text = "";
                rbMasculin.Checked = true;
                lbClub.SelectedIndex = -1;
                lbClassSimple.SelectedIndex = -1;
                lbClassDouble.SelectedIndex = -1;
                lbClassMixte.SelectedIndex = -1;
                lbCategorie.SelectedIndex = -1;
                rtbObservation.Text = "";
                tbCPPSimple.Text = "";
                tbCPPDouble.Text = "";
                tbCPPMixte.Text = "";
                if (cmbTarif.Items.Count > 0)
                    cmbTarif.SelectedIndex = 0;
                

                ModificationEtat(ListeBinding.EtatFiche.Affichage);
            }
            else
            {
                // On sélectionne le premier de la liste
                lvFiche.Items[0].Selected = true;
            }
        }

        protected override void OnChargementFiche(ListViewItem lvi)
        {
           // The Tag was set to the player object when the row was created, so no search is
           // needed.
           joueurEnCours= (RondeSuisse.Joueur)lvi.Tag;


            // Code spécifique
            // On peut mettre ici des calculs lies au changement de l'affichage de la fiche
            AfficheEncours();

            // Mode affichage
            ModificationEtat(ListeBinding.EtatFiche.Affichage);
        }

        /// <summary>
        /// Selects the first item whose text equals stValeur exactly, with case counting. Null or
        /// empty clears the selection, and a value not in the list leaves the previous selection in
        /// place. Every item is cast to string, so this suits only string lists and not lbClub.
        /// </summary>
        void AffichageListBoxEnCours(ListBox_alvoto lb, string stValeur)
        {
            if (stValeur == null || stValeur.Length == 0)
                lb.SelectedIndex = -1;
            else
            {
                for (int i = 0; i < lb.Items.Count; i++)
                {
                    string  itemString = (string)lb.Items[i];

                    if (itemString.Equals(stValeur))
                    {
                        lb.SelectedIndex = i;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Copies joueurEnCours into the controls, so it must not be null when this is called.
        /// </summary>
        void AfficheEncours()
        {
            this.tbPrenom.Text = joueurEnCours.Prenom;
            this.tbNom.Text = joueurEnCours.Nom;
            this.tbNumLicence.Text = joueurEnCours.Num_Licence;
            
            // Only the two radio buttons encode the sex, so setting one clears the other.
            if (joueurEnCours.Sexe_Homme)  this.rbMasculin.Checked = true; 
            else this.rbFeminin.Checked = true;
            
            this.rtbObservation.Text = joueurEnCours.Observation;
            
            this.tbCPPSimple.Text = joueurEnCours.Cpp_Simple.ToString();
            this.tbCPPDouble.Text = joueurEnCours.Cpp_Double.ToString();
            this.tbCPPMixte.Text = joueurEnCours.Cpp_Mixte.ToString();

            // On recherche le club correspondant dans la liste
            if (joueurEnCours.Id_Club == 0)
                lbClub.SelectedIndex = -1;
            else
            {
                // The club is found by id; an id missing from the list leaves the previously
                // selected club in place.
                for(int i=0;i<lbClub.Items.Count;i++)
                {
                    RondeSuisse.Club c = (RondeSuisse.Club)lbClub.Items[i];
                    if (c.Id_Club == joueurEnCours.Id_Club)
                    {
                        lbClub.SelectedIndex = i;
                        break;
                    }
                }
            }

            // On recherche la catégorie dans la liste
            AffichageListBoxEnCours(lbCategorie, joueurEnCours.Categorie);
            AffichageListBoxEnCours(lbClassSimple, joueurEnCours.Class_Simple);
            AffichageListBoxEnCours(lbClassDouble, joueurEnCours.Class_Double);
            AffichageListBoxEnCours(lbClassMixte, joueurEnCours.Class_Mixte);
            // SelectedIndex throws unless Tarif is -1 or a valid index, so the fee labels added in
            // Load must already be in the combo.
            this.cmbTarif.SelectedIndex = joueurEnCours.Tarif;

            this.tbPrenom.Focus();
        }


        
        /// <summary>
        /// Validates the card and writes it into joueurEnCours. It returns false and leaves the
        /// player unchanged when a required field is empty or unselected.
        /// </summary>
        protected override bool OnEnregistrement()
        {
            if (joueurEnCours == null)
                return true;

            // Names are checked after trimming, so text made only of spaces is rejected, but the
            // untrimmed text is what gets stored.
            if(this.tbNom.Text.Trim().Length==0 || this.tbPrenom.Text.Trim().Length==0
                    || lbCategorie.SelectedItems.Count==0 || lbClassDouble.SelectedItems.Count==0
                    || lbClassMixte.SelectedItems.Count==0 || lbClassSimple.SelectedItems.Count==0
                    || lbClub.SelectedItems.Count == 0)
            {
                Globale.Alerte("Informations incomplètes sur le club à modifier ! Champs obligatoires : Nom, prénom, catégorie, classements et club.");
                return false;
            }





            joueurEnCours.Nom = tbNom.Text;
            joueurEnCours.Prenom = tbPrenom.Text;
            joueurEnCours.Num_Licence = tbNumLicence.Text;
            // Masculin unchecked is stored as not male, since exactly one of the two radio buttons
            // is expected to be set.
            joueurEnCours.Sexe_Homme = this.rbMasculin.Checked;
            
            if(this.lbClub.SelectedIndex!=-1)
                joueurEnCours.Id_Club = ((RondeSuisse.Club)lbClub.SelectedItem).Id_Club;
            else
                joueurEnCours.Id_Club=0;

            if (this.lbClassSimple.SelectedIndex != -1)
                joueurEnCours.Class_Simple = (string)this.lbClassSimple.SelectedItem;
            else
                joueurEnCours.Class_Simple = "";

            if (this.lbClassDouble.SelectedIndex != -1)
                joueurEnCours.Class_Double = (string)this.lbClassDouble.SelectedItem;
            else
                joueurEnCours.Class_Double = "";

            if (this.lbClassMixte.SelectedIndex != -1)
                joueurEnCours.Class_Mixte = (string)this.lbClassMixte.SelectedItem;
            else
                joueurEnCours.Class_Mixte = "";

            if (this.lbCategorie.SelectedIndex != -1)
                joueurEnCours.Categorie = (string)this.lbCategorie.SelectedItem;
            else
                joueurEnCours.Categorie = "";


            joueurEnCours.Cpp_Simple = Globale.ParseDecimal(this.tbCPPSimple.Text);
            joueurEnCours.Cpp_Double = Globale.ParseDecimal(this.tbCPPDouble.Text);
            joueurEnCours.Cpp_Mixte = Globale.ParseDecimal(this.tbCPPMixte.Text);
            joueurEnCours.Observation = this.rtbObservation.Text;
            // The fee is stored from the combo index, which is -1 when nothing is selected, before
            // the list update below reloads the form from the player.
            joueurEnCours.Tarif = this.cmbTarif.SelectedIndex;


            // Mise à jour affichage Liste
            if (EtatEnCours == EtatFiche.Creation)
            {
                // In creation state the new player joins the tournament and gets a row at the end
                // of the list, which is then selected; otherwise only the selected row's text is
                // refreshed.
                Globale.TournoisEnCours.Joueurs_Tournoi.Add(joueurEnCours);

                // On le rajoute à la liste
                ListViewItem lvi = new ListViewItem(joueurEnCours.Prenom + " " + joueurEnCours.Nom);
                lvi.Tag = joueurEnCours; // pour retrouver l'élément associé à la ligne sans rechercher

                lvFiche.Items.Add(lvi);
                lvi.Selected = true;
            }
            else
                lvFiche.SelectedItems[0].Text = joueurEnCours.Prenom + " " + joueurEnCours.Nom;

            return true;
        }






        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call; the base class then
            // releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNom = new Label_alvoto();
            this.tbNom = new TextBox_alvoto();
            this.lblPrenom = new Label_alvoto();
            this.tbPrenom = new TextBox_alvoto();
            this.lblNumLicence = new Label_alvoto();
            this.tbNumLicence = new TextBox_alvoto();
            this.rbMasculin = new RadioButton_alvoto();
            this.rbFeminin = new RadioButton_alvoto();
            this.lbCategorie = new ListBox_alvoto();
            this.lblCategorie = new Label_alvoto();
            this.lblClassSimple = new Label_alvoto();
            this.lbClassSimple = new ListBox_alvoto();
            this.lblClassDouble = new Label_alvoto();
            this.lbClassDouble = new ListBox_alvoto();
            this.lblClassMixte = new Label_alvoto();
            this.lbClassMixte = new ListBox_alvoto();
            this.tbCPPSimple = new TextBox_alvoto();
            this.tbCPPDouble = new TextBox_alvoto();
            this.tbCPPMixte = new TextBox_alvoto();
            this.lblCPP = new Label_alvoto();
            this.lblObservation = new Label_alvoto();
            this.rtbObservation = new RichTextBox_alvoto();
            this.lblClub = new Label_alvoto();
            this.lbClub = new ListBox_alvoto();
            this.cmbTarif = new ComboBox_alvoto();
            this.lblTarif = new Label_alvoto();
            this.btnImporterClassement = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnImporterClassement);
            this.splitContainer1.Panel2.Controls.Add(this.lblTarif);
            this.splitContainer1.Panel2.Controls.Add(this.cmbTarif);
            this.splitContainer1.Panel2.Controls.Add(this.lbClub);
            this.splitContainer1.Panel2.Controls.Add(this.lblClub);
            this.splitContainer1.Panel2.Controls.Add(this.rtbObservation);
            this.splitContainer1.Panel2.Controls.Add(this.lblObservation);
            this.splitContainer1.Panel2.Controls.Add(this.lblCPP);
            this.splitContainer1.Panel2.Controls.Add(this.tbCPPMixte);
            this.splitContainer1.Panel2.Controls.Add(this.tbCPPDouble);
            this.splitContainer1.Panel2.Controls.Add(this.tbCPPSimple);
            this.splitContainer1.Panel2.Controls.Add(this.lblClassMixte);
            this.splitContainer1.Panel2.Controls.Add(this.lbClassMixte);
            this.splitContainer1.Panel2.Controls.Add(this.lblClassDouble);
            this.splitContainer1.Panel2.Controls.Add(this.lbClassDouble);
            this.splitContainer1.Panel2.Controls.Add(this.lblClassSimple);
            this.splitContainer1.Panel2.Controls.Add(this.lbClassSimple);
            this.splitContainer1.Panel2.Controls.Add(this.lblCategorie);
            this.splitContainer1.Panel2.Controls.Add(this.lbCategorie);
            this.splitContainer1.Panel2.Controls.Add(this.rbFeminin);
            this.splitContainer1.Panel2.Controls.Add(this.rbMasculin);
            this.splitContainer1.Panel2.Controls.Add(this.lblNumLicence);
            this.splitContainer1.Panel2.Controls.Add(this.tbNumLicence);
            this.splitContainer1.Panel2.Controls.Add(this.lblPrenom);
            this.splitContainer1.Panel2.Controls.Add(this.tbPrenom);
            this.splitContainer1.Panel2.Controls.Add(this.lblNom);
            this.splitContainer1.Panel2.Controls.Add(this.tbNom);
            this.splitContainer1.Size = new System.Drawing.Size(944, 564);
            this.splitContainer1.SplitterDistance = 219;
            // 
            // lvFiche
            // 
            this.lvFiche.Size = new System.Drawing.Size(219, 543);
            // 
            // lblNom
            // 
            this.lblNom.Location = new System.Drawing.Point(285, 23);
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new System.Drawing.Size(278, 13);
            this.lblNom.TabIndex = 2;
            this.lblNom.Text = "Nom";
            this.lblNom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbNom
            // 
            this.tbNom.Location = new System.Drawing.Point(288, 39);
            this.tbNom.Name = "tbNom";
            this.tbNom.Obligatoire = false;
            this.tbNom.Size = new System.Drawing.Size(275, 20);
            this.tbNom.TabIndex = 3;
            // 
            // lblPrenom
            // 
            this.lblPrenom.Location = new System.Drawing.Point(7, 23);
            this.lblPrenom.Name = "lblPrenom";
            this.lblPrenom.Size = new System.Drawing.Size(278, 13);
            this.lblPrenom.TabIndex = 0;
            this.lblPrenom.Text = "Prénom";
            this.lblPrenom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPrenom
            // 
            this.tbPrenom.Location = new System.Drawing.Point(10, 39);
            this.tbPrenom.Name = "tbPrenom";
            this.tbPrenom.Obligatoire = false;
            this.tbPrenom.Size = new System.Drawing.Size(275, 20);
            this.tbPrenom.TabIndex = 1;
            // 
            // lblNumLicence
            // 
            this.lblNumLicence.Location = new System.Drawing.Point(569, 23);
            this.lblNumLicence.Name = "lblNumLicence";
            this.lblNumLicence.Size = new System.Drawing.Size(143, 13);
            this.lblNumLicence.TabIndex = 4;
            this.lblNumLicence.Text = "N° Licence";
            this.lblNumLicence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbNumLicence
            // 
            this.tbNumLicence.Location = new System.Drawing.Point(572, 39);
            this.tbNumLicence.Name = "tbNumLicence";
            this.tbNumLicence.Obligatoire = false;
            this.tbNumLicence.Size = new System.Drawing.Size(105, 20);
            this.tbNumLicence.TabIndex = 5;
            // 
            // rbMasculin
            // 
            this.rbMasculin.AutoSize = true;
            this.rbMasculin.Location = new System.Drawing.Point(13, 66);
            this.rbMasculin.Name = "rbMasculin";
            this.rbMasculin.Size = new System.Drawing.Size(67, 17);
            this.rbMasculin.TabIndex = 6;
            this.rbMasculin.TabStop = true;
            this.rbMasculin.Text = "Masculin";
            this.rbMasculin.UseVisualStyleBackColor = true;
            // 
            // rbFeminin
            // 
            this.rbFeminin.AutoSize = true;
            this.rbFeminin.Location = new System.Drawing.Point(215, 66);
            this.rbFeminin.Name = "rbFeminin";
            this.rbFeminin.Size = new System.Drawing.Size(61, 17);
            this.rbFeminin.TabIndex = 7;
            this.rbFeminin.TabStop = true;
            this.rbFeminin.Text = "Féminin";
            this.rbFeminin.UseVisualStyleBackColor = true;
            // 
            // lbCategorie
            // 
            this.lbCategorie.FormattingEnabled = true;
            this.lbCategorie.Location = new System.Drawing.Point(13, 109);
            this.lbCategorie.Name = "lbCategorie";
            this.lbCategorie.Size = new System.Drawing.Size(133, 316);
            this.lbCategorie.TabIndex = 9;
            // 
            // lblCategorie
            // 
            this.lblCategorie.Location = new System.Drawing.Point(10, 93);
            this.lblCategorie.Name = "lblCategorie";
            this.lblCategorie.Size = new System.Drawing.Size(136, 13);
            this.lblCategorie.TabIndex = 8;
            this.lblCategorie.Text = "Catégorie";
            this.lblCategorie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClassSimple
            // 
            this.lblClassSimple.Location = new System.Drawing.Point(149, 93);
            this.lblClassSimple.Name = "lblClassSimple";
            this.lblClassSimple.Size = new System.Drawing.Size(136, 13);
            this.lblClassSimple.TabIndex = 10;
            this.lblClassSimple.Text = "Class. Simple";
            this.lblClassSimple.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbClassSimple
            // 
            this.lbClassSimple.FormattingEnabled = true;
            this.lbClassSimple.Location = new System.Drawing.Point(152, 109);
            this.lbClassSimple.Name = "lbClassSimple";
            this.lbClassSimple.Size = new System.Drawing.Size(133, 316);
            this.lbClassSimple.TabIndex = 11;
            // 
            // lblClassDouble
            // 
            this.lblClassDouble.Location = new System.Drawing.Point(288, 93);
            this.lblClassDouble.Name = "lblClassDouble";
            this.lblClassDouble.Size = new System.Drawing.Size(136, 13);
            this.lblClassDouble.TabIndex = 12;
            this.lblClassDouble.Text = "Class. Double";
            this.lblClassDouble.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbClassDouble
            // 
            this.lbClassDouble.FormattingEnabled = true;
            this.lbClassDouble.Location = new System.Drawing.Point(291, 109);
            this.lbClassDouble.Name = "lbClassDouble";
            this.lbClassDouble.Size = new System.Drawing.Size(133, 316);
            this.lbClassDouble.TabIndex = 13;
            // 
            // lblClassMixte
            // 
            this.lblClassMixte.Location = new System.Drawing.Point(427, 93);
            this.lblClassMixte.Name = "lblClassMixte";
            this.lblClassMixte.Size = new System.Drawing.Size(136, 13);
            this.lblClassMixte.TabIndex = 14;
            this.lblClassMixte.Text = "Class. Mixte";
            this.lblClassMixte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbClassMixte
            // 
            this.lbClassMixte.FormattingEnabled = true;
            this.lbClassMixte.Location = new System.Drawing.Point(430, 109);
            this.lbClassMixte.Name = "lbClassMixte";
            this.lbClassMixte.Size = new System.Drawing.Size(133, 316);
            this.lbClassMixte.TabIndex = 15;
            // 
            // tbCPPSimple
            // 
            this.tbCPPSimple.Location = new System.Drawing.Point(152, 431);
            this.tbCPPSimple.Name = "tbCPPSimple";
            this.tbCPPSimple.Obligatoire = false;
            this.tbCPPSimple.Size = new System.Drawing.Size(133, 20);
            this.tbCPPSimple.TabIndex = 19;
            // 
            // tbCPPDouble
            // 
            this.tbCPPDouble.Location = new System.Drawing.Point(291, 431);
            this.tbCPPDouble.Name = "tbCPPDouble";
            this.tbCPPDouble.Obligatoire = false;
            this.tbCPPDouble.Size = new System.Drawing.Size(133, 20);
            this.tbCPPDouble.TabIndex = 20;
            // 
            // tbCPPMixte
            // 
            this.tbCPPMixte.Location = new System.Drawing.Point(430, 431);
            this.tbCPPMixte.Name = "tbCPPMixte";
            this.tbCPPMixte.Obligatoire = false;
            this.tbCPPMixte.Size = new System.Drawing.Size(133, 20);
            this.tbCPPMixte.TabIndex = 21;
            // 
            // lblCPP
            // 
            this.lblCPP.Location = new System.Drawing.Point(99, 434);
            this.lblCPP.Name = "lblCPP";
            this.lblCPP.Size = new System.Drawing.Size(47, 13);
            this.lblCPP.TabIndex = 18;
            this.lblCPP.Text = "CPP";
            this.lblCPP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblObservation
            // 
            this.lblObservation.AutoSize = true;
            this.lblObservation.Location = new System.Drawing.Point(10, 453);
            this.lblObservation.Name = "lblObservation";
            this.lblObservation.Size = new System.Drawing.Size(64, 13);
            this.lblObservation.TabIndex = 22;
            this.lblObservation.Text = "Observation";
            this.lblObservation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtbObservation
            // 
            this.rtbObservation.Location = new System.Drawing.Point(13, 469);
            this.rtbObservation.Name = "rtbObservation";
            this.rtbObservation.Size = new System.Drawing.Size(692, 84);
            this.rtbObservation.TabIndex = 23;
            this.rtbObservation.Text = "";
            // 
            // lblClub
            // 
            this.lblClub.Location = new System.Drawing.Point(569, 93);
            this.lblClub.Name = "lblClub";
            this.lblClub.Size = new System.Drawing.Size(136, 13);
            this.lblClub.TabIndex = 16;
            this.lblClub.Text = "Club";
            this.lblClub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbClub
            // 
            this.lbClub.FormattingEnabled = true;
            this.lbClub.Location = new System.Drawing.Point(572, 109);
            this.lbClub.Name = "lbClub";
            this.lbClub.Size = new System.Drawing.Size(133, 316);
            this.lbClub.TabIndex = 17;
            // 
            // cmbTarif
            // 
            this.cmbTarif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTarif.FormattingEnabled = true;
            this.cmbTarif.Location = new System.Drawing.Point(572, 62);
            this.cmbTarif.Name = "cmbTarif";
            this.cmbTarif.Size = new System.Drawing.Size(140, 21);
            this.cmbTarif.TabIndex = 24;
            // 
            // lblTarif
            // 
            this.lblTarif.Location = new System.Drawing.Point(518, 70);
            this.lblTarif.Name = "lblTarif";
            this.lblTarif.Size = new System.Drawing.Size(45, 13);
            this.lblTarif.TabIndex = 25;
            this.lblTarif.Text = "Tarif";
            this.lblTarif.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnImporterClassement
            // 
            this.btnImporterClassement.Location = new System.Drawing.Point(683, 39);
            this.btnImporterClassement.Name = "btnImporterClassement";
            this.btnImporterClassement.Size = new System.Drawing.Size(29, 23);
            this.btnImporterClassement.TabIndex = 26;
            this.btnImporterClassement.Text = ">>";
            this.btnImporterClassement.UseVisualStyleBackColor = true;
            // 
            // Joueur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 612);
            this.Name = "Joueur";
            this.Text = "Joueur";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
