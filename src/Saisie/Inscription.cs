/*
 * Edits one player's singles, doubles and mixed registrations, partners and observations. The
 * constructor lists the players of Globale.TournoisEnCours sorted by first then last name, keeping
 * each Joueur in its row's Tag, and fills the three category combos. OnChargementFiche makes a
 * row's player joueurEnCours, and AfficheEncours copies it into the controls, rebuilds the partner
 * candidates and locks a discipline's group box when the player is in a team that cannot be
 * removed. OnEnregistrement writes the controls back, rebuilds the singles team, links partners on
 * both sides, refreshes the selected row and may autosave.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Saisie
{
    /// <summary>
    /// Inherits lvFiche, splitContainer1 and the loading, state and saving hooks used here from
    /// Formulaires.ListeBinding.
    /// </summary>
    public class Inscription : Formulaires.ListeBinding
    {
        public Inscription()
        {
            InitializeComponent();

            // alimentation de l'entête du listview
            lvFiche.Columns.Add("Joueurs", 200);
            // Column order fixes the sub-item indices 1, 2 and 3 that OnEnregistrement rewrites
            // for Simple, Double and Mixte after a save.
            lvFiche.Columns.Add("Simple", 100);
            lvFiche.Columns.Add("Double", 100);
            lvFiche.Columns.Add("Mixte", 100);

            // alimentation des listviews
            foreach (RondeSuisse.Joueur j in Globale.TournoisEnCours.Joueurs_Tournoi.OrderBy(s => s.Prenom).ThenBy(s => s.Nom))
            {
                ListViewItem lvi = new ListViewItem(j.Prenom + " " + j.Nom);
                lvi.SubItems.Add(j.Insr_Simple);
                lvi.SubItems.Add(j.Insr_Double);
                lvi.SubItems.Add(j.Insr_Mixte);
                // Keeping the Joueur itself in Tag lets OnChargementFiche cast it back directly
                // instead of searching by name.
                lvi.Tag = j;

                lvFiche.Items.Add(lvi);
            }

            // permet de déclencher l'événement SelectedItems
            if (Globale.TournoisEnCours.Joueurs_Tournoi.Count > 0)
                lvFiche.Items[0].Selected = true;

            CreationInvisible();
            SuppressionInvisible();

            cbSimple.CheckedChanged += cbSimple_CheckedChanged;
            cbDouble.CheckedChanged += cbDouble_CheckedChanged;
            cbMixte.CheckedChanged += cbMixte_CheckedChanged;

            // alimentation des catégories
            foreach (CategorieCompositionEquipe Cat in Globale.TournoisEnCours.Categories.OrderBy(s => s.Libelle))
            {
                // The same category objects go into all three combos; lookups and saves compare
                // their ToString() text, so that text is what ends up in the Insr_ fields.
                cmbCategorieS.Items.Add(Cat);
                cmbCategorieD.Items.Add(Cat);
                cmbCategorieDM.Items.Add(Cat);
            }
        }

        /// <summary>
        /// Each checkbox only enables or disables the controls that matter when registered;
        /// selections inside them are kept as they are.
        /// </summary>
        void cbMixte_CheckedChanged(object sender, EventArgs e)
        {
            pMixte.Enabled = cbMixte.Checked;
        }

        void cbDouble_CheckedChanged(object sender, EventArgs e)
        {
            pDouble.Enabled = cbDouble.Checked;
        }

        void cbSimple_CheckedChanged(object sender, EventArgs e)
        {
            cmbCategorieS.Enabled = cbSimple.Checked;
        }

        /// <summary>
        /// Casts the row's Tag back to its Joueur, shows it, then switches the base form to its
        /// display state.
        /// </summary>
        protected override void OnChargementFiche(ListViewItem lvi)
        {
            joueurEnCours = (RondeSuisse.Joueur)lvi.Tag;
            AfficheEncours();
            ModificationEtat(Formulaires.ListeBinding.EtatFiche.Affichage);
        }

        /// <summary>
        /// Player currently shown; while null, OnEnregistrement saves nothing and returns true.
        /// </summary>
        RondeSuisse.Joueur joueurEnCours = null;

        // retourne un index sur un objet Combobox à partir d'un libellé
        private int GetIndexCategorie(ComboBox_alvoto cb, string stLibelle)
        {
            for (int i = 0; i < cb.Items.Count; i++)
                if (cb.Items[i].ToString().Equals(stLibelle))
                    return i;
            // -1 when no item's text matches the stored category; assigning -1 to SelectedIndex
            // leaves the combo with nothing selected, and GetValeurTableau then falls back to the
            // first item.
            return -1;
        }

        /// <summary>
        /// Expects joueurEnCours to be set; it reads the shared tournament lists each time, so
        /// partner candidates and locks reflect saves made for other players.
        /// </summary>
        private void AfficheEncours()
        {
            tbClassSimple.Text = joueurEnCours.Class_Simple.ToString();
            tbClassDouble.Text = joueurEnCours.Class_Double.ToString();
            tbClassMixte.Text = joueurEnCours.Class_Mixte.ToString();

            // A null or empty Insr_ string means not registered; the combo still points at the
            // first category so ticking the box later already has a value.
            if (joueurEnCours.Insr_Simple == null || joueurEnCours.Insr_Simple.Length == 0)
            {
                cbSimple.Checked = false;
                // The combo can be empty when the tournament has no categories, and setting index
                // 0 on an empty combo throws.
                if(cmbCategorieS.Items.Count > 0)
                    cmbCategorieS.SelectedIndex = 0;
            }
            else
            {
                cbSimple.Checked = joueurEnCours.Insr_Simple.Length > 0;
                cmbCategorieS.SelectedIndex = GetIndexCategorie(cmbCategorieS, joueurEnCours.Insr_Simple);
            }

            if (joueurEnCours.Insr_Double == null || joueurEnCours.Insr_Double.Length == 0)
            {
                cbDouble.Checked = false;
                if (cmbCategorieD.Items.Count > 0)
                    cmbCategorieD.SelectedIndex = 0;
            }
            else
            {
                cbDouble.Checked = joueurEnCours.Insr_Double.Length > 0;
                cmbCategorieD.SelectedIndex = GetIndexCategorie(cmbCategorieD, joueurEnCours.Insr_Double);
            }

            if (joueurEnCours.Insr_Mixte == null || joueurEnCours.Insr_Mixte.Length == 0)
            {
                cbMixte.Checked = false;
                if (cmbCategorieDM.Items.Count > 0)
                    cmbCategorieDM.SelectedIndex = 0;
            }
            else
            {
                cbMixte.Checked = joueurEnCours.Insr_Mixte.Length > 0;
                cmbCategorieDM.SelectedIndex = GetIndexCategorie(cmbCategorieDM, joueurEnCours.Insr_Mixte);
            }

            // Sets the same states the CheckedChanged handlers would, so the display does not
            // depend on whether those handlers ran.
            pMixte.Enabled = cbMixte.Checked;
            pDouble.Enabled = cbDouble.Checked;
            cmbCategorieS.Enabled = cbSimple.Checked;

            // remplissage des listbox des partenaires
            # region remplissage listboxes
            lbDouble.Items.Clear();
            // Doubles candidates are the other players of the same sex that isDejaUnPartenaire
            // does not exclude for this player; rebuilding the list from scratch also clears any
            // previous selection.
            foreach (RondeSuisse.Joueur j in Globale.TournoisEnCours.Joueurs_Tournoi.OrderBy(s => s.Prenom).ThenBy(s => s.Nom))
                if (j.Id_Joueur != joueurEnCours.Id_Joueur
                    && (j.Sexe_Homme == joueurEnCours.Sexe_Homme) // même genre
                    && !j.isDejaUnPartenaire(Data_Tournoi.Type_Inscription.Double, joueurEnCours))
                    lbDouble.Items.Add(j);

            lbMixte.Items.Clear();
            // Mixed candidates use the same test with the opposite sex.
            foreach (RondeSuisse.Joueur j in Globale.TournoisEnCours.Joueurs_Tournoi.OrderBy(s => s.Prenom).ThenBy(s => s.Nom))
                if (j.Id_Joueur != joueurEnCours.Id_Joueur
                    && (j.Sexe_Homme != joueurEnCours.Sexe_Homme) // genre différent
                    && !j.isDejaUnPartenaire(Data_Tournoi.Type_Inscription.Mixte, joueurEnCours))
                    lbMixte.Items.Add(j);
            #endregion

            #region sélection
            // 0 means no partner; otherwise the entry with that Id is selected, and if the partner
            // was filtered out of the list nothing is selected.
            if (joueurEnCours.Partenaire_Double == 0)
                lbDouble.SelectedIndex = -1;
            else
                for (int i = 0; i < lbDouble.Items.Count; i++)
                {
                    RondeSuisse.Joueur j = (RondeSuisse.Joueur)lbDouble.Items[i];
                    if (j.Id_Joueur == joueurEnCours.Partenaire_Double)
                    {
                        lbDouble.SelectedIndex = i;
                        break;
                    }
                }

            if (joueurEnCours.Partenaire_Mixte == 0)
                lbMixte.SelectedIndex = -1;
            else
                for (int i = 0; i < lbMixte.Items.Count; i++)
                {
                    RondeSuisse.Joueur j = (RondeSuisse.Joueur)lbMixte.Items[i];
                    if (j.Id_Joueur == joueurEnCours.Partenaire_Mixte)
                    {
                        lbMixte.SelectedIndex = i;
                        break;
                    }
                }
            #endregion
            // zone observation
            rtbObservation.Text = joueurEnCours.Observation;

            // gestion Enabled
            gbSimple.Enabled = true;
            gbDouble.Enabled = true;
            gbMixte.Enabled = true;

            #region gestion des équipes dans des tableaux
            // Boxes were re-enabled above so a previous player's lock does not carry over; a box
            // is locked if the player is either member of any team, in a table of the same kind
            // and category, whose isSupprimable is false.
            if (!string.IsNullOrEmpty(joueurEnCours.Insr_Simple))
            {
                foreach (Tableau t in Globale.TournoisEnCours.Tableaux.Where(s => s.isSimple()))
                {
                    // Tables are matched to the registration by comparing their Categorie with the
                    // stored category text.
                    if (t.Categorie != joueurEnCours.Insr_Simple)
                        continue;

                    foreach (Equipe Eq in Globale.TournoisEnCours.Equipes_Tournoi.Where(s => s.Id_Tableau == t.Id_Tableau))
                    {
                        if (Eq.Id_Joueur1 == joueurEnCours.Id_Joueur ||
                            Eq.Id_Joueur2 == joueurEnCours.Id_Joueur)
                        {
                            if(!Eq.isSupprimable())
                                gbSimple.Enabled = false;
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(joueurEnCours.Insr_Double))
            {
                foreach (Tableau t in Globale.TournoisEnCours.Tableaux.Where(s => s.isDouble()))
                {
                    if (t.Categorie != joueurEnCours.Insr_Double)
                        continue;

                    foreach (Equipe Eq in Globale.TournoisEnCours.Equipes_Tournoi.Where(s => s.Id_Tableau == t.Id_Tableau))
                    {
                        if (Eq.Id_Joueur1 == joueurEnCours.Id_Joueur ||
                            Eq.Id_Joueur2 == joueurEnCours.Id_Joueur)
                        {
                            if (!Eq.isSupprimable())
                                gbDouble.Enabled = false;
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(joueurEnCours.Insr_Mixte))
            {
                foreach (Tableau t in Globale.TournoisEnCours.Tableaux.Where(s => s.isMixte()))
                {
                    if (t.Categorie != joueurEnCours.Insr_Mixte)
                        continue;

                    foreach (Equipe Eq in Globale.TournoisEnCours.Equipes_Tournoi.Where(s => s.Id_Tableau == t.Id_Tableau))
                    {
                        if (Eq.Id_Joueur1 == joueurEnCours.Id_Joueur ||
                            Eq.Id_Joueur2 == joueurEnCours.Id_Joueur)
                        {
                            if (!Eq.isSupprimable())
                                gbMixte.Enabled = false;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Gives the category text to store: empty when not registered, the first item when nothing
        /// is selected, else the selected item; e.g. ticked, no selection, items A and B gives "A",
        /// and ticked with an empty combo gives "".
        /// </summary>
        string GetValeurTableau(bool bInscrit, ComboBox_alvoto cb)
        {
            if (!bInscrit)
                return "";
            if (cb.SelectedIndex < 0)
                return cb.Items.Count > 0 ? cb.Items[0].ToString() : "";
            return cb.Items[cb.SelectedIndex].ToString();
        }

        /// <summary>
        /// Writes the controls back into joueurEnCours and the shared tournament data; the category
        /// fields are set first because the team and row updates below read them.
        /// </summary>
        protected override bool OnEnregistrement()
        {
            if (joueurEnCours == null)
                return true;

            #region 
            joueurEnCours.Insr_Simple = GetValeurTableau(cbSimple.Checked, cmbCategorieS);
            joueurEnCours.Insr_Double = GetValeurTableau(cbDouble.Checked, cmbCategorieD);
            joueurEnCours.Insr_Mixte = GetValeurTableau(cbMixte.Checked, cmbCategorieDM);
            #endregion

            #region Inscription en Simple
            // Called on every save before the lookup, whether or not singles is still ticked.
            Globale.TournoisEnCours.Suppression_Equipe_Joueur_Simple(joueurEnCours.Id_Joueur);
            if (cbSimple.Checked && joueurEnCours.Insr_Simple.Length != 0)
            {
                // A singles team is identified by the player's Id with 0 as second member, and a
                // new one is created only when the lookup finds none.
                Equipe eq = Globale.TournoisEnCours.Recherche_Equipe(joueurEnCours.Id_Joueur, 0);
                if (eq == null)
                {
                    eq = new Equipe(joueurEnCours.Id_Joueur, 0);
                    // The table is found or created from a composition type chosen by sex, SH when
                    // Sexe_Homme is true and SD otherwise, and the category object matching
                    // Insr_Simple.
                    eq.Id_Tableau = Globale.TournoisEnCours.Recherche_Creation_Tableau(new TypeCompositionEquipe(joueurEnCours.Sexe_Homme ? "SH" : "SD")
                        , Globale.TournoisEnCours.GetCategorieCompositionEquipe(joueurEnCours.Insr_Simple)).Id_Tableau;
                    // The team gets its table and its number from NumeroEquipeSuivant before it is
                    // added to the tournament's team list.
                    eq.Id_Equipe = Globale.TournoisEnCours.NumeroEquipeSuivant();
                    Globale.TournoisEnCours.Equipes_Tournoi.Add(eq);
                }
            }
            #endregion

            #region Inscription en Double
            RondeSuisse.Joueur joueur;
            // The former partner lets go of this player first, so a changed or removed partner
            // becomes free again.
            joueur = Globale.TournoisEnCours.Recherche_Joueur(joueurEnCours.Partenaire_Double);
            if (joueur != null && joueur.Partenaire_Double == joueurEnCours.Id_Joueur)
                joueur.Partenaire_Double = 0;
            // A selected entry links both players to each other; no selection stores 0, which
            // AfficheEncours reads as no doubles partner.
            if (lbDouble.SelectedIndex != -1)
            {
                joueurEnCours.Partenaire_Double = ((RondeSuisse.Joueur)lbDouble.SelectedItem).Id_Joueur;
                joueur = Globale.TournoisEnCours.Recherche_Joueur(joueurEnCours.Partenaire_Double);
                if (joueur != null)
                    joueur.Partenaire_Double = joueurEnCours.Id_Joueur;
            }
            else
                joueurEnCours.Partenaire_Double = 0;
            #endregion

            #region Inscription en Mixte
            // Same unlink-then-link order as doubles, applied to the Partenaire_Mixte fields: the
            // old partner is freed only if it still points back at this player.
            joueur = Globale.TournoisEnCours.Recherche_Joueur(joueurEnCours.Partenaire_Mixte);
            if (joueur != null && joueur.Partenaire_Mixte == joueurEnCours.Id_Joueur)
                joueur.Partenaire_Mixte = 0;
            if (lbMixte.SelectedIndex != -1)
            {
                joueurEnCours.Partenaire_Mixte = ((RondeSuisse.Joueur)lbMixte.SelectedItem).Id_Joueur;
                joueur = Globale.TournoisEnCours.Recherche_Joueur(joueurEnCours.Partenaire_Mixte);
                if (joueur != null)
                    joueur.Partenaire_Mixte = joueurEnCours.Id_Joueur;
            }
            else
                joueurEnCours.Partenaire_Mixte = 0;
            #endregion

            // Observation
            joueurEnCours.Observation = rtbObservation.Text;

            // sur la fiche à gauche
            lvFiche.SelectedItems[0].Text = joueurEnCours.Prenom + " " + joueurEnCours.Nom;
            // Rewrites the selected row, which must exist, using the column order set in the
            // constructor so the list shows the saved categories.
            lvFiche.SelectedItems[0].SubItems[1].Text = joueurEnCours.Insr_Simple;
            lvFiche.SelectedItems[0].SubItems[2].Text = joueurEnCours.Insr_Double;
            lvFiche.SelectedItems[0].SubItems[3].Text = joueurEnCours.Insr_Mixte;
            
            // sauvegarde automatique
            if (Globale.TournoisEnCours.Enreg_Auto)
                Data_Tournoi.Sauvegarde(false);

            return true;
        }

        /// <summary>
        /// cmbCategorieS, cmbCategorieD and cmbCategorieDM sit in the Simple, Double and Mixte
        /// group boxes; pDouble and pMixte hold the partner list boxes that the checkboxes enable.
        /// </summary>
        private Label_alvoto lblObservation;
        private CheckBox_alvoto cbSimple;
        private RichTextBox_alvoto rtbObservation;
        private GroupBox gbSimple;
        private GroupBox gbMixte;
        private Label_alvoto lblPartMixte;
        private ListBox_alvoto lbMixte;
        private CheckBox_alvoto cbMixte;
        private GroupBox gbDouble;
        private Label_alvoto lblPartDouble;
        private ListBox_alvoto lbDouble;
        private CheckBox_alvoto cbDouble;
        private Panel pDouble;
        private Panel pMixte;
        private TextBox_alvoto tbClassSimple;
        private TextBox_alvoto tbClassMixte;
        private TextBox_alvoto tbClassDouble;
        private ComboBox_alvoto cmbCategorieS;
        private ComboBox_alvoto cmbCategorieD;
        private ComboBox_alvoto cmbCategorieDM;

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base form
        /// release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne pas utiliser un éditeur de code pour modifier
        /// le contenu de cette méthode.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblObservation = new RondeSuisse.Label_alvoto();
            this.cbSimple = new RondeSuisse.CheckBox_alvoto();
            this.rtbObservation = new RondeSuisse.RichTextBox_alvoto();
            this.gbSimple = new System.Windows.Forms.GroupBox();
            this.cmbCategorieS = new RondeSuisse.ComboBox_alvoto();
            this.tbClassSimple = new RondeSuisse.TextBox_alvoto();
            this.gbDouble = new System.Windows.Forms.GroupBox();
            this.cmbCategorieD = new RondeSuisse.ComboBox_alvoto();
            this.tbClassDouble = new RondeSuisse.TextBox_alvoto();
            this.pDouble = new System.Windows.Forms.Panel();
            this.lblPartDouble = new RondeSuisse.Label_alvoto();
            this.lbDouble = new RondeSuisse.ListBox_alvoto();
            this.cbDouble = new RondeSuisse.CheckBox_alvoto();
            this.gbMixte = new System.Windows.Forms.GroupBox();
            this.cmbCategorieDM = new RondeSuisse.ComboBox_alvoto();
            this.tbClassMixte = new RondeSuisse.TextBox_alvoto();
            this.pMixte = new System.Windows.Forms.Panel();
            this.lblPartMixte = new RondeSuisse.Label_alvoto();
            this.lbMixte = new RondeSuisse.ListBox_alvoto();
            this.cbMixte = new RondeSuisse.CheckBox_alvoto();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbSimple.SuspendLayout();
            this.gbDouble.SuspendLayout();
            this.pDouble.SuspendLayout();
            this.gbMixte.SuspendLayout();
            this.pMixte.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbMixte);
            this.splitContainer1.Panel2.Controls.Add(this.gbDouble);
            this.splitContainer1.Panel2.Controls.Add(this.gbSimple);
            this.splitContainer1.Panel2.Controls.Add(this.rtbObservation);
            this.splitContainer1.Panel2.Controls.Add(this.lblObservation);
            this.splitContainer1.Size = new System.Drawing.Size(971, 470);
            this.splitContainer1.SplitterDistance = 294;
            // 
            // lvFiche
            // 
            this.lvFiche.Size = new System.Drawing.Size(294, 449);
            // 
            // lblObservation
            // 
            this.lblObservation.AutoSize = true;
            this.lblObservation.Location = new System.Drawing.Point(4, 385);
            this.lblObservation.Name = "lblObservation";
            this.lblObservation.Size = new System.Drawing.Size(69, 13);
            this.lblObservation.TabIndex = 9;
            this.lblObservation.Text = "Observations";
            this.lblObservation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSimple
            // 
            this.cbSimple.AutoSize = true;
            this.cbSimple.Location = new System.Drawing.Point(16, 20);
            this.cbSimple.Name = "cbSimple";
            this.cbSimple.Size = new System.Drawing.Size(63, 17);
            this.cbSimple.TabIndex = 10;
            this.cbSimple.Text = "Inscrit ?";
            this.cbSimple.UseVisualStyleBackColor = true;
            // 
            // rtbObservation
            // 
            this.rtbObservation.Location = new System.Drawing.Point(6, 401);
            this.rtbObservation.Name = "rtbObservation";
            this.rtbObservation.Size = new System.Drawing.Size(658, 57);
            this.rtbObservation.TabIndex = 23;
            this.rtbObservation.Text = "";
            // 
            // gbSimple
            // 
            this.gbSimple.Controls.Add(this.cmbCategorieS);
            this.gbSimple.Controls.Add(this.tbClassSimple);
            this.gbSimple.Controls.Add(this.cbSimple);
            this.gbSimple.Location = new System.Drawing.Point(6, 6);
            this.gbSimple.Name = "gbSimple";
            this.gbSimple.Size = new System.Drawing.Size(658, 42);
            this.gbSimple.TabIndex = 24;
            this.gbSimple.TabStop = false;
            this.gbSimple.Text = "Simple";
            // 
            // cmbCategorieS
            // 
            this.cmbCategorieS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategorieS.FormattingEnabled = true;
            this.cmbCategorieS.Location = new System.Drawing.Point(242, 14);
            this.cmbCategorieS.Name = "cmbCategorieS";
            this.cmbCategorieS.Size = new System.Drawing.Size(310, 21);
            this.cmbCategorieS.TabIndex = 25;
            // 
            // tbClassSimple
            // 
            this.tbClassSimple.BackColor = System.Drawing.SystemColors.HotTrack;
            this.tbClassSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbClassSimple.ForeColor = System.Drawing.SystemColors.Info;
            this.tbClassSimple.Location = new System.Drawing.Point(119, 15);
            this.tbClassSimple.Name = "tbClassSimple";
            this.tbClassSimple.Obligatoire = false;
            this.tbClassSimple.ReadOnly = true;
            this.tbClassSimple.Size = new System.Drawing.Size(100, 20);
            this.tbClassSimple.TabIndex = 24;
            this.tbClassSimple.Text = "D9";
            this.tbClassSimple.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gbDouble
            // 
            this.gbDouble.Controls.Add(this.cmbCategorieD);
            this.gbDouble.Controls.Add(this.tbClassDouble);
            this.gbDouble.Controls.Add(this.pDouble);
            this.gbDouble.Controls.Add(this.cbDouble);
            this.gbDouble.Location = new System.Drawing.Point(6, 54);
            this.gbDouble.Name = "gbDouble";
            this.gbDouble.Size = new System.Drawing.Size(324, 328);
            this.gbDouble.TabIndex = 25;
            this.gbDouble.TabStop = false;
            this.gbDouble.Text = "Double";
            // 
            // cmbCategorieD
            // 
            this.cmbCategorieD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategorieD.FormattingEnabled = true;
            this.cmbCategorieD.Location = new System.Drawing.Point(14, 42);
            this.cmbCategorieD.Name = "cmbCategorieD";
            this.cmbCategorieD.Size = new System.Drawing.Size(310, 21);
            this.cmbCategorieD.TabIndex = 27;
            // 
            // tbClassDouble
            // 
            this.tbClassDouble.BackColor = System.Drawing.SystemColors.HotTrack;
            this.tbClassDouble.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbClassDouble.ForeColor = System.Drawing.SystemColors.Info;
            this.tbClassDouble.Location = new System.Drawing.Point(119, 14);
            this.tbClassDouble.Name = "tbClassDouble";
            this.tbClassDouble.Obligatoire = false;
            this.tbClassDouble.ReadOnly = true;
            this.tbClassDouble.Size = new System.Drawing.Size(100, 20);
            this.tbClassDouble.TabIndex = 26;
            this.tbClassDouble.Text = "D9";
            this.tbClassDouble.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pDouble
            // 
            this.pDouble.Controls.Add(this.lblPartDouble);
            this.pDouble.Controls.Add(this.lbDouble);
            this.pDouble.Location = new System.Drawing.Point(14, 66);
            this.pDouble.Name = "pDouble";
            this.pDouble.Size = new System.Drawing.Size(310, 256);
            this.pDouble.TabIndex = 25;
            // 
            // lblPartDouble
            // 
            this.lblPartDouble.Location = new System.Drawing.Point(8, 4);
            this.lblPartDouble.Name = "lblPartDouble";
            this.lblPartDouble.Size = new System.Drawing.Size(295, 23);
            this.lblPartDouble.TabIndex = 24;
            this.lblPartDouble.Text = "Partenaire proposé";
            this.lblPartDouble.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDouble
            // 
            this.lbDouble.FormattingEnabled = true;
            this.lbDouble.Location = new System.Drawing.Point(11, 33);
            this.lbDouble.Name = "lbDouble";
            this.lbDouble.Size = new System.Drawing.Size(295, 212);
            this.lbDouble.TabIndex = 23;
            // 
            // cbDouble
            // 
            this.cbDouble.AutoSize = true;
            this.cbDouble.Location = new System.Drawing.Point(15, 21);
            this.cbDouble.Name = "cbDouble";
            this.cbDouble.Size = new System.Drawing.Size(63, 17);
            this.cbDouble.TabIndex = 10;
            this.cbDouble.Text = "Inscrit ?";
            this.cbDouble.UseVisualStyleBackColor = true;
            // 
            // gbMixte
            // 
            this.gbMixte.Controls.Add(this.cmbCategorieDM);
            this.gbMixte.Controls.Add(this.tbClassMixte);
            this.gbMixte.Controls.Add(this.pMixte);
            this.gbMixte.Controls.Add(this.cbMixte);
            this.gbMixte.Location = new System.Drawing.Point(336, 54);
            this.gbMixte.Name = "gbMixte";
            this.gbMixte.Size = new System.Drawing.Size(328, 328);
            this.gbMixte.TabIndex = 26;
            this.gbMixte.TabStop = false;
            this.gbMixte.Text = "Mixte";
            // 
            // cmbCategorieDM
            // 
            this.cmbCategorieDM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategorieDM.FormattingEnabled = true;
            this.cmbCategorieDM.Location = new System.Drawing.Point(15, 42);
            this.cmbCategorieDM.Name = "cmbCategorieDM";
            this.cmbCategorieDM.Size = new System.Drawing.Size(310, 21);
            this.cmbCategorieDM.TabIndex = 28;
            // 
            // tbClassMixte
            // 
            this.tbClassMixte.BackColor = System.Drawing.SystemColors.HotTrack;
            this.tbClassMixte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbClassMixte.ForeColor = System.Drawing.SystemColors.Info;
            this.tbClassMixte.Location = new System.Drawing.Point(112, 14);
            this.tbClassMixte.Name = "tbClassMixte";
            this.tbClassMixte.Obligatoire = false;
            this.tbClassMixte.ReadOnly = true;
            this.tbClassMixte.Size = new System.Drawing.Size(100, 20);
            this.tbClassMixte.TabIndex = 27;
            this.tbClassMixte.Text = "D9";
            this.tbClassMixte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pMixte
            // 
            this.pMixte.Controls.Add(this.lblPartMixte);
            this.pMixte.Controls.Add(this.lbMixte);
            this.pMixte.Location = new System.Drawing.Point(14, 66);
            this.pMixte.Name = "pMixte";
            this.pMixte.Size = new System.Drawing.Size(310, 256);
            this.pMixte.TabIndex = 26;
            // 
            // lblPartMixte
            // 
            this.lblPartMixte.Location = new System.Drawing.Point(3, 7);
            this.lblPartMixte.Name = "lblPartMixte";
            this.lblPartMixte.Size = new System.Drawing.Size(304, 23);
            this.lblPartMixte.TabIndex = 24;
            this.lblPartMixte.Text = "Partenaire proposé";
            this.lblPartMixte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMixte
            // 
            this.lbMixte.FormattingEnabled = true;
            this.lbMixte.Location = new System.Drawing.Point(3, 33);
            this.lbMixte.Name = "lbMixte";
            this.lbMixte.Size = new System.Drawing.Size(304, 212);
            this.lbMixte.TabIndex = 23;
            // 
            // cbMixte
            // 
            this.cbMixte.AutoSize = true;
            this.cbMixte.Location = new System.Drawing.Point(15, 21);
            this.cbMixte.Name = "cbMixte";
            this.cbMixte.Size = new System.Drawing.Size(63, 17);
            this.cbMixte.TabIndex = 10;
            this.cbMixte.Text = "Inscrit ?";
            this.cbMixte.UseVisualStyleBackColor = true;
            // 
            // Inscription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 518);
            this.Name = "Inscription";
            this.Text = "Inscription";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.gbSimple.ResumeLayout(false);
            this.gbSimple.PerformLayout();
            this.gbDouble.ResumeLayout(false);
            this.gbDouble.PerformLayout();
            this.pDouble.ResumeLayout(false);
            this.gbMixte.ResumeLayout(false);
            this.gbMixte.PerformLayout();
            this.pMixte.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
