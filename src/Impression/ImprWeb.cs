using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;




namespace RondeSuisse.Impression
{
    public class ImprWeb : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel pBas;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button btnImprimer;
        private System.Windows.Forms.Button btnConfigurer;
        private System.Windows.Forms.Button btnFermer;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

        #region Code généré par le Concepteur de Windows Form
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pBas = new System.Windows.Forms.Panel();
            this.btnFermer = new System.Windows.Forms.Button();
            this.btnImprimer = new System.Windows.Forms.Button();
            this.btnConfigurer = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pBas.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBas
            // 
            this.pBas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBas.Controls.Add(this.btnFermer);
            this.pBas.Controls.Add(this.btnImprimer);
            this.pBas.Controls.Add(this.btnConfigurer);
            this.pBas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBas.Location = new System.Drawing.Point(0, 479);
            this.pBas.Name = "pBas";
            this.pBas.Size = new System.Drawing.Size(669, 65);
            this.pBas.TabIndex = 0;
            // 
            // btnFermer
            // 
            this.btnFermer.Location = new System.Drawing.Point(11, 14);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(197, 36);
            this.btnFermer.TabIndex = 2;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            // 
            // btnImprimer
            // 
            this.btnImprimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimer.Location = new System.Drawing.Point(234, 14);
            this.btnImprimer.Name = "btnImprimer";
            this.btnImprimer.Size = new System.Drawing.Size(197, 34);
            this.btnImprimer.TabIndex = 1;
            this.btnImprimer.Text = "Imprimer";
            this.btnImprimer.UseVisualStyleBackColor = true;
            // 
            // btnConfigurer
            // 
            this.btnConfigurer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigurer.Location = new System.Drawing.Point(459, 14);
            this.btnConfigurer.Name = "btnConfigurer";
            this.btnConfigurer.Size = new System.Drawing.Size(197, 36);
            this.btnConfigurer.TabIndex = 0;
            this.btnConfigurer.Text = "Configurer";
            this.btnConfigurer.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(669, 479);
            this.webBrowser1.TabIndex = 1;
            // 
            // ImprWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 544);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.pBas);
            this.Name = "ImprWeb";
            this.Text = "ImprWeb";
            this.pBas.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        public ImprWeb(string stTitre, string stHtml)
        {
            InitializeComponent();
            this.Text = stTitre;
            webBrowser1.Navigate(new Uri(stHtml));

            btnImprimer.Click += new EventHandler(btnImprimer_Click);
            btnConfigurer.Click += new EventHandler(btnConfigurer_Click);
            btnFermer.Click += new EventHandler(btnFermer_Click);
            Load += new EventHandler(ImprWeb_Load);
        }

        void btnFermer_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void ImprWeb_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        void btnConfigurer_Click(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.ShowDialog();
        }


        void btnImprimer_Click(object sender, EventArgs e)
        {
            webBrowser1.Print();
        }

    }
}
