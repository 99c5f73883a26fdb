/*
 * Builds a results export when the form loads. For each tableau of the current tournament it
 * recomputes team points and ranks that tableau's teams by match, set and point averages. It then
 * writes one resultat line per team that has at least one licensed player into ficheres.xml in the
 * application folder, and shows the file path and the line count in the text box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Saisie
{
    public partial class Exportation : Form
    {
        public Exportation()
        {
            InitializeComponent();
            this.btnQuitter.Click += (e, i) => this.Close();
            this.llExtraBad.LinkClicked += (e, i) => System.Diagnostics.Process.Start("http://www.tournoi-sport.example/sport/extrabad.php");
            this.llFolderResultat.LinkClicked += (e, i) => System.Diagnostics.Process.Start(Application.StartupPath);
            // The export runs on Load, so every opening of the form runs it again.
            this.Load += new EventHandler(Exportation_Load);
        }

        void Exportation_Load(object sender, EventArgs e)
        {
            String tResultat = "";
            int nbLigne = 0;
            foreach (Tableau tA in Globale.TournoisEnCours.Tableaux)
            {
                // This is called before the ranking query, which reads the teams' averages.
                tA.RecalculPointsEquipesTableau();
                int iTableau = tA.Id_Tableau;
                String libTableau = tA.ToString();
                // place counts every ranked team, even those skipped for lack of a licence, so if
                // the team ranked 1 has no licensed player, the next team written still gets place
                // 2.
                int place = 1;
                var lstEquipes = from s in Globale.TournoisEnCours.Equipes_Tournoi
                                 where s.Id_Tableau == iTableau && s.Id_Equipe > 0
                                 orderby s.Average_Match descending, s.Average_Set descending, s.Average_Point descending
                                 select s;
                foreach (Equipe e2 in lstEquipes)
                {
                    String resultat = "<place>" + place.ToString() + "</place><type>" + tA.Type + "</type><categorie>" + tA.Categorie + "</categorie>";
                    String joueurs = "";

                    if (e2.Id_Joueur1 != 0)
                    {
                        var j = Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur1);
                        if (j != null && j.Num_Licence != "")
                            joueurs += "<licence1>" + j.Num_Licence + "</licence1>";
                    }
                    if (e2.Id_Joueur2 != 0)
                    {
                        var j = Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur2);
                        if (j != null && j.Num_Licence != "")
                            joueurs += "<licence2>" + j.Num_Licence + "</licence2>";
                    }

                    // A team whose players all lack a licence number produces no line and is not
                    // counted in nbLigne.
                    if (joueurs != "")
                    {
                        tResultat += "<resultat>" + joueurs + resultat + "</resultat>\n";
                        nbLigne++;
                    }
                    place++;
                }
            }

            String ficResultat = Application.StartupPath + "\\ficheres.xml";
            Globale.WriteCreateFile(ficResultat, "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><resultats>" + tResultat + "</resultats>");

            this.rtbExp.Text = "Les résultats du tournoi sont disponibles dans le fichier " + ficResultat + "\nNombre de lignes : " + nbLigne.ToString();
        }
    }
}
