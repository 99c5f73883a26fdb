/*
 * Windows Forms screen for editing the rooms of the current tournament, driven by the ListeBinding
 * base through the override hooks OnCreation, OnSuppression, OnChargementFiche and
 * OnEnregistrement. The left list view holds one item per room, with the room object itself in
 * Tag. OnChargementFiche loads an item's room into salleEnCours and then into the text boxes.
 * Saving copies the boxes back into that same object, and in creation state it also adds the
 * object to the tournament's room collection and to the list. Deletion is refused while any
 * schedule entry still refers to the room's id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RondeSuisse.Formulaires;
using System.Linq;

namespace RondeSuisse.Saisie
{
    public class Salle : ListeBinding
    {
        /// <summary>
        /// Room currently shown or being edited; it is null only after the last room has been
        /// deleted, and a newly created room stays outside Salles_Tournoi until it is saved.
        /// </summary>
        RondeSuisse.Salle salleEnCours = null;

        public Salle()
        {
            InitializeComponent();
            
            // The single column is 200 pixels wide; rooms are sorted by label only here at load
            // time, so rooms saved later are appended at the end of the list.
            lvFiche.Columns.Add("libellé", 200);

            // On trie en fonction du libellé de la salle
            var qs = from s in Globale.TournoisEnCours.Salles_Tournoi orderby s.Libelle select s;
            foreach (RondeSuisse.Salle sa in qs)
            {
                var lvi = new ListViewItem(sa.Libelle);
                lvi.Tag = sa;
                lvFiche.Items.Add(lvi);
            }
            
            // After the sort, item 0 is the room with the alphabetically first label, so the
            // screen opens on that room when the tournament has at least one.
            if (Globale.TournoisEnCours.Salles_Tournoi.Count > 0)
                lvFiche.Items[0].Selected = true;
                
            this.Text = "Informations Salles";
            // Once the tournament has started, saving is disabled for the whole lifetime of this
            // screen.
            if (Globale.TournoisEnCours.Tournoi_Commencer())
                DesactiveEnregistrement();
        }

        #region les requetes standards
        protected override void OnCreation()
        {
            // Defaults for a new room: the next room number from the tournament, today's date, 1
            // day and 7 fields; these are only displayed until OnEnregistrement runs in creation
            // state.
            salleEnCours = new RondeSuisse.Salle();
            salleEnCours.Id_Salle = Globale.TournoisEnCours.NumeroSalleSuivant();
            salleEnCours.Libelle = "Salle par defaut";
            salleEnCours.Date_Debut = DateTime.Now;
            salleEnCours.Nb_Jours = 1;
            salleEnCours.Nb_Terrains = 7;

            AfficheEncours();
        }

        protected override void OnSuppression()
        {
            // Any single schedule entry using this room's id blocks deletion, so both the list and
            // the collection stay untouched.
            var qs = from e in Globale.TournoisEnCours.Echeanciers where e.Id_Salle == salleEnCours.Id_Salle select e;
            if (qs.Count() > 0)
            {
                Globale.Alerte("Suppression impossible.\nIl reste des matchs dans cette salle");
                return;
            }

            // The selected list item and the room are removed together, which relies on the
            // selected item being the one whose Tag is salleEnCours.
            lvFiche.Items.Remove(lvFiche.SelectedItems[0]);
            Globale.TournoisEnCours.Salles_Tournoi.Remove(salleEnCours);

            // S'il y a encore des lignes, on se repositionne sur la premiere fiche
            if (Globale.TournoisEnCours.Salles_Tournoi.Count == 0)
            {
                // With no room left, the fields are blanked and the form returns to display state;
                // otherwise selecting item 0 loads another room.
                salleEnCours = null;
                tbNom.Text = "";
                tbDateDebut.Text = "";
                tbNbJours.Text = "";
                tbNbTerrains.Text = "";
                ModificationEtat(EtatFiche.Affichage);
            }
            else
                lvFiche.Items[0].Selected = true;
        }

        protected override void OnChargementFiche(ListViewItem lvi)
        {
            // Tag holds the room instance itself, so later edits to salleEnCours change the object
            // stored in Salles_Tournoi directly.
            salleEnCours = (RondeSuisse.Salle)lvi.Tag;

            AfficheEncours();
            ModificationEtat(EtatFiche.Affichage);
        }

        private void AfficheEncours()
        {
            tbNom.Text = salleEnCours.Libelle;
            // The date is shown in the current culture's short date format and is set through
            // AffectationValeur rather than Text.
            tbDateDebut.AffectationValeur(salleEnCours.Date_Debut.ToShortDateString());
            tbNbJours.Text = salleEnCours.Nb_Jours.ToString();
            tbNbTerrains.Text = salleEnCours.Nb_Terrains.ToString();
        }

        protected override bool OnEnregistrement()
        {
            // Nothing to save when no room is loaded; returning true still reports success.
            if (salleEnCours == null)
                return true;

            salleEnCours.Date_Debut = tbDateDebut.RecuperationDate();
            salleEnCours.Libelle = tbNom.Text;
            salleEnCours.Nb_Jours = Globale.ParseInt(tbNbJours.Text);
            salleEnCours.Nb_Terrains = Globale.ParseInt(tbNbTerrains.Text);

            // Only in creation state is the room added to the collection and the list. Otherwise
            // it is already stored, so only the item's text is refreshed; for example, renaming
            // "Salle A" to "Gymnase" changes the text but not the item's position.
            if (EtatEnCours == EtatFiche.Creation)
            {
                Globale.TournoisEnCours.Salles_Tournoi.Add(salleEnCours);

                var lvi = new ListViewItem(salleEnCours.Libelle);
                lvi.Tag = salleEnCours;
                lvFiche.Items.Add(lvi);
                lvi.Selected = true;
            }
            else
                lvFiche.SelectedItems[0].Text = salleEnCours.Libelle;

            return true;
        }
        #endregion

        #region Code généré par le Concepteur Windows Forms

        private System.Windows.Forms.DataGridViewTextBoxColumn idSalleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn libelleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDebutDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbJoursDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbTerrainsDataGridViewTextBoxColumn;
        private Label_alvoto lblNbTerrains;
        private Label_alvoto lblNbJours;
        private Label_alvoto lblDateDebut;
        private Label_alvoto lblNom;
        private TextBox_alvoto tbNom;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSalleDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn libelleDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDebutDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbJoursDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbTerrainsDataGridViewTextBoxColumn1;
        private TextBoxInt_alvoto tbNbTerrains;
        private TextBoxInt_alvoto tbNbJours;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSalleDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn libelleDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDebutDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbJoursDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbTerrainsDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSalleDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn libelleDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDebutDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbJoursDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbTerrainsDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSalleDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn libelleDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDebutDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbJoursDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbTerrainsDataGridViewTextBoxColumn4;
        /// <summary>
        /// Date box whose value is read with RecuperationDate when saving and written with
        /// AffectationValeur when displaying.
        /// </summary>
        private TextBoxDate_alvoto tbDateDebut;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSalleDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn libelleDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDebutDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbJoursDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn nbTerrainsDataGridViewTextBoxColumn5;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose (disposing true); the
            // base form then releases its own controls.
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
            this.idSalleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.libelleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDebutDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbJoursDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbTerrainsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSalleDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.libelleDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDebutDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbJoursDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbTerrainsDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbNom = new RondeSuisse.TextBox_alvoto();
            this.lblNom = new RondeSuisse.Label_alvoto();
            this.lblDateDebut = new RondeSuisse.Label_alvoto();
            this.lblNbJours = new RondeSuisse.Label_alvoto();
            this.lblNbTerrains = new RondeSuisse.Label_alvoto();
            this.tbNbJours = new RondeSuisse.TextBoxInt_alvoto();
            this.tbNbTerrains = new RondeSuisse.TextBoxInt_alvoto();
            this.idSalleDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.libelleDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDebutDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbJoursDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbTerrainsDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSalleDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.libelleDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDebutDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbJoursDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbTerrainsDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSalleDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.libelleDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDebutDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbJoursDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbTerrainsDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSalleDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.libelleDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDebutDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbJoursDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbTerrainsDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbDateDebut = new RondeSuisse.TextBoxDate_alvoto();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbDateDebut);
            this.splitContainer1.Panel2.Controls.Add(this.tbNbTerrains);
            this.splitContainer1.Panel2.Controls.Add(this.tbNbJours);
            this.splitContainer1.Panel2.Controls.Add(this.lblNbTerrains);
            this.splitContainer1.Panel2.Controls.Add(this.lblNbJours);
            this.splitContainer1.Panel2.Controls.Add(this.lblDateDebut);
            this.splitContainer1.Panel2.Controls.Add(this.lblNom);
            this.splitContainer1.Panel2.Controls.Add(this.tbNom);
            this.splitContainer1.Size = new System.Drawing.Size(666, 393);
            this.splitContainer1.SplitterDistance = 202;
            // 
            // lvFiche
            // 
            this.lvFiche.Size = new System.Drawing.Size(202, 372);
            // 
            // idSalleDataGridViewTextBoxColumn
            // 
            this.idSalleDataGridViewTextBoxColumn.DataPropertyName = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn.HeaderText = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn.Name = "idSalleDataGridViewTextBoxColumn";
            this.idSalleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // libelleDataGridViewTextBoxColumn
            // 
            this.libelleDataGridViewTextBoxColumn.DataPropertyName = "Libelle";
            this.libelleDataGridViewTextBoxColumn.HeaderText = "Libelle";
            this.libelleDataGridViewTextBoxColumn.Name = "libelleDataGridViewTextBoxColumn";
            this.libelleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dateDebutDataGridViewTextBoxColumn
            // 
            this.dateDebutDataGridViewTextBoxColumn.DataPropertyName = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn.HeaderText = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn.Name = "dateDebutDataGridViewTextBoxColumn";
            this.dateDebutDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nbJoursDataGridViewTextBoxColumn
            // 
            this.nbJoursDataGridViewTextBoxColumn.DataPropertyName = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn.HeaderText = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn.Name = "nbJoursDataGridViewTextBoxColumn";
            this.nbJoursDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nbTerrainsDataGridViewTextBoxColumn
            // 
            this.nbTerrainsDataGridViewTextBoxColumn.DataPropertyName = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn.HeaderText = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn.Name = "nbTerrainsDataGridViewTextBoxColumn";
            this.nbTerrainsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idSalleDataGridViewTextBoxColumn1
            // 
            this.idSalleDataGridViewTextBoxColumn1.DataPropertyName = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn1.HeaderText = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn1.Name = "idSalleDataGridViewTextBoxColumn1";
            this.idSalleDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // libelleDataGridViewTextBoxColumn1
            // 
            this.libelleDataGridViewTextBoxColumn1.DataPropertyName = "Libelle";
            this.libelleDataGridViewTextBoxColumn1.HeaderText = "Libelle";
            this.libelleDataGridViewTextBoxColumn1.Name = "libelleDataGridViewTextBoxColumn1";
            this.libelleDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dateDebutDataGridViewTextBoxColumn1
            // 
            this.dateDebutDataGridViewTextBoxColumn1.DataPropertyName = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn1.HeaderText = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn1.Name = "dateDebutDataGridViewTextBoxColumn1";
            this.dateDebutDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // nbJoursDataGridViewTextBoxColumn1
            // 
            this.nbJoursDataGridViewTextBoxColumn1.DataPropertyName = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn1.HeaderText = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn1.Name = "nbJoursDataGridViewTextBoxColumn1";
            this.nbJoursDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // nbTerrainsDataGridViewTextBoxColumn1
            // 
            this.nbTerrainsDataGridViewTextBoxColumn1.DataPropertyName = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn1.HeaderText = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn1.Name = "nbTerrainsDataGridViewTextBoxColumn1";
            this.nbTerrainsDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // tbNom
            // 
            this.tbNom.Location = new System.Drawing.Point(126, 28);
            this.tbNom.Name = "tbNom";
            this.tbNom.Obligatoire = false;
            this.tbNom.Size = new System.Drawing.Size(297, 20);
            this.tbNom.TabIndex = 1;
            // 
            // lblNom
            // 
            this.lblNom.AutoSize = true;
            this.lblNom.Location = new System.Drawing.Point(20, 31);
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new System.Drawing.Size(29, 13);
            this.lblNom.TabIndex = 0;
            this.lblNom.Text = "Nom";
            // 
            // lblDateDebut
            // 
            this.lblDateDebut.AutoSize = true;
            this.lblDateDebut.Location = new System.Drawing.Point(20, 81);
            this.lblDateDebut.Name = "lblDateDebut";
            this.lblDateDebut.Size = new System.Drawing.Size(62, 13);
            this.lblDateDebut.TabIndex = 2;
            this.lblDateDebut.Text = "Date Début";
            // 
            // lblNbJours
            // 
            this.lblNbJours.AutoSize = true;
            this.lblNbJours.Location = new System.Drawing.Point(20, 127);
            this.lblNbJours.Name = "lblNbJours";
            this.lblNbJours.Size = new System.Drawing.Size(84, 13);
            this.lblNbJours.TabIndex = 4;
            this.lblNbJours.Text = "Nombre de jours";
            // 
            // lblNbTerrains
            // 
            this.lblNbTerrains.AutoSize = true;
            this.lblNbTerrains.Location = new System.Drawing.Point(20, 178);
            this.lblNbTerrains.Name = "lblNbTerrains";
            this.lblNbTerrains.Size = new System.Drawing.Size(96, 13);
            this.lblNbTerrains.TabIndex = 6;
            this.lblNbTerrains.Text = "Nombre de terrains";
            // 
            // tbNbJours
            // 
            this.tbNbJours.Location = new System.Drawing.Point(126, 124);
            this.tbNbJours.Name = "tbNbJours";
            this.tbNbJours.Obligatoire = false;
            this.tbNbJours.Size = new System.Drawing.Size(54, 20);
            this.tbNbJours.TabIndex = 5;
            // 
            // tbNbTerrains
            // 
            this.tbNbTerrains.Location = new System.Drawing.Point(126, 175);
            this.tbNbTerrains.Name = "tbNbTerrains";
            this.tbNbTerrains.Obligatoire = false;
            this.tbNbTerrains.Size = new System.Drawing.Size(54, 20);
            this.tbNbTerrains.TabIndex = 7;
            // 
            // idSalleDataGridViewTextBoxColumn2
            // 
            this.idSalleDataGridViewTextBoxColumn2.DataPropertyName = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn2.HeaderText = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn2.Name = "idSalleDataGridViewTextBoxColumn2";
            this.idSalleDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // libelleDataGridViewTextBoxColumn2
            // 
            this.libelleDataGridViewTextBoxColumn2.DataPropertyName = "Libelle";
            this.libelleDataGridViewTextBoxColumn2.HeaderText = "Libelle";
            this.libelleDataGridViewTextBoxColumn2.Name = "libelleDataGridViewTextBoxColumn2";
            this.libelleDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dateDebutDataGridViewTextBoxColumn2
            // 
            this.dateDebutDataGridViewTextBoxColumn2.DataPropertyName = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn2.HeaderText = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn2.Name = "dateDebutDataGridViewTextBoxColumn2";
            this.dateDebutDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // nbJoursDataGridViewTextBoxColumn2
            // 
            this.nbJoursDataGridViewTextBoxColumn2.DataPropertyName = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn2.HeaderText = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn2.Name = "nbJoursDataGridViewTextBoxColumn2";
            this.nbJoursDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // nbTerrainsDataGridViewTextBoxColumn2
            // 
            this.nbTerrainsDataGridViewTextBoxColumn2.DataPropertyName = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn2.HeaderText = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn2.Name = "nbTerrainsDataGridViewTextBoxColumn2";
            this.nbTerrainsDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // idSalleDataGridViewTextBoxColumn3
            // 
            this.idSalleDataGridViewTextBoxColumn3.DataPropertyName = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn3.HeaderText = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn3.Name = "idSalleDataGridViewTextBoxColumn3";
            this.idSalleDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // libelleDataGridViewTextBoxColumn3
            // 
            this.libelleDataGridViewTextBoxColumn3.DataPropertyName = "Libelle";
            this.libelleDataGridViewTextBoxColumn3.HeaderText = "Libelle";
            this.libelleDataGridViewTextBoxColumn3.Name = "libelleDataGridViewTextBoxColumn3";
            this.libelleDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dateDebutDataGridViewTextBoxColumn3
            // 
            this.dateDebutDataGridViewTextBoxColumn3.DataPropertyName = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn3.HeaderText = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn3.Name = "dateDebutDataGridViewTextBoxColumn3";
            this.dateDebutDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // nbJoursDataGridViewTextBoxColumn3
            // 
            this.nbJoursDataGridViewTextBoxColumn3.DataPropertyName = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn3.HeaderText = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn3.Name = "nbJoursDataGridViewTextBoxColumn3";
            this.nbJoursDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // nbTerrainsDataGridViewTextBoxColumn3
            // 
            this.nbTerrainsDataGridViewTextBoxColumn3.DataPropertyName = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn3.HeaderText = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn3.Name = "nbTerrainsDataGridViewTextBoxColumn3";
            this.nbTerrainsDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // idSalleDataGridViewTextBoxColumn4
            // 
            this.idSalleDataGridViewTextBoxColumn4.DataPropertyName = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn4.HeaderText = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn4.Name = "idSalleDataGridViewTextBoxColumn4";
            this.idSalleDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // libelleDataGridViewTextBoxColumn4
            // 
            this.libelleDataGridViewTextBoxColumn4.DataPropertyName = "Libelle";
            this.libelleDataGridViewTextBoxColumn4.HeaderText = "Libelle";
            this.libelleDataGridViewTextBoxColumn4.Name = "libelleDataGridViewTextBoxColumn4";
            this.libelleDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dateDebutDataGridViewTextBoxColumn4
            // 
            this.dateDebutDataGridViewTextBoxColumn4.DataPropertyName = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn4.HeaderText = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn4.Name = "dateDebutDataGridViewTextBoxColumn4";
            this.dateDebutDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // nbJoursDataGridViewTextBoxColumn4
            // 
            this.nbJoursDataGridViewTextBoxColumn4.DataPropertyName = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn4.HeaderText = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn4.Name = "nbJoursDataGridViewTextBoxColumn4";
            this.nbJoursDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // nbTerrainsDataGridViewTextBoxColumn4
            // 
            this.nbTerrainsDataGridViewTextBoxColumn4.DataPropertyName = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn4.HeaderText = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn4.Name = "nbTerrainsDataGridViewTextBoxColumn4";
            this.nbTerrainsDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // idSalleDataGridViewTextBoxColumn5
            // 
            this.idSalleDataGridViewTextBoxColumn5.DataPropertyName = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn5.HeaderText = "Id_Salle";
            this.idSalleDataGridViewTextBoxColumn5.Name = "idSalleDataGridViewTextBoxColumn5";
            this.idSalleDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // libelleDataGridViewTextBoxColumn5
            // 
            this.libelleDataGridViewTextBoxColumn5.DataPropertyName = "Libelle";
            this.libelleDataGridViewTextBoxColumn5.HeaderText = "Libelle";
            this.libelleDataGridViewTextBoxColumn5.Name = "libelleDataGridViewTextBoxColumn5";
            this.libelleDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dateDebutDataGridViewTextBoxColumn5
            // 
            this.dateDebutDataGridViewTextBoxColumn5.DataPropertyName = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn5.HeaderText = "Date_Debut";
            this.dateDebutDataGridViewTextBoxColumn5.Name = "dateDebutDataGridViewTextBoxColumn5";
            this.dateDebutDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // nbJoursDataGridViewTextBoxColumn5
            // 
            this.nbJoursDataGridViewTextBoxColumn5.DataPropertyName = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn5.HeaderText = "Nb_Jours";
            this.nbJoursDataGridViewTextBoxColumn5.Name = "nbJoursDataGridViewTextBoxColumn5";
            this.nbJoursDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // nbTerrainsDataGridViewTextBoxColumn5
            // 
            this.nbTerrainsDataGridViewTextBoxColumn5.DataPropertyName = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn5.HeaderText = "Nb_Terrains";
            this.nbTerrainsDataGridViewTextBoxColumn5.Name = "nbTerrainsDataGridViewTextBoxColumn5";
            this.nbTerrainsDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // tbDateDebut
            // 
            this.tbDateDebut.Location = new System.Drawing.Point(126, 73);
            this.tbDateDebut.Name = "tbDateDebut";
            this.tbDateDebut.Obligatoire = false;
            this.tbDateDebut.Size = new System.Drawing.Size(106, 20);
            this.tbDateDebut.TabIndex = 3;
            // 
            // Salle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 441);
            this.Name = "Salle";
            this.Text = "Salle";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
