/*
 * Shows an about box with a version label, a developer label, a link and a close button. The
 * constructor builds these controls in InitializeComponent and only then attaches the Click, Load
 * and LinkClicked handlers, because the fields are null before that call. Loading centres the
 * window, clicking the link starts a process for the same address shown as its text, and the
 * button closes the form.
 */
using System;
using System.Drawing; 

namespace RondeSuisse
{
	/// <summary>
	/// Description résumée de AProposDe.
	/// </summary>
	public class AProposDe : System.Windows.Forms.Form
	{
        private Label_alvoto lblRondeSuisse;
		private System.Windows.Forms.Button btnQuitter;
		private System.Windows.Forms.LinkLabel llCallavan;
        private Label_alvoto lblDeveloppe;
		
        /// <summary>
        /// Releases the components container only on explicit disposal, then lets the base form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.lblRondeSuisse = new RondeSuisse.Label_alvoto();
            this.btnQuitter = new System.Windows.Forms.Button();
            this.llCallavan = new System.Windows.Forms.LinkLabel();
            this.lblDeveloppe = new RondeSuisse.Label_alvoto();
            this.SuspendLayout();
            // 
            // lblRondeSuisse
            // 
            this.lblRondeSuisse.Location = new System.Drawing.Point(21, 22);
            this.lblRondeSuisse.Name = "lblRondeSuisse";
            this.lblRondeSuisse.Size = new System.Drawing.Size(259, 18);
            this.lblRondeSuisse.TabIndex = 0;
            this.lblRondeSuisse.Text = "RondeSuisse V3.1";
            this.lblRondeSuisse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnQuitter
            // 
            this.btnQuitter.Location = new System.Drawing.Point(12, 134);
            this.btnQuitter.Name = "btnQuitter";
            this.btnQuitter.Size = new System.Drawing.Size(268, 23);
            this.btnQuitter.TabIndex = 1;
            this.btnQuitter.Text = "Quitter";
            this.btnQuitter.UseVisualStyleBackColor = true;
            // 
            // llCallavan
            // 
            this.llCallavan.Location = new System.Drawing.Point(9, 93);
            this.llCallavan.Name = "llCallavan";
            this.llCallavan.Size = new System.Drawing.Size(268, 23);
            this.llCallavan.TabIndex = 2;
            this.llCallavan.TabStop = true;
            this.llCallavan.Text = "http://www.callavan.example";
            this.llCallavan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeveloppe
            // 
            this.lblDeveloppe.Location = new System.Drawing.Point(12, 55);
            this.lblDeveloppe.Name = "lblDeveloppe";
            this.lblDeveloppe.Size = new System.Drawing.Size(259, 18);
            this.lblDeveloppe.TabIndex = 3;
            this.lblDeveloppe.Text = "Développé par la société Callavan";
            this.lblDeveloppe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AProposDe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 169);
            this.Controls.Add(this.lblDeveloppe);
            this.Controls.Add(this.llCallavan);
            this.Controls.Add(this.btnQuitter);
            this.Controls.Add(this.lblRondeSuisse);
            this.Name = "AProposDe";
            this.Text = "A Propos De ...";
            this.ResumeLayout(false);

        }
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AProposDe()
		{
			InitializeComponent();

			this.btnQuitter.Click+=new System.EventHandler(this.btnQuitter_Click);
			this.Load+=new System.EventHandler(this.AProposDe_Load);
			this.llCallavan.LinkClicked+=new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCallavan_LinkClicked);
		}

		private void llCallavan_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            System.Diagnostics.Process.Start("http://www.callavan.example");
		}

		private void AProposDe_Load(object sender, System.EventArgs e)
		{
			this.CenterToScreen();
		}

		private void btnQuitter_Click(object sender, System.EventArgs e)
		{
			Close();
		}


	}
}
