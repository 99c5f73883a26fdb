/*
 * Provides a base form that pairs a record list with a button bar and switches between browsing
 * and editing a record. Derived forms supply the behavior through the virtual hooks
 * OnChargementFiche, OnCreation, OnEnregistrement and OnSuppression, and this class wires the list
 * selection and the four buttons to those hooks. EtatEnCours and ModificationEtat decide whether
 * the list is usable and which button pair shows: New and Delete while browsing, Save and Cancel
 * while creating or modifying. On load, a row that is already selected is displayed; otherwise
 * creation starts at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RondeSuisse.Formulaires
{
    /// <summary>
    /// Classe de base d'un formulaire de gestion avec ListView et champs binding avec un BindindSource
    /// </summary>
    public class ListeBinding : Form
    {
        private System.Windows.Forms.Panel pBouton;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.Button btnEnregistrer;
        private System.Windows.Forms.Button btnSupprimer;
        private System.Windows.Forms.Button btnNouveau;
        public System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox rtbInfoListeBinding;
        public System.Windows.Forms.ListView lvFiche;
        private System.Windows.Forms.Label lblListe;

        private System.ComponentModel.IContainer components = null;

        protected bool LoadTermine = false;                     // Le load est-il terminé ?

        /// <summary>
        /// When true, the New button stays hidden in every state.
        /// </summary>
        protected bool isBtnNouveauAlwaysInvisible = false;     // Le bouton créer est toujours invisible
        protected bool isBtnSupprimerAlwaysInvisible = false;   // Le bouton supprimer est toujours invisible

        // Methodes de base

        public ListeBinding()
        {
            InitializeComponent();

            // Autorise une seule selection
            this.lvFiche.MultiSelect = false;

            // Abonnement aux changements de sélection de la liste
            lvFiche.SelectedIndexChanged += new EventHandler(lvFiche_SelectedIndexChanged);

            // Abonnement des boutons
            btnNouveau.Click += new EventHandler(btnNouveau_Click);
            btnSupprimer.Click += new EventHandler(btnSupprimer_Click);
            btnEnregistrer.Click += new EventHandler(btnEnregistrer_Click);
            btnAnnuler.Click += new EventHandler(btnAnnuler_Click);

            // Pour initialiser les affichages
            ModificationEtat(EtatFiche.Affichage);
        }


        /// <summary>
        /// Disables Save and Cancel. ModificationEtat only toggles Visible, so they stay disabled
        /// across later state changes.
        /// </summary>
        public void DesactiveEnregistrement()
        {
            btnEnregistrer.Enabled = false;
            btnAnnuler.Enabled = false;
        }


        // Abonnement au changement de fiche
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            // Passage  de l'état "Affichage" à "Modification"
            if (EtatEnCours == EtatFiche.Affichage) ModificationEtat(EtatFiche.Modification);
        }

        // Code pour le load
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load first, so a row selected by Load handlers is picked up
            // below.
            base.OnLoad(e);

            // Sélection de la première ligne de la liste
            if (lvFiche.SelectedItems.Count > 0)
            {
                this.lblListe.Text = lvFiche.SelectedItems[0].Text;
                OnChargementFiche(lvFiche.SelectedItems[0]);
                ModificationEtat(EtatFiche.Affichage);
            }
            else LanceCreation();
            // Set only at this point, so selection changes raised while loading skip
            // OnChargementFiche; the row selected by then has already been loaded above.
            LoadTermine = true;
        }

        // Si on sélectionne une ligne de la liste
        private void lvFiche_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvFiche.SelectedItems.Count > 0 && LoadTermine)
            {
                this.lblListe.Text = lvFiche.SelectedItems[0].Text;
                OnChargementFiche(lvFiche.SelectedItems[0]);
            }
            // Runs even when no row is selected, which puts the bar back in browse mode.
            ModificationEtat(EtatFiche.Affichage);

        }

        // Gestion des états

        protected EtatFiche EtatEnCours = EtatFiche.Affichage;

        /// <summary>
        /// Affichage browses the list; Creation and Modification are editing states that lock the
        /// list and show Save and Cancel.
        /// </summary>
        public enum EtatFiche
        {
            Affichage,
            Creation,
            Modification
        }

        /// <summary>
        /// The stored state changes only across the browse/edit boundary: from Affichage to an
        /// editing state, or from an editing state back to Affichage. A direct Creation to
        /// Modification call leaves EtatEnCours at Creation, yet the controls are still set from
        /// the argument, and the status box shows the argument's name.
        /// </summary>
        public void ModificationEtat(EtatFiche pEtatFiche)
        {
            // Pour éviter les changements d'état intempestifs
            if (EtatEnCours == EtatFiche.Affichage && pEtatFiche != EtatFiche.Affichage || EtatEnCours != EtatFiche.Affichage && pEtatFiche == EtatFiche.Affichage) EtatEnCours = pEtatFiche;
            // Gestion des affichages

            Boolean visible = pEtatFiche == EtatFiche.Affichage;

            lvFiche.Enabled = visible;
            // The always-invisible flags override the state, so a hidden New or Delete button
            // never reappears while browsing.
            btnNouveau.Visible = isBtnNouveauAlwaysInvisible ? false : visible;
            btnSupprimer.Visible = isBtnSupprimerAlwaysInvisible ? false : visible;
            btnEnregistrer.Visible = !visible;
            btnAnnuler.Visible = !visible;

            rtbInfoListeBinding.Text = pEtatFiche.ToString();
        }

        // Gestion des boutons 

        // Bloquer la modif sur la fiche et donc remettre le binding
        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Reloading the selected row lets OnChargementFiche overwrite the pending edits; with
            // no selection, only the state returns to Affichage.
            if (lvFiche.SelectedItems.Count > 0)
            {
                this.lblListe.Text = lvFiche.SelectedItems[0].Text;
                OnChargementFiche(lvFiche.SelectedItems[0]);

            }
            ModificationEtat(EtatFiche.Affichage);
        }

        // Enregistrement de la fiche
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Maj dynamique de la fiche 

            if (OnEnregistrement())
            {
                // Reached only when OnEnregistrement returned true, so a refused save keeps the
                // editing state. With Enreg_Auto set, the tournament is also saved through
                // Data_Tournoi.
                if (Globale.TournoisEnCours.Enreg_Auto) Data_Tournoi.Sauvegarde(false);
                // Blocage de la fiche 
                ModificationEtat(EtatFiche.Affichage);
            }
        }

        private void btnSupprimer_Click(object sender, EventArgs e)
        {
            // Checks that the list has rows, not that one is selected; OnSuppression runs only
            // after a Yes answer.
            if (lvFiche.Items.Count == 0) return;
            if (Globale.OuiNon("Confirmation de suppression", "Êtes-vous sûr de vouloir supprimer cette fiche ?") != System.Windows.Forms.DialogResult.Yes) return;

            OnSuppression();
        }

        /// <summary>
        /// Passing through Affichage first guarantees that EtatEnCours becomes Creation, because
        /// from Modification a direct switch to Creation would be refused by the guard in
        /// ModificationEtat.
        /// </summary>
        public void LanceCreation()
        {
            this.OnCreation();
            this.ModificationEtat(EtatFiche.Affichage);
            this.ModificationEtat(EtatFiche.Creation);
        }
 
        private void btnNouveau_Click(object sender, EventArgs e)
        {
            LanceCreation();
        }

        // Propriétés et méthodes mises à jour par la classe appelante

        // Evennement à surcharger dans la classe dérivée pour la gestion de la création d'un nouvel enregistrement
        protected virtual void OnCreation()
        {

        }

        // Evennement témoin de l'enregistrement
        protected virtual void OnSuppression()
        {

        }

        // Evennement pour sur la sauvegarde
        protected virtual bool OnEnregistrement()
        {
            // The default accepts the save; an override returns false to keep the record in edit.
            return true;
        }

        protected virtual void OnChargementFiche(ListViewItem lvi)
        {
        }

        protected void CreationInvisible()
        {
            isBtnNouveauAlwaysInvisible = true;
        }

        protected void SuppressionInvisible()
        {
            isBtnSupprimerAlwaysInvisible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Save and Cancel sit at nearly the same positions in pBouton as New and Delete, since
        /// ModificationEtat shows only one pair at a time. The right-docked rtbInfoListeBinding
        /// displays the state name.
        /// </summary>
        private void InitializeComponent()
        {
            this.pBouton = new System.Windows.Forms.Panel();
            this.rtbInfoListeBinding = new System.Windows.Forms.RichTextBox();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.btnEnregistrer = new System.Windows.Forms.Button();
            this.btnSupprimer = new System.Windows.Forms.Button();
            this.btnNouveau = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblListe = new System.Windows.Forms.Label();
            this.lvFiche = new System.Windows.Forms.ListView();
            this.pBouton.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBouton
            // 
            this.pBouton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pBouton.Controls.Add(this.rtbInfoListeBinding);
            this.pBouton.Controls.Add(this.btnAnnuler);
            this.pBouton.Controls.Add(this.btnEnregistrer);
            this.pBouton.Controls.Add(this.btnSupprimer);
            this.pBouton.Controls.Add(this.btnNouveau);
            this.pBouton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBouton.Location = new System.Drawing.Point(0, 0);
            this.pBouton.Name = "pBouton";
            this.pBouton.Size = new System.Drawing.Size(823, 48);
            this.pBouton.TabIndex = 0;
            // 
            // rtbInfoListeBinding
            // 
            this.rtbInfoListeBinding.BackColor = System.Drawing.SystemColors.ControlDark;
            this.rtbInfoListeBinding.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInfoListeBinding.Dock = System.Windows.Forms.DockStyle.Right;
            this.rtbInfoListeBinding.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbInfoListeBinding.ForeColor = System.Drawing.SystemColors.Info;
            this.rtbInfoListeBinding.Location = new System.Drawing.Point(649, 0);
            this.rtbInfoListeBinding.Name = "rtbInfoListeBinding";
            this.rtbInfoListeBinding.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rtbInfoListeBinding.Size = new System.Drawing.Size(174, 48);
            this.rtbInfoListeBinding.TabIndex = 4;
            this.rtbInfoListeBinding.Text = "test";
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Image = global::RondeSuisse.Properties.Resources.annuler;
            this.btnAnnuler.Location = new System.Drawing.Point(112, 3);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(103, 43);
            this.btnAnnuler.TabIndex = 3;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Image = global::RondeSuisse.Properties.Resources.save2;
            this.btnEnregistrer.Location = new System.Drawing.Point(3, 2);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(103, 43);
            this.btnEnregistrer.TabIndex = 2;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnregistrer.UseVisualStyleBackColor = true;
            // 
            // btnSupprimer
            // 
            this.btnSupprimer.Image = global::RondeSuisse.Properties.Resources.delete1;
            this.btnSupprimer.Location = new System.Drawing.Point(112, 2);
            this.btnSupprimer.Name = "btnSupprimer";
            this.btnSupprimer.Size = new System.Drawing.Size(103, 43);
            this.btnSupprimer.TabIndex = 1;
            this.btnSupprimer.Text = "Supprimer";
            this.btnSupprimer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSupprimer.UseVisualStyleBackColor = true;
            // 
            // btnNouveau
            // 
            this.btnNouveau.Image = global::RondeSuisse.Properties.Resources.nouveau;
            this.btnNouveau.Location = new System.Drawing.Point(3, 3);
            this.btnNouveau.Name = "btnNouveau";
            this.btnNouveau.Size = new System.Drawing.Size(103, 40);
            this.btnNouveau.TabIndex = 0;
            this.btnNouveau.Text = "Nouveau";
            this.btnNouveau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNouveau.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 48);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvFiche);
            this.splitContainer1.Panel1.Controls.Add(this.lblListe);
            this.splitContainer1.Size = new System.Drawing.Size(823, 393);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 7;
            // 
            // lblListe
            // 
            this.lblListe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblListe.Location = new System.Drawing.Point(0, 372);
            this.lblListe.Name = "lblListe";
            this.lblListe.Size = new System.Drawing.Size(250, 21);
            this.lblListe.TabIndex = 1;
            // 
            // lvFiche
            // 
            this.lvFiche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiche.FullRowSelect = true;
            this.lvFiche.HideSelection = false;
            this.lvFiche.Location = new System.Drawing.Point(0, 0);
            this.lvFiche.Name = "lvFiche";
            this.lvFiche.Size = new System.Drawing.Size(250, 372);
            this.lvFiche.TabIndex = 2;
            this.lvFiche.UseCompatibleStateImageBehavior = false;
            this.lvFiche.View = System.Windows.Forms.View.Details;
            // 
            // ListeBinding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 441);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pBouton);
            this.Name = "ListeBinding";
            this.Text = "ListeBinding";
            this.pBouton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
