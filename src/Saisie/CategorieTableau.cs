/*
 * Edits the tournament's categories in a list-and-detail form built on ListeBinding, overriding
 * its creation, loading, deletion and saving hooks. The list shows
 * Globale.TournoisEnCours.Categories sorted by label, and each item's Tag holds its
 * CategorieCompositionEquipe. The field categorieTableauEnCours is shared by all hooks: loading or
 * creation sets it, saving writes the text box and Poona combo back into it, and deleting the last
 * category clears it. Tableaux and players refer to a category by its label string. For that
 * reason, a rename is copied into them, and a deletion is refused while any tableau still carries
 * the label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using RondeSuisse;
using RondeSuisse.Formulaires;


namespace RondeSuisse.Saisie
{

    /// <summary>
    /// Gestion des catégories du tournoi
    /// </summary>
    public class CategorieTableau : ListeBinding
    {
        private Label_alvoto lbLibelle;
        private TextBox_alvoto tbLibelle;
        private Label_alvoto lblLibellePoona;
        private ComboBox_alvoto cmbPoona;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Category shown in the detail panel: a list item's Tag, or a new object not yet in
        /// Categories during creation; null once the last category has been deleted.
        /// </summary>
        CategorieCompositionEquipe categorieTableauEnCours = null;



        /// <summary>
        /// Constructeur
        /// </summary>
        public CategorieTableau() : base()
        {
            InitializeComponent();
            lvFiche.Columns.Add("libellé", 200);
            foreach (CategorieCompositionEquipe categorie in Globale.TournoisEnCours.Categories.OrderBy(s => s.Libelle))
            {
                ListViewItem lvi = new ListViewItem(categorie.Libelle);
                // The Tag lets OnChargementFiche get the object back directly instead of searching
                // by label.
                lvi.Tag = categorie;
                lvFiche.Items.Add(lvi);
            }
            // Guarded because Items[0] would throw on an empty list; selecting the first item
            // makes the form open on a category.
            if (Globale.TournoisEnCours.Categories.Count > 0)
                lvFiche.Items[0].Selected = true;
            this.Text = "Informations Catégories";


            // Combo entries are the enum names as text, and both GetIndexCategorie and the
            // Enum.Parse in OnEnregistrement depend on that text matching the enum names exactly.
            foreach (CategorieCompositionEquipe.enumLibellePoona libellePoona in Enum.GetValues(typeof(CategorieCompositionEquipe.enumLibellePoona)))
                cmbPoona.Items.Add(libellePoona.ToString());
            if (Globale.TournoisEnCours.Tournoi_Commencer())
                DesactiveEnregistrement();
        }


        /// <summary>
        /// Retoune la position dans la combo en fonction du libellé
        /// </summary>
        /// <param name="stLibelle"></param>
        /// <returns></returns>
        int GetIndexCategorie(string stLibelle)
        {
            // Linear, case-sensitive search on the item text.
            for (int i = 0; i < cmbPoona.Items.Count; i++)
            {
                if (cmbPoona.Items[i].ToString().Equals(stLibelle))
                    return i;
            }
            // An unknown label falls back to index 0, the first enum entry, rather than -1, so the
            // combo always keeps a selection.
            return 0;
        }

        #region Méthodes de la classe
        /// <summary>
        /// Initialise l'objet en cours
        /// </summary>
        protected override void OnCreation()
        {
            // The object is only added to Categories and to the list when OnEnregistrement runs in
            // Creation state; until then it exists only in this field.
            categorieTableauEnCours = new CategorieCompositionEquipe("Categorie par defaut", CategorieCompositionEquipe.enumLibellePoona.D);
            AfficheEncours();
        }


        /// <summary>
        /// Supprime la catégorie en cours si aucun tableau ne l'utilise
        /// </summary>
        protected override void OnSuppression()
        {
            // Usage is checked by label, not by object, since Tableau.Categorie is a string.
            IEnumerable<Tableau> lstTableaux = Globale.TournoisEnCours.Tableaux.Where(s => s.Categorie == categorieTableauEnCours.Libelle);
            if (lstTableaux.Count() > 0)
            {
                Globale.Alerte("Suppression impossible.\nIl reste des tableaux dans cette catégories");
                return;
            }

            // Relies on the selected list item being the one for categorieTableauEnCours; the item
            // is removed first and then the object.
            lvFiche.Items.Remove(lvFiche.SelectedItems[0]);
            Globale.TournoisEnCours.Categories.Remove(categorieTableauEnCours);

            // With no category left there is nothing to select, so the panel is reset by hand:
            // empty label and Poona value D.
            if (Globale.TournoisEnCours.Categories.Count== 0)
            {
                categorieTableauEnCours = null;
                tbLibelle.Text = "";
                cmbPoona.SelectedIndex = GetIndexCategorie(CategorieCompositionEquipe.enumLibellePoona.D.ToString());
                ModificationEtat(ListeBinding.EtatFiche.Affichage);
                return;
            }
            else
                lvFiche.Items[0].Selected = true;
        }


        /// <summary>
        /// Fonction déclenchée lors du changement de sélection dans la liste.
        /// Chargement de la catégorie selectionnée dans la liste
        /// </summary>
        protected override void OnChargementFiche(ListViewItem lvi)
        {
            // Tag was set either in the constructor or when a created category was saved.
            categorieTableauEnCours = (CategorieCompositionEquipe)lvi.Tag;
            AfficheEncours();
            ModificationEtat(ListeBinding.EtatFiche.Affichage);
        }


        /// <summary>
        /// Requires categorieTableauEnCours to be non-null; both callers set it just before.
        /// </summary>
        void AfficheEncours()
        {
            tbLibelle.Text = categorieTableauEnCours.Libelle;
            cmbPoona.SelectedIndex = GetIndexCategorie(categorieTableauEnCours.LibellePoona.ToString());
        }


        /// <summary>
        /// Enregistre la catégorie en cours à partir des informations de la fiche
        /// </summary>
        protected override bool OnEnregistrement()
        {
            // After the last category has been deleted there is nothing to write back, and the
            // save still counts as successful.
            if (categorieTableauEnCours == null)
                return true;

            string stAncienLibelle = categorieTableauEnCours.Libelle;
            categorieTableauEnCours.Libelle = tbLibelle.Text;
            // Turns the combo text back into the enum; for example, the item "D" parses to
            // enumLibellePoona.D.
            categorieTableauEnCours.LibellePoona = (CategorieCompositionEquipe.enumLibellePoona)Enum.Parse(typeof(CategorieCompositionEquipe.enumLibellePoona), cmbPoona.SelectedItem.ToString());
            //Bouton de Creation ou Modification

            #region Enregistrement
            if (EtatEnCours == EtatFiche.Creation)
            {
                Globale.TournoisEnCours.Categories.Add(categorieTableauEnCours);
                //Creation de l'item
                ListViewItem item = new ListViewItem(categorieTableauEnCours.Libelle);
                item.Tag = categorieTableauEnCours;
                lvFiche.Items.Add(item);
                item.Selected = true;
            }
            //Modification
            else
            {
                // Draws and entries name their category by its label, so they take the new one.
                foreach (Tableau t in Globale.TournoisEnCours.Tableaux.Where(s => s.Categorie == stAncienLibelle))
                    t.Categorie = categorieTableauEnCours.Libelle;
                // The simple, double and mixed entries are compared separately because a player
                // can be entered in a different category for each.
                foreach (RondeSuisse.Joueur j in Globale.TournoisEnCours.Joueurs_Tournoi)
                {
                    if (j.Insr_Simple == stAncienLibelle) j.Insr_Simple = categorieTableauEnCours.Libelle;
                    if (j.Insr_Double == stAncienLibelle) j.Insr_Double = categorieTableauEnCours.Libelle;
                    if (j.Insr_Mixte == stAncienLibelle) j.Insr_Mixte = categorieTableauEnCours.Libelle;
                }
                // The object was already changed in place above; the list text has to follow.
                lvFiche.SelectedItems[0].Text = categorieTableauEnCours.Libelle;
            }
            #endregion
            // Every path that reaches this point reports success.
            return true;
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
            this.lbLibelle = new Label_alvoto();
            this.tbLibelle = new TextBox_alvoto();
            this.lblLibellePoona = new Label_alvoto();
            this.cmbPoona = new ComboBox_alvoto();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cmbPoona);
            this.splitContainer1.Panel2.Controls.Add(this.lblLibellePoona);
            this.splitContainer1.Panel2.Controls.Add(this.lbLibelle);
            this.splitContainer1.Panel2.Controls.Add(this.tbLibelle);
            // 
            // lbLibelle
            // 
            this.lbLibelle.AutoSize = true;
            this.lbLibelle.Location = new System.Drawing.Point(33, 45);
            this.lbLibelle.Name = "lbLibelle";
            this.lbLibelle.Size = new System.Drawing.Size(37, 13);
            this.lbLibelle.TabIndex = 8;
            this.lbLibelle.Text = "Libellé";
            // 
            // tbLibelle
            // 
            this.tbLibelle.Location = new System.Drawing.Point(112, 42);
            this.tbLibelle.Name = "tbLibelle";
            this.tbLibelle.Obligatoire = false;
            this.tbLibelle.Size = new System.Drawing.Size(324, 20);
            this.tbLibelle.TabIndex = 9;
            // 
            // lblLibellePoona
            // 
            this.lblLibellePoona.AutoSize = true;
            this.lblLibellePoona.Location = new System.Drawing.Point(33, 104);
            this.lblLibellePoona.Name = "lblLibellePoona";
            this.lblLibellePoona.Size = new System.Drawing.Size(38, 13);
            this.lblLibellePoona.TabIndex = 10;
            this.lblLibellePoona.Text = "Poona";
            // 
            // cmbPoona
            // 
            this.cmbPoona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoona.FormattingEnabled = true;
            this.cmbPoona.Location = new System.Drawing.Point(112, 101);
            this.cmbPoona.Name = "cmbPoona";
            this.cmbPoona.Size = new System.Drawing.Size(164, 21);
            this.cmbPoona.TabIndex = 11;
            // 
            // CategorieTableau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 441);
            this.Name = "CategorieTableau";
            this.Text = "CategorieTableau";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
