namespace RondeSuisse.Saisie
{
    partial class Ligue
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
            this.lblSigle = new RondeSuisse.Label_alvoto();
            this.tbSigle = new RondeSuisse.TextBox_alvoto();
            this.lblNom = new RondeSuisse.Label_alvoto();
            this.tbNom = new RondeSuisse.TextBox_alvoto();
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
            this.splitContainer1.Panel2.Controls.Add(this.lblNom);
            this.splitContainer1.Panel2.Controls.Add(this.tbNom);
            this.splitContainer1.Panel2.Controls.Add(this.lblSigle);
            this.splitContainer1.Panel2.Controls.Add(this.tbSigle);
            // 
            // lblSigle
            // 
            this.lblSigle.AutoSize = true;
            this.lblSigle.Location = new System.Drawing.Point(38, 55);
            this.lblSigle.Name = "lblSigle";
            this.lblSigle.Size = new System.Drawing.Size(30, 13);
            this.lblSigle.TabIndex = 0;
            this.lblSigle.Text = "Sigle";
            // 
            // tbSigle
            // 
            this.tbSigle.Location = new System.Drawing.Point(144, 52);
            this.tbSigle.Name = "tbSigle";
            this.tbSigle.Obligatoire = false;
            this.tbSigle.Size = new System.Drawing.Size(114, 20);
            this.tbSigle.TabIndex = 1;
            // 
            // lblNom
            // 
            this.lblNom.AutoSize = true;
            this.lblNom.Location = new System.Drawing.Point(38, 102);
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new System.Drawing.Size(29, 13);
            this.lblNom.TabIndex = 2;
            this.lblNom.Text = "Nom";
            // 
            // tbNom
            // 
            this.tbNom.Location = new System.Drawing.Point(144, 99);
            this.tbNom.Name = "tbNom";
            this.tbNom.Obligatoire = false;
            this.tbNom.Size = new System.Drawing.Size(297, 20);
            this.tbNom.TabIndex = 3;
            // 
            // Ligue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 441);
            this.Name = "Ligue";
            this.Text = "Ligue";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Label_alvoto lblSigle;
        private TextBox_alvoto tbSigle;
        private Label_alvoto lblNom;
        private TextBox_alvoto tbNom;
    }
}
