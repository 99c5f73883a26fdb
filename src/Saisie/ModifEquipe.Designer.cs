namespace RondeSuisse.Saisie
{
    partial class ModifEquipe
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
            this.gbTableau = new System.Windows.Forms.GroupBox();
            this.rbDoubleH = new RadioButton_alvoto();
            this.rbMixte = new RadioButton_alvoto();
            this.rbDoubleD = new RadioButton_alvoto();
            this.btnAffecteNlleEquipe = new System.Windows.Forms.Button();
            this.btnFermer = new System.Windows.Forms.Button();
            this.cmbJoueurs = new System.Windows.Forms.ComboBox();
            this.lblRemplacement = new Label_alvoto();
            this.lblAvertissement = new Label_alvoto();
            this.lblJoueurRestant = new Label_alvoto();
            this.lbPairesDefinitives = new ListBox_alvoto();
            this.lblPairesDefinitives = new Label_alvoto();
            this.lbPartenairesDispos = new ListBox_alvoto();
            this.cmbCategorie = new ComboBox_alvoto();
            this.gbTableau.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTableau
            // 
            this.gbTableau.Controls.Add(this.rbDoubleH);
            this.gbTableau.Controls.Add(this.rbMixte);
            this.gbTableau.Controls.Add(this.rbDoubleD);
            this.gbTableau.Location = new System.Drawing.Point(12, 6);
            this.gbTableau.Name = "gbTableau";
            this.gbTableau.Size = new System.Drawing.Size(191, 40);
            this.gbTableau.TabIndex = 3;
            this.gbTableau.TabStop = false;
            this.gbTableau.Text = "Tableau";
            // 
            // rbDoubleH
            // 
            this.rbDoubleH.AutoSize = true;
            this.rbDoubleH.Location = new System.Drawing.Point(19, 19);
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
            this.rbMixte.Location = new System.Drawing.Point(137, 19);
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
            this.rbDoubleD.Location = new System.Drawing.Point(76, 19);
            this.rbDoubleD.Name = "rbDoubleD";
            this.rbDoubleD.Size = new System.Drawing.Size(41, 17);
            this.rbDoubleD.TabIndex = 1;
            this.rbDoubleD.TabStop = true;
            this.rbDoubleD.Text = "DD";
            this.rbDoubleD.UseVisualStyleBackColor = true;
            // 
            // btnAffecteNlleEquipe
            // 
            this.btnAffecteNlleEquipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAffecteNlleEquipe.Location = new System.Drawing.Point(115, 436);
            this.btnAffecteNlleEquipe.Name = "btnAffecteNlleEquipe";
            this.btnAffecteNlleEquipe.Size = new System.Drawing.Size(431, 23);
            this.btnAffecteNlleEquipe.TabIndex = 16;
            this.btnAffecteNlleEquipe.Text = "Affecter cette nouvelle paire";
            this.btnAffecteNlleEquipe.UseVisualStyleBackColor = true;
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFermer.Location = new System.Drawing.Point(12, 436);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(97, 23);
            this.btnFermer.TabIndex = 18;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            // 
            // cmbJoueurs
            // 
            this.cmbJoueurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoueurs.FormattingEnabled = true;
            this.cmbJoueurs.Location = new System.Drawing.Point(343, 117);
            this.cmbJoueurs.Name = "cmbJoueurs";
            this.cmbJoueurs.Size = new System.Drawing.Size(203, 21);
            this.cmbJoueurs.TabIndex = 21;
            // 
            // lblRemplacement
            // 
            this.lblRemplacement.Location = new System.Drawing.Point(343, 150);
            this.lblRemplacement.Name = "lblRemplacement";
            this.lblRemplacement.Size = new System.Drawing.Size(200, 26);
            this.lblRemplacement.TabIndex = 22;
            this.lblRemplacement.Text = "Joueur Partenaire";
            this.lblRemplacement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAvertissement
            // 
            this.lblAvertissement.BackColor = System.Drawing.Color.Red;
            this.lblAvertissement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvertissement.ForeColor = System.Drawing.Color.White;
            this.lblAvertissement.Location = new System.Drawing.Point(12, 49);
            this.lblAvertissement.Name = "lblAvertissement";
            this.lblAvertissement.Size = new System.Drawing.Size(534, 42);
            this.lblAvertissement.TabIndex = 20;
            this.lblAvertissement.Text = "ATTENTION : Pas de vérification. La nouvelle équipe prendra automatiquement la place de l'ancienne, y compris pour les matchs déjà joués";
            this.lblAvertissement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJoueurRestant
            // 
            this.lblJoueurRestant.Location = new System.Drawing.Point(343, 96);
            this.lblJoueurRestant.Name = "lblJoueurRestant";
            this.lblJoueurRestant.Size = new System.Drawing.Size(197, 26);
            this.lblJoueurRestant.TabIndex = 19;
            this.lblJoueurRestant.Text = "Joueur Restant";
            this.lblJoueurRestant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPairesDefinitives
            // 
            this.lbPairesDefinitives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPairesDefinitives.FormattingEnabled = true;
            this.lbPairesDefinitives.Location = new System.Drawing.Point(12, 117);
            this.lbPairesDefinitives.Name = "lbPairesDefinitives";
            this.lbPairesDefinitives.Size = new System.Drawing.Size(316, 316);
            this.lbPairesDefinitives.TabIndex = 12;
            // 
            // lblPairesDefinitives
            // 
            this.lblPairesDefinitives.Location = new System.Drawing.Point(12, 96);
            this.lblPairesDefinitives.Name = "lblPairesDefinitives";
            this.lblPairesDefinitives.Size = new System.Drawing.Size(319, 26);
            this.lblPairesDefinitives.TabIndex = 11;
            this.lblPairesDefinitives.Text = "Equipes";
            this.lblPairesDefinitives.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPartenairesDispos
            // 
            this.lbPartenairesDispos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPartenairesDispos.FormattingEnabled = true;
            this.lbPartenairesDispos.Location = new System.Drawing.Point(343, 179);
            this.lbPartenairesDispos.Name = "lbPartenairesDispos";
            this.lbPartenairesDispos.Size = new System.Drawing.Size(203, 251);
            this.lbPartenairesDispos.TabIndex = 8;
            // 
            // cmbCategorie
            // 
            this.cmbCategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategorie.FormattingEnabled = true;
            this.cmbCategorie.Location = new System.Drawing.Point(343, 21);
            this.cmbCategorie.Name = "cmbCategorie";
            this.cmbCategorie.Size = new System.Drawing.Size(203, 21);
            this.cmbCategorie.TabIndex = 27;
            // 
            // ModifEquipe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 463);
            this.Controls.Add(this.cmbCategorie);
            this.Controls.Add(this.lblRemplacement);
            this.Controls.Add(this.cmbJoueurs);
            this.Controls.Add(this.lblAvertissement);
            this.Controls.Add(this.lblJoueurRestant);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnAffecteNlleEquipe);
            this.Controls.Add(this.lbPairesDefinitives);
            this.Controls.Add(this.lblPairesDefinitives);
            this.Controls.Add(this.lbPartenairesDispos);
            this.Controls.Add(this.gbTableau);
            this.Name = "ModifEquipe";
            this.Text = "Changement d'un joueur dans une équipes";
            this.gbTableau.ResumeLayout(false);
            this.gbTableau.PerformLayout();
            this.ResumeLayout(false);
        }

        private RadioButton_alvoto rbDoubleH;
        private RadioButton_alvoto rbDoubleD;
        private RadioButton_alvoto rbMixte;
        private System.Windows.Forms.GroupBox gbTableau;
        private ListBox_alvoto lbPartenairesDispos;
        private ListBox_alvoto lbPairesDefinitives;
        private Label_alvoto lblPairesDefinitives;
        private System.Windows.Forms.Button btnAffecteNlleEquipe;
        private System.Windows.Forms.Button btnFermer;
        private Label_alvoto lblJoueurRestant;
        private Label_alvoto lblAvertissement;
        private System.Windows.Forms.ComboBox cmbJoueurs;
        private Label_alvoto lblRemplacement;
        private ComboBox_alvoto cmbCategorie;
    }
}
