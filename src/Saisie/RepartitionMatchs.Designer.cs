namespace RondeSuisse.Saisie
{
    partial class RepartitionMatchs
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnPause = new System.Windows.Forms.Button();
            this.btnEcheance2RepartirTour = new System.Windows.Forms.Button();
            this.btnRepartirTour2Echeance = new System.Windows.Forms.Button();
            this.btnRepartirMatch2Echeance = new System.Windows.Forms.Button();
            this.btnMonter = new System.Windows.Forms.Button();
            this.btnDescendre = new System.Windows.Forms.Button();
            this.lblHeure = new Label_alvoto();
            this.tbMinute = new TextBoxInt_alvoto();
            this.tbDureeMatch = new TextBoxInt_alvoto();
            this.lblDureeMatch = new Label_alvoto();
            this.tbHeure = new TextBoxInt_alvoto();
            this.lblHeureDebut = new Label_alvoto();
            this.lvEcheancier = new ListView_alvoto();
            this.lvMatchRepartir = new ListView_alvoto();
            this.lvJoursEtSalles = new ListView_alvoto();
            this.lblNombreMatchsEcheancier = new Label_alvoto();
            this.lblEcheancier = new Label_alvoto();
            this.tbNumPremierMatch = new TextBoxInt_alvoto();
            this.lblNumPremierMatch = new Label_alvoto();
            this.SuspendLayout();
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFermer.Location = new System.Drawing.Point(398, 515);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(50, 23);
            this.btnFermer.TabIndex = 22;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(398, 418);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(50, 23);
            this.btnPause.TabIndex = 29;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            // 
            // btnEcheance2RepartirTour
            // 
            this.btnEcheance2RepartirTour.Location = new System.Drawing.Point(398, 382);
            this.btnEcheance2RepartirTour.Name = "btnEcheance2RepartirTour";
            this.btnEcheance2RepartirTour.Size = new System.Drawing.Size(50, 23);
            this.btnEcheance2RepartirTour.TabIndex = 31;
            this.btnEcheance2RepartirTour.Text = "<<<";
            this.btnEcheance2RepartirTour.UseVisualStyleBackColor = true;
            // 
            // btnRepartirTour2Echeance
            // 
            this.btnRepartirTour2Echeance.Location = new System.Drawing.Point(398, 345);
            this.btnRepartirTour2Echeance.Name = "btnRepartirTour2Echeance";
            this.btnRepartirTour2Echeance.Size = new System.Drawing.Size(50, 23);
            this.btnRepartirTour2Echeance.TabIndex = 46;
            this.btnRepartirTour2Echeance.Text = ">>";
            this.btnRepartirTour2Echeance.UseVisualStyleBackColor = true;
            // 
            // btnRepartirMatch2Echeance
            // 
            this.btnRepartirMatch2Echeance.Location = new System.Drawing.Point(398, 316);
            this.btnRepartirMatch2Echeance.Name = "btnRepartirMatch2Echeance";
            this.btnRepartirMatch2Echeance.Size = new System.Drawing.Size(50, 23);
            this.btnRepartirMatch2Echeance.TabIndex = 48;
            this.btnRepartirMatch2Echeance.Text = ">";
            this.btnRepartirMatch2Echeance.UseVisualStyleBackColor = true;
            // 
            // btnMonter
            // 
            this.btnMonter.Location = new System.Drawing.Point(398, 456);
            this.btnMonter.Name = "btnMonter";
            this.btnMonter.Size = new System.Drawing.Size(50, 23);
            this.btnMonter.TabIndex = 49;
            this.btnMonter.Text = "Monter";
            this.btnMonter.UseVisualStyleBackColor = true;
            // 
            // btnDescendre
            // 
            this.btnDescendre.Location = new System.Drawing.Point(398, 481);
            this.btnDescendre.Name = "btnDescendre";
            this.btnDescendre.Size = new System.Drawing.Size(50, 23);
            this.btnDescendre.TabIndex = 50;
            this.btnDescendre.Text = "Desc.";
            this.btnDescendre.UseVisualStyleBackColor = true;
            // 
            // lblHeure
            // 
            this.lblHeure.AutoSize = true;
            this.lblHeure.Location = new System.Drawing.Point(118, 280);
            this.lblHeure.Name = "lblHeure";
            this.lblHeure.Size = new System.Drawing.Size(13, 13);
            this.lblHeure.TabIndex = 45;
            this.lblHeure.Text = "h";
            // 
            // tbMinute
            // 
            this.tbMinute.Location = new System.Drawing.Point(131, 277);
            this.tbMinute.Name = "tbMinute";
            this.tbMinute.Obligatoire = false;
            this.tbMinute.Size = new System.Drawing.Size(28, 20);
            this.tbMinute.TabIndex = 44;
            // 
            // tbDureeMatch
            // 
            this.tbDureeMatch.Location = new System.Drawing.Point(244, 277);
            this.tbDureeMatch.Name = "tbDureeMatch";
            this.tbDureeMatch.Obligatoire = false;
            this.tbDureeMatch.Size = new System.Drawing.Size(26, 20);
            this.tbDureeMatch.TabIndex = 43;
            // 
            // lblDureeMatch
            // 
            this.lblDureeMatch.AutoSize = true;
            this.lblDureeMatch.Location = new System.Drawing.Point(169, 280);
            this.lblDureeMatch.Name = "lblDureeMatch";
            this.lblDureeMatch.Size = new System.Drawing.Size(69, 13);
            this.lblDureeMatch.TabIndex = 42;
            this.lblDureeMatch.Text = "Durée Match";
            // 
            // tbHeure
            // 
            this.tbHeure.Location = new System.Drawing.Point(84, 277);
            this.tbHeure.Name = "tbHeure";
            this.tbHeure.Obligatoire = false;
            this.tbHeure.Size = new System.Drawing.Size(28, 20);
            this.tbHeure.TabIndex = 41;
            // 
            // lblHeureDebut
            // 
            this.lblHeureDebut.AutoSize = true;
            this.lblHeureDebut.Location = new System.Drawing.Point(12, 280);
            this.lblHeureDebut.Name = "lblHeureDebut";
            this.lblHeureDebut.Size = new System.Drawing.Size(66, 13);
            this.lblHeureDebut.TabIndex = 40;
            this.lblHeureDebut.Text = "Heure début";
            // 
            // lvEcheancier
            // 
            this.lvEcheancier.AllowColumnReorder = true;
            this.lvEcheancier.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvEcheancier.FullRowSelect = true;
            this.lvEcheancier.HideSelection = false;
            this.lvEcheancier.Location = new System.Drawing.Point(454, 25);
            this.lvEcheancier.MultiSelect = false;
            this.lvEcheancier.Name = "lvEcheancier";
            this.lvEcheancier.Size = new System.Drawing.Size(445, 475);
            this.lvEcheancier.TabIndex = 37;
            this.lvEcheancier.UseCompatibleStateImageBehavior = false;
            this.lvEcheancier.View = System.Windows.Forms.View.Details;
            // 
            // lvMatchRepartir
            // 
            this.lvMatchRepartir.AllowColumnReorder = true;
            this.lvMatchRepartir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvMatchRepartir.FullRowSelect = true;
            this.lvMatchRepartir.HideSelection = false;
            this.lvMatchRepartir.Location = new System.Drawing.Point(12, 306);
            this.lvMatchRepartir.MultiSelect = false;
            this.lvMatchRepartir.Name = "lvMatchRepartir";
            this.lvMatchRepartir.Size = new System.Drawing.Size(381, 234);
            this.lvMatchRepartir.TabIndex = 36;
            this.lvMatchRepartir.UseCompatibleStateImageBehavior = false;
            this.lvMatchRepartir.View = System.Windows.Forms.View.Details;
            // 
            // lvJoursEtSalles
            // 
            this.lvJoursEtSalles.AllowColumnReorder = true;
            this.lvJoursEtSalles.FullRowSelect = true;
            this.lvJoursEtSalles.HideSelection = false;
            this.lvJoursEtSalles.Location = new System.Drawing.Point(12, 7);
            this.lvJoursEtSalles.MultiSelect = false;
            this.lvJoursEtSalles.Name = "lvJoursEtSalles";
            this.lvJoursEtSalles.Size = new System.Drawing.Size(436, 261);
            this.lvJoursEtSalles.TabIndex = 35;
            this.lvJoursEtSalles.UseCompatibleStateImageBehavior = false;
            this.lvJoursEtSalles.View = System.Windows.Forms.View.Details;
            // 
            // lblNombreMatchsEcheancier
            // 
            this.lblNombreMatchsEcheancier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNombreMatchsEcheancier.Location = new System.Drawing.Point(469, 515);
            this.lblNombreMatchsEcheancier.Name = "lblNombreMatchsEcheancier";
            this.lblNombreMatchsEcheancier.Size = new System.Drawing.Size(430, 13);
            this.lblNombreMatchsEcheancier.TabIndex = 34;
            this.lblNombreMatchsEcheancier.Text = "X matchs placés";
            this.lblNombreMatchsEcheancier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEcheancier
            // 
            this.lblEcheancier.Location = new System.Drawing.Point(454, 9);
            this.lblEcheancier.Name = "lblEcheancier";
            this.lblEcheancier.Size = new System.Drawing.Size(440, 13);
            this.lblEcheancier.TabIndex = 33;
            this.lblEcheancier.Text = "Echéancier";
            this.lblEcheancier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbNumPremierMatch
            // 
            this.tbNumPremierMatch.Location = new System.Drawing.Point(399, 277);
            this.tbNumPremierMatch.Name = "tbNumPremierMatch";
            this.tbNumPremierMatch.Obligatoire = false;
            this.tbNumPremierMatch.Size = new System.Drawing.Size(35, 20);
            this.tbNumPremierMatch.TabIndex = 28;
            // 
            // lblNumPremierMatch
            // 
            this.lblNumPremierMatch.AutoSize = true;
            this.lblNumPremierMatch.Location = new System.Drawing.Point(288, 280);
            this.lblNumPremierMatch.Name = "lblNumPremierMatch";
            this.lblNumPremierMatch.Size = new System.Drawing.Size(105, 13);
            this.lblNumPremierMatch.TabIndex = 27;
            this.lblNumPremierMatch.Text = "N° du Premier Match";
            // 
            // RepartitionMatchs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 552);
            this.Controls.Add(this.btnDescendre);
            this.Controls.Add(this.btnMonter);
            this.Controls.Add(this.btnRepartirMatch2Echeance);
            this.Controls.Add(this.btnRepartirTour2Echeance);
            this.Controls.Add(this.lblHeure);
            this.Controls.Add(this.tbMinute);
            this.Controls.Add(this.tbDureeMatch);
            this.Controls.Add(this.lblDureeMatch);
            this.Controls.Add(this.tbHeure);
            this.Controls.Add(this.lblHeureDebut);
            this.Controls.Add(this.lvEcheancier);
            this.Controls.Add(this.lvMatchRepartir);
            this.Controls.Add(this.lvJoursEtSalles);
            this.Controls.Add(this.lblNombreMatchsEcheancier);
            this.Controls.Add(this.lblEcheancier);
            this.Controls.Add(this.btnEcheance2RepartirTour);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.tbNumPremierMatch);
            this.Controls.Add(this.lblNumPremierMatch);
            this.Controls.Add(this.btnFermer);
            this.Name = "RepartitionMatchs";
            this.Text = "Répartition des Matchs";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnFermer;
        private TextBoxInt_alvoto tbNumPremierMatch;
        private Label_alvoto lblNumPremierMatch;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnEcheance2RepartirTour;
        private Label_alvoto lblEcheancier;
        private Label_alvoto lblNombreMatchsEcheancier;
        private ListView_alvoto lvJoursEtSalles;
        private ListView_alvoto lvMatchRepartir;
        private ListView_alvoto lvEcheancier;
        private TextBoxInt_alvoto tbHeure;
        private Label_alvoto lblHeureDebut;
        private TextBoxInt_alvoto tbDureeMatch;
        private Label_alvoto lblDureeMatch;
        private TextBoxInt_alvoto tbMinute;
        private Label_alvoto lblHeure;
        private System.Windows.Forms.Button btnRepartirTour2Echeance;
        private System.Windows.Forms.Button btnRepartirMatch2Echeance;
        private System.Windows.Forms.Button btnMonter;
        private System.Windows.Forms.Button btnDescendre;
    }
}
