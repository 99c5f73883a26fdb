namespace RondeSuisse.Saisie
{
    partial class Exportation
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
            this.btnQuitter = new System.Windows.Forms.Button();
            this.lblExp = new System.Windows.Forms.Label();
            this.llExtraBad = new System.Windows.Forms.LinkLabel();
            this.rtbExp = new RichTextBox_alvoto();
            this.llFolderResultat = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnQuitter
            // 
            this.btnQuitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnQuitter.Location = new System.Drawing.Point(0, 280);
            this.btnQuitter.Name = "btnQuitter";
            this.btnQuitter.Size = new System.Drawing.Size(664, 23);
            this.btnQuitter.TabIndex = 6;
            this.btnQuitter.Text = "Quitter";
            this.btnQuitter.UseVisualStyleBackColor = true;
            // 
            // lblExp
            // 
            this.lblExp.AutoSize = true;
            this.lblExp.Location = new System.Drawing.Point(12, 5);
            this.lblExp.Name = "lblExp";
            this.lblExp.Size = new System.Drawing.Size(257, 13);
            this.lblExp.TabIndex = 10;
            this.lblExp.Text = "Information pour importer les résultats dans l'ExtraBad";
            // 
            // llExtraBad
            // 
            this.llExtraBad.Location = new System.Drawing.Point(513, 5);
            this.llExtraBad.Name = "llExtraBad";
            this.llExtraBad.Size = new System.Drawing.Size(139, 13);
            this.llExtraBad.TabIndex = 9;
            this.llExtraBad.TabStop = true;
            this.llExtraBad.Text = "Qu'est ce que l'ExtraBad ?";
            this.llExtraBad.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rtbExp
            // 
            this.rtbExp.Location = new System.Drawing.Point(12, 21);
            this.rtbExp.Name = "rtbExp";
            this.rtbExp.Size = new System.Drawing.Size(640, 240);
            this.rtbExp.TabIndex = 8;
            this.rtbExp.Text = "";
            // 
            // llFolderResultat
            // 
            this.llFolderResultat.Location = new System.Drawing.Point(12, 264);
            this.llFolderResultat.Name = "llFolderResultat";
            this.llFolderResultat.Size = new System.Drawing.Size(640, 13);
            this.llFolderResultat.TabIndex = 11;
            this.llFolderResultat.TabStop = true;
            this.llFolderResultat.Text = "Accéder directement au répertoire des résultats";
            this.llFolderResultat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Exportation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 303);
            this.Controls.Add(this.llFolderResultat);
            this.Controls.Add(this.lblExp);
            this.Controls.Add(this.llExtraBad);
            this.Controls.Add(this.rtbExp);
            this.Controls.Add(this.btnQuitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "Exportation";
            this.Text = "Exportation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnQuitter;
        private System.Windows.Forms.Label lblExp;
        private System.Windows.Forms.LinkLabel llExtraBad;
        private RichTextBox_alvoto rtbExp;
        private System.Windows.Forms.LinkLabel llFolderResultat;
    }
}
