/*
 * Builds the convocation letters for a tournament as one HTML file and opens it for printing. On
 * load, the form fills its text fields from the current tournament. On print, it writes those
 * fields back to the tournament, recomputes each player's convocation date, and turns a common
 * HTML block with placeholder tokens into one filled block per club. The blocks are joined, merged
 * into the template read from the Modeles folder beside the executable, written to convocation.htm
 * in the user's Personal folder and shown in an ImprWeb dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Impression
{
    public class convocation : Form
    {
        private Label_alvoto lblExpediteur;
        private RichTextBox_alvoto rtbExpediteur;
        private Label_alvoto lblFaitA;
        private TextBox_alvoto tbLieu;
        private Label_alvoto lblLe;
        private RichTextBox_alvoto rtbTexteDebut;
        private Label_alvoto lblTexteDebut;
        private RichTextBox_alvoto rtbTexteFin;
        private Label_alvoto lblTexteFin;
        private TextBox_alvoto tbSignature;
        private Label_alvoto lblSignature;
        private System.Windows.Forms.Button btnImprconvoc;

        private System.ComponentModel.IContainer components = null;

        public convocation()
        {
            InitializeComponent();

            this.Load += new EventHandler(convocation_Load);
            btnImprconvoc.Click += new EventHandler(btnImprconvoc_Click);
        }

        private void btnImprconvoc_Click(object sender, EventArgs e)
        {
            // Calcul des dates de convocation
            var joueurs = from s in Globale.TournoisEnCours.Joueurs_Tournoi select s;
            // Runs for every tournament player before any club block is built.
            foreach (Joueur s in joueurs) s.CalculDateConvocation();

            // Mémorisation des champs ancombrant (pas de binding pour eux)
            Globale.TournoisEnCours.Convoc_Expediteur = this.rtbExpediteur.Text;
            // Stored on the tournament, so convocation_Load shows these values the next time the
            // form opens.
            Globale.TournoisEnCours.Convoc_Lieu = this.tbLieu.Text;
            Globale.TournoisEnCours.Convoc_Signature = this.tbSignature.Text;
            Globale.TournoisEnCours.Convoc_Texte_Debut = this.rtbTexteDebut.Text;
            Globale.TournoisEnCours.Convoc_Texte_Fin = this.rtbTexteFin.Text;

            String S_NomFichier = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\convocation.htm";
            String S_NomModele = Application.StartupPath + "\\Modeles\\convocation.htm";

            // Récupère le modèle
            string texte = Globale.ReadFile(S_NomModele);
            // Récupère les zones communes
            String s_common = "<div class=date>Fait à " + Globale.TournoisEnCours.Convoc_Lieu + " le " + DateTime.Now.ToShortDateString() + "</div>\n\n";
            // Line breaks in the multi-line fields become <BR/> so they survive in HTML; place and
            // signature are inserted as typed.
            s_common += "<div class=expediteur>" + Globale.TournoisEnCours.Convoc_Expediteur.Replace("\n", "<BR/>") + "</div>\n\n";
            // The upper-case words are placeholder tokens that each club's copy replaces below;
            // this common block holds no club data.
            s_common += "<div class=destinataire>CONVOCDESTINATAIRE</div><br/><br/><br/>\n\n";
            s_common += "<div class=textedebut>" + Globale.TournoisEnCours.Convoc_Texte_Debut.Replace("\n", "<BR/>") + "</div><br/>\n\n";
            s_common += "<div class=club>CONVOCCLUB</div>\n\n";
            s_common += "<div class=tableau>\n<table class=convoc>\n<TR><TD class=cellcentre>Nom et classement</TD><TD class=cellcentre>Convocation</TD><TD class=cellcentre>Simple</TD><TD class=cellcentre>Double</TD><TD class=cellcentre>Mixte</TD><TD class=cellcentre>Inscription</TD><TR>\nLIGNETERRAIN\n</table>\n</div>\n\n";
            s_common += "<div class=tableau>\n<table class=convocresume>\n<TR>\n<TD class=cellgauche>NOMBREJOUEURS</TD>\n<TD class=cellcentre>TOTALINSCRIPTIONS</TD>\n<TD class=cellcentre>DEJAREGLE</TD>\n<TD class=celldroite>AREMBOURSER</TD>\n<TR>\n</table>\n</div>\n\n";
            s_common += "<div class=textefin>" + Globale.TournoisEnCours.Convoc_Texte_Fin.Replace("\n", "<BR/>") + "</div><br/><br/>\n\n";
            s_common += "<div class=signature>" + Globale.TournoisEnCours.Convoc_Signature + "</div><br/><br/>\n\n";
            s_common += "<div class=saut></div>\n";
            // Récupère les clubs qui ont des inscriptions
            // Generation d'une liste de tous les clubs ayant au moins un joueur inscrit
            String S_Clubs = "";
            // Every club in Clubs_Tournoi yields a block, in Libelle order. A club without players
            // gets an empty table, a count of 0 and a total of 0.00.
            var clubs = from s in Globale.TournoisEnCours.Clubs_Tournoi orderby s.Libelle select s;
            foreach (Club c in clubs)
            {
                // Reset for each club, so each summary totals only that club's players.
                decimal D_TotalMontant = 0;
                // Génération de la liste des joueurs
                string lclubs = s_common;
                // Ajout du responsable du club
                lclubs = lclubs.Replace("CONVOCDESTINATAIRE", c.GetResponsableHTML());
                // Ajout du libelé du club
                lclubs = lclubs.Replace("CONVOCCLUB", c.Libelle + " (" + c.Sigle + " - " + c.Departement.ToString() + ")");
                // Players of this club, ordered by simple, double and mixte ranking, then by Nom
                // and Prenom.
                var joueurs1 = from s in Globale.TournoisEnCours.Joueurs_Tournoi where s.Id_Club == c.Id_Club orderby s.Class_Simple, s.Class_Double, s.Class_Mixte, s.Nom, s.Prenom select s;
                // Génerer la liste des joueurs
                String lignesterrain = "";
                foreach (Joueur j in joueurs1)
                {
                    // Calculer le montant total
                    decimal montant = j.GetInscriptionCout();
                    // A cost of -1 adds nothing and prints as "--". For costs 12.00, -1 and 8.50,
                    // the cells read 12.00, -- and 8.50, and the total is 20.50.
                    D_TotalMontant += montant == -1 ? 0 : montant;
                    String sMontant = montant == -1 ? "--" : montant.ToString("0.00");
                    // générer le terrain
                    lignesterrain = lignesterrain + "<TR>\n<TD class=cellgauche>" + j.ToStringNomPrenom() + "</TD>\n<TD class=cellgauche>" + j.Getconvocation() + " </TD>\n<TD class=cellcentre>" + j.GetInscriptionSimple() + " </TD>\n<TD class=cellcentre>" + j.GetInscriptionDouble() + " </TD>\n<TD class=cellcentre>" + j.GetInscriptionMixte() + " </TD>\n<TD class=celldroite>" + sMontant + " </TD>\n</TR>\n\n";
                }
                lclubs = lclubs.Replace("LIGNETERRAIN", lignesterrain);
                // Count() enumerates the query again, over the same players as the rows above.
                lclubs = lclubs.Replace("NOMBREJOUEURS", "Nombre de joueurs : " + joueurs1.Count());
                lclubs = lclubs.Replace("TOTALINSCRIPTIONS", "Total Inscription : " + D_TotalMontant.ToString("0.00") + " €");
                lclubs = lclubs.Replace("DEJAREGLE", "Déjà réglé : " + c.Paiement.ToString("0.00") + " €");
                // The balance is payment minus total: with 30.00 paid and 20.50 due it prints
                // 9.50, and an underpayment prints a negative amount.
                lclubs = lclubs.Replace("AREMBOURSER", "A rembourser : " + (c.Paiement - D_TotalMontant).ToString("0.00") + " €");

                // Ajout des éléments au texte
                S_Clubs = S_Clubs + lclubs;
            }
            // Changement du texte dans le texte du modèle
            texte = Impression.AfficheImpression(texte, "CONVOCATIONS_TEXTE", S_Clubs);
            // Sauvegarde le fichier
            if (!Globale.WriteCreateFile(S_NomFichier, texte))
            {
                // A failed write stops here, so the print dialog opens only after a successful
                // write.
                Globale.Alerte("Erreur lors de la création du fichier " + S_NomFichier);
                return;
            }
            // Lancer l'impression
            ImprWeb imprime = new ImprWeb("Convocations", S_NomFichier);
            imprime.ShowDialog();
        }

        /// <summary>
        /// Loads the form from the fields that btnImprconvoc_Click stores. The date label shows
        /// today's date, and printing reads DateTime.Now again for the letter date.
        /// </summary>
        private void convocation_Load(object sender, EventArgs e)
        {
            rtbExpediteur.Text = Globale.TournoisEnCours.Convoc_Expediteur;
            tbLieu.Text = Globale.TournoisEnCours.Convoc_Lieu;
            tbSignature.Text = Globale.TournoisEnCours.Convoc_Signature;
            rtbTexteDebut.Text = Globale.TournoisEnCours.Convoc_Texte_Debut;
            rtbTexteFin.Text = Globale.TournoisEnCours.Convoc_Texte_Fin;
            lblLe.Text = "le " + DateTime.Now.ToShortDateString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form; tbLieu and tbSignature have Obligatoire set to false.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExpediteur = new Label_alvoto();
            this.rtbExpediteur = new RichTextBox_alvoto();
            this.lblFaitA = new Label_alvoto();
            this.tbLieu = new TextBox_alvoto();
            this.lblLe = new Label_alvoto();
            this.rtbTexteDebut = new RichTextBox_alvoto();
            this.lblTexteDebut = new Label_alvoto();
            this.rtbTexteFin = new RichTextBox_alvoto();
            this.lblTexteFin = new Label_alvoto();
            this.tbSignature = new TextBox_alvoto();
            this.lblSignature = new Label_alvoto();
            this.btnImprconvoc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExpediteur
            // 
            this.lblExpediteur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExpediteur.Location = new System.Drawing.Point(12, 9);
            this.lblExpediteur.Name = "lblExpediteur";
            this.lblExpediteur.Size = new System.Drawing.Size(246, 19);
            this.lblExpediteur.TabIndex = 0;
            this.lblExpediteur.Text = "Expéditeur";
            this.lblExpediteur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtbExpediteur
            // 
            this.rtbExpediteur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbExpediteur.Location = new System.Drawing.Point(15, 31);
            this.rtbExpediteur.Name = "rtbExpediteur";
            this.rtbExpediteur.Size = new System.Drawing.Size(243, 96);
            this.rtbExpediteur.TabIndex = 1;
            this.rtbExpediteur.Text = "";
            // 
            // lblFaitA
            // 
            this.lblFaitA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFaitA.Location = new System.Drawing.Point(442, 31);
            this.lblFaitA.Name = "lblFaitA";
            this.lblFaitA.Size = new System.Drawing.Size(42, 19);
            this.lblFaitA.TabIndex = 2;
            this.lblFaitA.Text = "Fait à";
            this.lblFaitA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLieu
            // 
            this.tbLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLieu.Location = new System.Drawing.Point(517, 31);
            this.tbLieu.Name = "tbLieu";
            this.tbLieu.Obligatoire = false;
            this.tbLieu.Size = new System.Drawing.Size(100, 20);
            this.tbLieu.TabIndex = 3;
            // 
            // lblLe
            // 
            this.lblLe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLe.Location = new System.Drawing.Point(623, 32);
            this.lblLe.Name = "lblLe";
            this.lblLe.Size = new System.Drawing.Size(180, 19);
            this.lblLe.TabIndex = 4;
            this.lblLe.Text = "le";
            this.lblLe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rtbTexteDebut
            // 
            this.rtbTexteDebut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbTexteDebut.Location = new System.Drawing.Point(15, 164);
            this.rtbTexteDebut.Name = "rtbTexteDebut";
            this.rtbTexteDebut.Size = new System.Drawing.Size(779, 155);
            this.rtbTexteDebut.TabIndex = 6;
            this.rtbTexteDebut.Text = "";
            // 
            // lblTexteDebut
            // 
            this.lblTexteDebut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTexteDebut.Location = new System.Drawing.Point(12, 142);
            this.lblTexteDebut.Name = "lblTexteDebut";
            this.lblTexteDebut.Size = new System.Drawing.Size(782, 19);
            this.lblTexteDebut.TabIndex = 5;
            this.lblTexteDebut.Text = "Texte Début";
            this.lblTexteDebut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtbTexteFin
            // 
            this.rtbTexteFin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbTexteFin.Location = new System.Drawing.Point(12, 348);
            this.rtbTexteFin.Name = "rtbTexteFin";
            this.rtbTexteFin.Size = new System.Drawing.Size(791, 155);
            this.rtbTexteFin.TabIndex = 8;
            this.rtbTexteFin.Text = "";
            // 
            // lblTexteFin
            // 
            this.lblTexteFin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTexteFin.Location = new System.Drawing.Point(21, 326);
            this.lblTexteFin.Name = "lblTexteFin";
            this.lblTexteFin.Size = new System.Drawing.Size(782, 19);
            this.lblTexteFin.TabIndex = 7;
            this.lblTexteFin.Text = "Texte Fin";
            this.lblTexteFin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSignature
            // 
            this.tbSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSignature.Location = new System.Drawing.Point(517, 107);
            this.tbSignature.Name = "tbSignature";
            this.tbSignature.Obligatoire = false;
            this.tbSignature.Size = new System.Drawing.Size(277, 20);
            this.tbSignature.TabIndex = 10;
            // 
            // lblSignature
            // 
            this.lblSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSignature.Location = new System.Drawing.Point(442, 107);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new System.Drawing.Size(57, 19);
            this.lblSignature.TabIndex = 9;
            this.lblSignature.Text = "Signature";
            this.lblSignature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnImprconvoc
            // 
            this.btnImprconvoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprconvoc.Location = new System.Drawing.Point(12, 509);
            this.btnImprconvoc.Name = "btnImprconvoc";
            this.btnImprconvoc.Size = new System.Drawing.Size(791, 23);
            this.btnImprconvoc.TabIndex = 11;
            this.btnImprconvoc.Text = "Imprimer convocations";
            this.btnImprconvoc.UseVisualStyleBackColor = true;
            // 
            // convocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 537);
            this.Controls.Add(this.btnImprconvoc);
            this.Controls.Add(this.tbSignature);
            this.Controls.Add(this.lblSignature);
            this.Controls.Add(this.rtbTexteFin);
            this.Controls.Add(this.lblTexteFin);
            this.Controls.Add(this.rtbTexteDebut);
            this.Controls.Add(this.lblTexteDebut);
            this.Controls.Add(this.lblLe);
            this.Controls.Add(this.tbLieu);
            this.Controls.Add(this.lblFaitA);
            this.Controls.Add(this.rtbExpediteur);
            this.Controls.Add(this.lblExpediteur);
            this.Name = "convocation";
            this.Text = "Convocations";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
