namespace RondeSuisse.Saisie
{
    partial class Paire
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private RadioButton_alvoto rbDoubleH;
        private RadioButton_alvoto rbDoubleD;
        private RadioButton_alvoto rbMixte;
        private System.Windows.Forms.GroupBox gbTableau;
        private Label_alvoto lblJoueurSeul;
        private Label_alvoto lblPartDispo;
        private ListBox_alvoto lbJoueursSeuls;
        private ListBox_alvoto lbPartenairesDispos;
        private ListBox_alvoto lbPairesProposees;
        private Label_alvoto lblPairesProposees;
        private ListBox_alvoto lbPairesDefinitives;
        private Label_alvoto lblPairesDefinitives;
        private System.Windows.Forms.Button btnProp2Def;
        private System.Windows.Forms.Button btnProp2DefAll;
        private System.Windows.Forms.Button btnDef2Prop;
        private System.Windows.Forms.Button btnSeul2Prop;
        private System.Windows.Forms.Button btnProp2Seul;
        private System.Windows.Forms.Button btnFermer;
        private ComboBox_alvoto cmbCategorie;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTableau = new System.Windows.Forms.GroupBox();
            this.rbDoubleH = new RondeSuisse.RadioButton_alvoto();
            this.rbMixte = new RondeSuisse.RadioButton_alvoto();
            this.rbDoubleD = new RondeSuisse.RadioButton_alvoto();
            this.btnProp2Def = new System.Windows.Forms.Button();
            this.btnProp2DefAll = new System.Windows.Forms.Button();
            this.btnDef2Prop = new System.Windows.Forms.Button();
            this.btnSeul2Prop = new System.Windows.Forms.Button();
            this.btnProp2Seul = new System.Windows.Forms.Button();
            this.lbPairesDefinitives = new RondeSuisse.ListBox_alvoto();
            this.lblPairesDefinitives = new RondeSuisse.Label_alvoto();
            this.lbPairesProposees = new RondeSuisse.ListBox_alvoto();
            this.lblPairesProposees = new RondeSuisse.Label_alvoto();
            this.lbPartenairesDispos = new RondeSuisse.ListBox_alvoto();
            this.lbJoueursSeuls = new RondeSuisse.ListBox_alvoto();
            this.lblPartDispo = new RondeSuisse.Label_alvoto();
            this.lblJoueurSeul = new RondeSuisse.Label_alvoto();
            this.btnFermer = new System.Windows.Forms.Button();
            this.cmbCategorie = new RondeSuisse.ComboBox_alvoto();
            this.gbTableau.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTableau
            // 
            this.gbTableau.Controls.Add(this.rbDoubleH);
            this.gbTableau.Controls.Add(this.rbMixte);
            this.gbTableau.Controls.Add(this.rbDoubleD);
            this.gbTableau.Location = new System.Drawing.Point(12, 3);
            this.gbTableau.Name = "gbTableau";
            this.gbTableau.Size = new System.Drawing.Size(212, 40);
            this.gbTableau.TabIndex = 3;
            this.gbTableau.TabStop = false;
            this.gbTableau.Text = "Tableau";
            // 
            // rbDoubleH
            // 
            this.rbDoubleH.AutoSize = true;
            this.rbDoubleH.Location = new System.Drawing.Point(19, 15);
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
            this.rbMixte.Location = new System.Drawing.Point(159, 15);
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
            this.rbDoubleD.Location = new System.Drawing.Point(88, 15);
            this.rbDoubleD.Name = "rbDoubleD";
            this.rbDoubleD.Size = new System.Drawing.Size(41, 17);
            this.rbDoubleD.TabIndex = 1;
            this.rbDoubleD.TabStop = true;
            this.rbDoubleD.Text = "DD";
            this.rbDoubleD.UseVisualStyleBackColor = true;
            // 
            // btnProp2Def
            // 
            this.btnProp2Def.Location = new System.Drawing.Point(334, 326);
            this.btnProp2Def.Name = "btnProp2Def";
            this.btnProp2Def.Size = new System.Drawing.Size(33, 23);
            this.btnProp2Def.TabIndex = 13;
            this.btnProp2Def.Text = ">";
            this.btnProp2Def.UseVisualStyleBackColor = true;
            // 
            // btnProp2DefAll
            // 
            this.btnProp2DefAll.Location = new System.Drawing.Point(334, 430);
            this.btnProp2DefAll.Name = "btnProp2DefAll";
            this.btnProp2DefAll.Size = new System.Drawing.Size(33, 23);
            this.btnProp2DefAll.TabIndex = 14;
            this.btnProp2DefAll.Text = ">>";
            this.btnProp2DefAll.UseVisualStyleBackColor = true;
            // 
            // btnDef2Prop
            // 
            this.btnDef2Prop.Location = new System.Drawing.Point(334, 355);
            this.btnDef2Prop.Name = "btnDef2Prop";
            this.btnDef2Prop.Size = new System.Drawing.Size(33, 23);
            this.btnDef2Prop.TabIndex = 15;
            this.btnDef2Prop.Text = "<";
            this.btnDef2Prop.UseVisualStyleBackColor = true;
            // 
            // btnSeul2Prop
            // 
            this.btnSeul2Prop.Location = new System.Drawing.Point(12, 276);
            this.btnSeul2Prop.Name = "btnSeul2Prop";
            this.btnSeul2Prop.Size = new System.Drawing.Size(155, 23);
            this.btnSeul2Prop.TabIndex = 16;
            this.btnSeul2Prop.Text = "Proposer cette paire";
            this.btnSeul2Prop.UseVisualStyleBackColor = true;
            // 
            // btnProp2Seul
            // 
            this.btnProp2Seul.Location = new System.Drawing.Point(173, 276);
            this.btnProp2Seul.Name = "btnProp2Seul";
            this.btnProp2Seul.Size = new System.Drawing.Size(155, 23);
            this.btnProp2Seul.TabIndex = 17;
            this.btnProp2Seul.Text = "Annuler cette paire";
            this.btnProp2Seul.UseVisualStyleBackColor = true;
            // 
            // lbPairesDefinitives
            // 
            this.lbPairesDefinitives.FormattingEnabled = true;
            this.lbPairesDefinitives.Location = new System.Drawing.Point(394, 71);
            this.lbPairesDefinitives.Name = "lbPairesDefinitives";
            this.lbPairesDefinitives.Size = new System.Drawing.Size(316, 407);
            this.lbPairesDefinitives.TabIndex = 12;
            // 
            // lblPairesDefinitives
            // 
            this.lblPairesDefinitives.Location = new System.Drawing.Point(391, 42);
            this.lblPairesDefinitives.Name = "lblPairesDefinitives";
            this.lblPairesDefinitives.Size = new System.Drawing.Size(319, 26);
            this.lblPairesDefinitives.TabIndex = 11;
            this.lblPairesDefinitives.Text = "Paires définitives";
            this.lblPairesDefinitives.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPairesProposees
            // 
            this.lbPairesProposees.FormattingEnabled = true;
            this.lbPairesProposees.Location = new System.Drawing.Point(12, 319);
            this.lbPairesProposees.Name = "lbPairesProposees";
            this.lbPairesProposees.Size = new System.Drawing.Size(316, 134);
            this.lbPairesProposees.TabIndex = 10;
            // 
            // lblPairesProposees
            // 
            this.lblPairesProposees.Location = new System.Drawing.Point(9, 302);
            this.lblPairesProposees.Name = "lblPairesProposees";
            this.lblPairesProposees.Size = new System.Drawing.Size(319, 14);
            this.lblPairesProposees.TabIndex = 9;
            this.lblPairesProposees.Text = "Paires proposées";
            this.lblPairesProposees.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPartenairesDispos
            // 
            this.lbPartenairesDispos.FormattingEnabled = true;
            this.lbPartenairesDispos.Location = new System.Drawing.Point(173, 71);
            this.lbPartenairesDispos.Name = "lbPartenairesDispos";
            this.lbPartenairesDispos.Size = new System.Drawing.Size(155, 199);
            this.lbPartenairesDispos.TabIndex = 8;
            // 
            // lbJoueursSeuls
            // 
            this.lbJoueursSeuls.FormattingEnabled = true;
            this.lbJoueursSeuls.Location = new System.Drawing.Point(12, 71);
            this.lbJoueursSeuls.Name = "lbJoueursSeuls";
            this.lbJoueursSeuls.Size = new System.Drawing.Size(155, 199);
            this.lbJoueursSeuls.TabIndex = 7;
            // 
            // lblPartDispo
            // 
            this.lblPartDispo.Location = new System.Drawing.Point(170, 46);
            this.lblPartDispo.Name = "lblPartDispo";
            this.lblPartDispo.Size = new System.Drawing.Size(152, 26);
            this.lblPartDispo.TabIndex = 6;
            this.lblPartDispo.Text = "Partenaires disponibles";
            this.lblPartDispo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJoueurSeul
            // 
            this.lblJoueurSeul.Location = new System.Drawing.Point(9, 46);
            this.lblJoueurSeul.Name = "lblJoueurSeul";
            this.lblJoueurSeul.Size = new System.Drawing.Size(158, 26);
            this.lblJoueurSeul.TabIndex = 5;
            this.lblJoueurSeul.Text = "Joueurs seuls";
            this.lblJoueurSeul.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFermer.Location = new System.Drawing.Point(12, 459);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(316, 23);
            this.btnFermer.TabIndex = 18;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            // 
            // cmbCategorie
            // 
            this.cmbCategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategorie.FormattingEnabled = true;
            this.cmbCategorie.Location = new System.Drawing.Point(253, 14);
            this.cmbCategorie.Name = "cmbCategorie";
            this.cmbCategorie.Size = new System.Drawing.Size(187, 21);
            this.cmbCategorie.TabIndex = 26;
            // 
            // Paire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 494);
            this.Controls.Add(this.cmbCategorie);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnProp2Seul);
            this.Controls.Add(this.btnSeul2Prop);
            this.Controls.Add(this.btnDef2Prop);
            this.Controls.Add(this.btnProp2DefAll);
            this.Controls.Add(this.btnProp2Def);
            this.Controls.Add(this.lbPairesDefinitives);
            this.Controls.Add(this.lblPairesDefinitives);
            this.Controls.Add(this.lbPairesProposees);
            this.Controls.Add(this.lblPairesProposees);
            this.Controls.Add(this.lbPartenairesDispos);
            this.Controls.Add(this.lbJoueursSeuls);
            this.Controls.Add(this.lblPartDispo);
            this.Controls.Add(this.lblJoueurSeul);
            this.Controls.Add(this.gbTableau);
            this.Name = "Paire";
            this.Text = "Constitution des Paires";
            this.gbTableau.ResumeLayout(false);
            this.gbTableau.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
