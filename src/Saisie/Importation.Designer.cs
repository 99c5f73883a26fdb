namespace RondeSuisse.Saisie
{
    partial class Importation
    {
        #region Composants

        /// <summary>
        /// Composant.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libérez les ressources.
        /// </summary>
        /// <param name="disposing">true si les composants managés doivent être supprimés.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDownLoadClubs = new System.Windows.Forms.Button();
            this.btnQuitter = new System.Windows.Forms.Button();
            this.tcImportation = new System.Windows.Forms.TabControl();
            this.tpClubsLigues = new System.Windows.Forms.TabPage();
            this.lvClubsLigues = new RondeSuisse.ListView_alvoto();
            this.colClubLigue = new System.Windows.Forms.ColumnHeader();
            this.btnImporterClub = new System.Windows.Forms.Button();
            this.btnImporterLigue = new System.Windows.Forms.Button();
            this.lvLigues = new RondeSuisse.ListView_alvoto();
            this.colLigue = new System.Windows.Forms.ColumnHeader();
            this.lvClubs = new RondeSuisse.ListView_alvoto();
            this.colClubs = new System.Windows.Forms.ColumnHeader();
            this.tpClassement = new System.Windows.Forms.TabPage();
            this.lvDep = new RondeSuisse.ListView_alvoto();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnDownloadDep = new System.Windows.Forms.Button();
            this.cmbDep = new RondeSuisse.ComboBox_alvoto();
            this.lblDepartement = new RondeSuisse.Label_alvoto();
            this.tcImportation.SuspendLayout();
            this.tpClubsLigues.SuspendLayout();
            this.tpClassement.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDownLoadClubs
            // 
            this.btnDownLoadClubs.Location = new System.Drawing.Point(6, 6);
            this.btnDownLoadClubs.Name = "btnDownLoadClubs";
            this.btnDownLoadClubs.Size = new System.Drawing.Size(745, 23);
            this.btnDownLoadClubs.TabIndex = 1;
            this.btnDownLoadClubs.Text = "Télécharger le fichier des clubs/ligues";
            this.btnDownLoadClubs.UseVisualStyleBackColor = true;
            // 
            // btnQuitter
            // 
            this.btnQuitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnQuitter.Location = new System.Drawing.Point(0, 455);
            this.btnQuitter.Name = "btnQuitter";
            this.btnQuitter.Size = new System.Drawing.Size(770, 23);
            this.btnQuitter.TabIndex = 5;
            this.btnQuitter.Text = "Quitter";
            this.btnQuitter.UseVisualStyleBackColor = true;
            // 
            // tcImportation
            // 
            this.tcImportation.Controls.Add(this.tpClubsLigues);
            this.tcImportation.Controls.Add(this.tpClassement);
            this.tcImportation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcImportation.Location = new System.Drawing.Point(0, 0);
            this.tcImportation.Name = "tcImportation";
            this.tcImportation.SelectedIndex = 0;
            this.tcImportation.Size = new System.Drawing.Size(770, 455);
            this.tcImportation.TabIndex = 6;
            // 
            // tpClubsLigues
            // 
            this.tpClubsLigues.Controls.Add(this.lvClubsLigues);
            this.tpClubsLigues.Controls.Add(this.btnImporterClub);
            this.tpClubsLigues.Controls.Add(this.btnImporterLigue);
            this.tpClubsLigues.Controls.Add(this.btnDownLoadClubs);
            this.tpClubsLigues.Controls.Add(this.lvLigues);
            this.tpClubsLigues.Controls.Add(this.lvClubs);
            this.tpClubsLigues.Location = new System.Drawing.Point(4, 22);
            this.tpClubsLigues.Name = "tpClubsLigues";
            this.tpClubsLigues.Padding = new System.Windows.Forms.Padding(3);
            this.tpClubsLigues.Size = new System.Drawing.Size(762, 429);
            this.tpClubsLigues.TabIndex = 0;
            this.tpClubsLigues.Text = "Clubs/Ligues";
            this.tpClubsLigues.UseVisualStyleBackColor = true;
            // 
            // lvClubsLigues
            // 
            this.lvClubsLigues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colClubLigue});
            this.lvClubsLigues.FullRowSelect = true;
            this.lvClubsLigues.HideSelection = false;
            this.lvClubsLigues.Location = new System.Drawing.Point(6, 187);
            this.lvClubsLigues.MultiSelect = false;
            this.lvClubsLigues.Name = "lvClubsLigues";
            this.lvClubsLigues.Size = new System.Drawing.Size(237, 207);
            this.lvClubsLigues.TabIndex = 7;
            this.lvClubsLigues.UseCompatibleStateImageBehavior = false;
            this.lvClubsLigues.View = System.Windows.Forms.View.Details;
            // 
            // colClubLigue
            // 
            this.colClubLigue.Text = "Choisissez la ligue";
            this.colClubLigue.Width = 210;
            // 
            // btnImporterClub
            // 
            this.btnImporterClub.Location = new System.Drawing.Point(6, 400);
            this.btnImporterClub.Name = "btnImporterClub";
            this.btnImporterClub.Size = new System.Drawing.Size(745, 23);
            this.btnImporterClub.TabIndex = 6;
            this.btnImporterClub.Text = "Importer les clubs sélectionnées";
            this.btnImporterClub.UseVisualStyleBackColor = true;
            // 
            // btnImporterLigue
            // 
            this.btnImporterLigue.Location = new System.Drawing.Point(6, 158);
            this.btnImporterLigue.Name = "btnImporterLigue";
            this.btnImporterLigue.Size = new System.Drawing.Size(745, 23);
            this.btnImporterLigue.TabIndex = 5;
            this.btnImporterLigue.Text = "Importer les ligues sélectionnées";
            this.btnImporterLigue.UseVisualStyleBackColor = true;
            // 
            // lvLigues
            // 
            this.lvLigues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLigue});
            this.lvLigues.FullRowSelect = true;
            this.lvLigues.HideSelection = false;
            this.lvLigues.Location = new System.Drawing.Point(6, 35);
            this.lvLigues.MultiSelect = false;
            this.lvLigues.Name = "lvLigues";
            this.lvLigues.Size = new System.Drawing.Size(745, 117);
            this.lvLigues.TabIndex = 0;
            this.lvLigues.UseCompatibleStateImageBehavior = false;
            this.lvLigues.View = System.Windows.Forms.View.Details;
            // 
            // colLigue
            // 
            this.colLigue.Text = "Ligues";
            this.colLigue.Width = 700;
            // 
            // lvClubs
            // 
            this.lvClubs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colClubs});
            this.lvClubs.FullRowSelect = true;
            this.lvClubs.HideSelection = false;
            this.lvClubs.Location = new System.Drawing.Point(249, 187);
            this.lvClubs.MultiSelect = false;
            this.lvClubs.Name = "lvClubs";
            this.lvClubs.Size = new System.Drawing.Size(502, 207);
            this.lvClubs.TabIndex = 3;
            this.lvClubs.UseCompatibleStateImageBehavior = false;
            this.lvClubs.View = System.Windows.Forms.View.Details;
            // 
            // colClubs
            // 
            this.colClubs.Text = "Clubs";
            this.colClubs.Width = 470;
            // 
            // tpClassement
            // 
            this.tpClassement.Controls.Add(this.lvDep);
            this.tpClassement.Controls.Add(this.btnDownloadDep);
            this.tpClassement.Controls.Add(this.cmbDep);
            this.tpClassement.Controls.Add(this.lblDepartement);
            this.tpClassement.Location = new System.Drawing.Point(4, 22);
            this.tpClassement.Name = "tpClassement";
            this.tpClassement.Padding = new System.Windows.Forms.Padding(3);
            this.tpClassement.Size = new System.Drawing.Size(762, 429);
            this.tpClassement.TabIndex = 1;
            this.tpClassement.Text = "Classements par rapport aux Licences";
            this.tpClassement.UseVisualStyleBackColor = true;
            // 
            // lvDep
            // 
            this.lvDep.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvDep.FullRowSelect = true;
            this.lvDep.HideSelection = false;
            this.lvDep.Location = new System.Drawing.Point(11, 21);
            this.lvDep.MultiSelect = false;
            this.lvDep.Name = "lvDep";
            this.lvDep.Size = new System.Drawing.Size(234, 402);
            this.lvDep.TabIndex = 8;
            this.lvDep.UseCompatibleStateImageBehavior = false;
            this.lvDep.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Départements déjà téléchargés";
            this.columnHeader1.Width = 210;
            // 
            // btnDownloadDep
            // 
            this.btnDownloadDep.Location = new System.Drawing.Point(265, 58);
            this.btnDownloadDep.Name = "btnDownloadDep";
            this.btnDownloadDep.Size = new System.Drawing.Size(213, 23);
            this.btnDownloadDep.TabIndex = 2;
            this.btnDownloadDep.Text = "Télécharger le fichier des départements";
            this.btnDownloadDep.UseVisualStyleBackColor = true;
            // 
            // cmbDep
            // 
            this.cmbDep.FormattingEnabled = true;
            this.cmbDep.Location = new System.Drawing.Point(357, 21);
            this.cmbDep.Name = "cmbDep";
            this.cmbDep.Size = new System.Drawing.Size(121, 21);
            this.cmbDep.TabIndex = 4;
            // 
            // lblDepartement
            // 
            this.lblDepartement.AutoSize = true;
            this.lblDepartement.Location = new System.Drawing.Point(262, 24);
            this.lblDepartement.Name = "lblDepartement";
            this.lblDepartement.Size = new System.Drawing.Size(79, 13);
            this.lblDepartement.TabIndex = 3;
            this.lblDepartement.Text = "Départements :";
            // 
            // Importation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 478);
            this.Controls.Add(this.tcImportation);
            this.Controls.Add(this.btnQuitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "Importation";
            this.Text = "Importation";
            this.Load += new System.EventHandler(this.Importation_Load);
            this.tcImportation.ResumeLayout(false);
            this.tpClubsLigues.ResumeLayout(false);
            this.tpClassement.ResumeLayout(false);
            this.tpClassement.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ListView_alvoto lvLigues;
        private System.Windows.Forms.Button btnDownLoadClubs;
        private ListView_alvoto lvClubs;
        private System.Windows.Forms.Button btnQuitter;
        private System.Windows.Forms.TabControl tcImportation;
        private System.Windows.Forms.TabPage tpClubsLigues;
        private System.Windows.Forms.TabPage tpClassement;
        private System.Windows.Forms.Button btnImporterClub;
        private System.Windows.Forms.Button btnImporterLigue;
        private System.Windows.Forms.ColumnHeader colClubLigue;
        private System.Windows.Forms.ColumnHeader colLigue;
        private System.Windows.Forms.ColumnHeader colClubs;
        private System.Windows.Forms.Button btnDownloadDep;
        private ListView_alvoto lvDep;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ComboBox_alvoto cmbDep;
        private Label_alvoto lblDepartement;
        private ListView_alvoto lvClubsLigues;
    }
}
