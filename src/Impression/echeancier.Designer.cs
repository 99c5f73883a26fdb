namespace RondeSuisse.Impression
{
    partial class echeancier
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
            this.lvJoursEtSalles = new ListView_alvoto();
            this.btnImprEcheancier = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvJoursEtSalles
            // 
            this.lvJoursEtSalles.AllowColumnReorder = true;
            this.lvJoursEtSalles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvJoursEtSalles.FullRowSelect = true;
            this.lvJoursEtSalles.HideSelection = false;
            this.lvJoursEtSalles.Location = new System.Drawing.Point(12, 12);
            this.lvJoursEtSalles.MultiSelect = false;
            this.lvJoursEtSalles.Name = "lvJoursEtSalles";
            this.lvJoursEtSalles.Size = new System.Drawing.Size(629, 221);
            this.lvJoursEtSalles.TabIndex = 1;
            this.lvJoursEtSalles.UseCompatibleStateImageBehavior = false;
            this.lvJoursEtSalles.View = System.Windows.Forms.View.Details;
            // 
            // btnImprEcheancier
            // 
            this.btnImprEcheancier.Location = new System.Drawing.Point(12, 239);
            this.btnImprEcheancier.Name = "btnImprEcheancier";
            this.btnImprEcheancier.Size = new System.Drawing.Size(629, 23);
            this.btnImprEcheancier.TabIndex = 2;
            this.btnImprEcheancier.Text = "Imprimer échéancier";
            this.btnImprEcheancier.UseVisualStyleBackColor = true;
            // 
            // echeancier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 266);
            this.Controls.Add(this.btnImprEcheancier);
            this.Controls.Add(this.lvJoursEtSalles);
            this.Name = "echeancier";
            this.Text = "echeancier";
            this.ResumeLayout(false);
        }

        private ListView_alvoto lvJoursEtSalles;
        private System.Windows.Forms.Button btnImprEcheancier;
    }
}
