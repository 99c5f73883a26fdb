/*
 * Builds printable HTML reports for the tournament held in Globale.TournoisEnCours: player lists,
 * statistics, round pairings, results, rankings, match sheets and score sheets. Each public method
 * follows the same sequence. It loads a template from the Modeles folder under the application's
 * startup path and builds HTML fragments from the tournament's lists. It then swaps placeholder
 * keywords for those fragments through AfficheImpression, writes the page to a fixed .htm name in
 * the user's Personal folder, and opens it in a modal ImprWeb dialog. If the write fails, the
 * method raises an alert and returns without showing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RondeSuisse.Impression
{
    /// <summary>
    /// Holds no fields; every member is static and reads the current tournament through Globale, so
    /// callers must have Globale.TournoisEnCours set before calling any report method.
    /// </summary>
    class Impression
    {
        /// <summary>
        /// Substitutes with String.Replace, which is ordinal and case-sensitive and replaces every
        /// occurrence of the keyword, not just the first. Only the replacement text is passed
        /// through Globale.Normal2CaractSpeciaux; the template itself is left untouched.
        /// String.Replace throws if the keyword is null or empty. Example:
        /// "&lt;h1&gt;TITRE&lt;/h1&gt;" with keyword "TITRE" and text "Open" gives "&lt;h1&gt;" +
        /// the converted "Open" + "&lt;/h1&gt;".
        /// </summary>
        public static string AfficheImpression(string stTextOrigine, string stChaineRemplace, string stTextRemplacement)
        {
            return stTextOrigine.Replace(stChaineRemplace, Globale.Normal2CaractSpeciaux(stTextRemplacement));
        }

        /// <summary>
        /// stFichier is a bare name without extension, because ".htm" is appended to it. The same
        /// general.htm template is used for any title and body the caller supplies.
        /// </summary>
        public static void Impression_General(string stFichier, string stTitre, string stDetail)
        {
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + stFichier + ".htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\general.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse du template */
            /* Remise en page */
            stTemplate = AfficheImpression(stTemplate, "TITRE", stTitre);
            // DETAIL is replaced after TITRE, so this pass also scans the title text just
            // inserted; a title that itself contains DETAIL would be rewritten as well.
            stTemplate = AfficheImpression(stTemplate, "DETAIL", stDetail);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                // Returning here keeps the dialog from opening on a file that was not written.
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb(stTitre, stPathFichierOut);
            // ShowDialog is modal, so the method returns only once the user closes the viewer.
            imprWeb.ShowDialog();
        }

        /// <summary>
        /// Lists every player of the tournament, one line each, sorted by Nom then Prenom.
        /// </summary>
        public static void Impression_Joueurs()
        {
            // The query is deferred and is enumerated twice, here and at the formatting loop. Each
            // pass re-sorts the same Joueur objects, so the convocation data computed in the first
            // pass is still there in the second.
            var lstJoueurs = from s in Globale.TournoisEnCours.Joueurs_Tournoi orderby s.Nom, s.Prenom select s;
            foreach (Joueur joueur in lstJoueurs)
            {
                // Has to run before Getconvocation is read in the formatting loop below.
                joueur.CalculDateConvocation();
            }
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\joueur.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\joueur.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse du template */
            /* Remise en page */
            string stJoueurs = "";
            foreach (Joueur joueur in lstJoueurs)
            {
                Club club = Globale.TournoisEnCours.Recherche_Club(joueur.Id_Club);
                // Builds lines such as "name - club - convocation<br/>" followed by a newline. The
                // club comes from looking up the player's Id_Club among the tournament's clubs.
                stJoueurs += joueur.ToStringNomPrenom() + " - " + club.ToString() + " - " + joueur.Getconvocation() + "<br/>" + "\n";
            }
            // With no players, stJoueurs stays empty and the LISTEJOUEURS keyword is simply
            // removed from the page.
            stTemplate = AfficheImpression(stTemplate, "LISTEJOUEURS", stJoueurs);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Joueurs", stPathFichierOut);
            imprWeb.ShowDialog();
          
        }


        /// <summary>
        /// Groups players under their club. Clubs are sorted by Sigle then Libelle, and within a
        /// club players are sorted by Prenom then Nom, which is the reverse of the key order used
        /// in the plain player list.
        /// </summary>
        public static void Impression_Joueurs_Club()
        {
            var lstJoueurs = from s in Globale.TournoisEnCours.Joueurs_Tournoi orderby s.Nom, s.Prenom select s;
            foreach (Joueur joueur in lstJoueurs)
            {
                // Convocations are computed for all players before any club block is built,
                // because each block reads Getconvocation.
                joueur.CalculDateConvocation();
            }

            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\joueurc.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\joueurc.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse du template */
            /* Remise en page */
            string stJoueurs = "";
            // Only clubs present in Clubs_Tournoi produce a block. A player whose Id_Club matches
            // none of them is not printed. A club with no players still gets its heading.
            var lstClub = from s in Globale.TournoisEnCours.Clubs_Tournoi orderby s.Sigle, s.Libelle select s;
            foreach (Club sClub in lstClub)
            {
                // Each block opens with a line break and a DIV of class club carrying the club's
                // text, so the template's style sheet can format the headings.
                string stLigne = "<BR/>" + "<DIV class=club>" + sClub.ToString() + "</DIV>" + "\n";
                // Filters the full player list once per club, so the work grows with clubs times
                // players.
                var lstPersonnes = from s in Globale.TournoisEnCours.Joueurs_Tournoi
                                      where s.Id_Club == sClub.Id_Club
                                      orderby s.Prenom, s.Nom
                                      select s;
                foreach (Joueur joueur in lstPersonnes)
                {
                    // Uses joueur.ToString() here, not the ToStringNomPrenom form used in the
                    // plain list.
                    stLigne += joueur.ToString() + " - " + joueur.Getconvocation() + "<br/>" + "\n";
                }
                stJoueurs += stLigne;
            }
            stTemplate = AfficheImpression(stTemplate, "LISTEJOUEURSCLUB", stJoueurs);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Joueurs Par Club", stPathFichierOut);
            imprWeb.ShowDialog();
        }
        
        /// <summary>
        /// Summarises one category as "type : n paire(s) inscrite(s)" parts joined by " - ",
        /// covering the five type codes in the fixed order of the array. Example: 3 teams in SH and
        /// 2 in Mx give "SH : 3 paire(s) inscrite(s) - Mx : 2 paire(s) inscrite(s)". A category
        /// with no matching tableau or no teams gives an empty string.
        /// </summary>
        private static string Impression_Stat_Categorie(CategorieCompositionEquipe categorie)
        {
            string[] types = new string[5] { "SH", "SD", "DH", "DD", "Mx" };
            string stCat = "";
            foreach (string stType in types) 
            {
                Tableau tableau = Globale.TournoisEnCours.Recherche_Tableau(new TypeCompositionEquipe(stType), categorie);
                // A type with no tableau in this category is skipped without adding anything.
                if (tableau == null) continue;
                var inscrit = from s in Globale.TournoisEnCours.Equipes_Tournoi
                              where s.Id_Tableau == tableau.Id_Tableau
                              select s;
                // Counts the teams whose Id_Tableau matches, so the number includes every team
                // registered in the tableau.
                int iTaille = inscrit.Count();
                if (iTaille > 0)
                {
                    // The separator goes in only when a part already exists, so there is no
                    // leading " - ".
                    if (stCat.Length > 0) stCat += " - ";
                    stCat += stType + " : ";
                    stCat += iTaille + " paire(s) inscrite(s)";
                }
            }
            return stCat;
        }

        /// <summary>
        /// Fills the statistics template with global counts and one line per category.
        /// </summary>
        public static void Impression_Stat()
        {
            var lstJoueurs = from s in Globale.TournoisEnCours.Joueurs_Tournoi orderby s.Nom, s.Prenom select s;
            foreach (Joueur joueur in lstJoueurs)
            {
                // Convocation dates are recomputed for every player here, exactly as in the player
                // reports.
                joueur.CalculDateConvocation();
            }
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\stat.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\stat.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse du template */
            /* Remise en page */
            stTemplate = AfficheImpression(stTemplate, "TITRESTAT", "Statistiques " + Globale.TournoisEnCours.Libelle);
            string stGeneral = "";
            stGeneral += Globale.TournoisEnCours.Ligues_Tournoi.Count.ToString() + " ligue(s) représentée(s) <BR/>\n";
            stGeneral += Globale.TournoisEnCours.Clubs_Tournoi.Count.ToString() + " club(s) représentés) <BR/>\n";
            stGeneral += Globale.TournoisEnCours.Joueurs_Tournoi.Count.ToString() + " joueurs inscrits <BR/>\n";
            // Matches with a negative Id_Equipe2 are left out of the count. The other reports
            // treat those as a team with no opponent, so only real pairings are counted.
            stGeneral += Globale.TournoisEnCours.Matchs.Where(m => m.Id_Equipe2 >= 0).Count() + " matchs<BR/>\n";
            stTemplate = AfficheImpression(stTemplate, "DETAILGEN", stGeneral);
            string stCategorie = "";
            foreach (CategorieCompositionEquipe categorie in Globale.TournoisEnCours.Categories)
            {
                // Every category gets a line, even when Impression_Stat_Categorie returns an empty
                // string, in which case the line ends right after the colon.
                stCategorie += categorie.Libelle + " : " + Impression_Stat_Categorie(categorie) + "<br/>";
            }
            stTemplate = AfficheImpression(stTemplate, "SERIE_CAT", stCategorie);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Statistiques", stPathFichierOut);
            imprWeb.ShowDialog();          

        }


        /// <summary>
        /// Prints the pairings of one round of one tableau in match-number order, followed by the
        /// teams that have no opponent in that round.
        /// </summary>
        public static void Impression_Matchs_Tour(Tableau tableau, int iTour)
        {
            int iTableau = tableau.Id_Tableau;
            string stTableau = tableau.ToString();
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\matchs.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\matchs.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse des matchs */
            var lstEquipes = new List<Equipe>();
            string stLigne = "";
            var lstMatchs = from m in Globale.TournoisEnCours.Matchs where m.Id_Tableau == iTableau && m.Tour_Jeu == iTour orderby m.Numero_Match select m;
            foreach (var match in lstMatchs)
            {
                int iGagnant = 0;
                // GetResultat fills iGagnant by reference, and only for finished matches. An
                // unfinished match keeps iGagnant at 0 and shows "En attente".
                string stResultat = match.Etat == Match.Etat_Match.Termine ? match.GetResultat(ref iGagnant) : "En attente";

                Equipe equipe1 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
                // A first team that cannot be found drops the whole match, including any waiting
                // entry; so does a second team that cannot be found.
                if (equipe1 == null) continue;
                // A negative second team id marks a team with no opponent this round; no match row
                // is written for it.
                if (match.Id_Equipe2 < 0)
                    lstEquipes.Add(equipe1);
                else
                {
                    Equipe equipe2 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
                    if (equipe2 == null) continue;
                    stLigne += "<TR>\n";
                    stLigne += "<TD class=cellcentre>" + match.Numero_Match.ToString() + "</TD>\n";
                    // The vainqueur cell holds team 1 only when iGagnant is 1, otherwise team 2.
                    // So for an unfinished match (iGagnant 0), team 2 sits in this cell and team 1
                    // in the fourth.
                    stLigne += "<TD class=vainqueur>" + (iGagnant == 1 ? equipe1.ToString() : equipe2.ToString()) + "</TD>\n";
                    stLigne += "<TD class=cellcentre>CONTRE</TD>\n";
                    stLigne += "<TD> " + (iGagnant != 1 ? equipe1.ToString() : equipe2.ToString() ) + "</TD>\n";
                    stLigne += "</TR>\n";
                    stLigne += "<TR>\n";
                    stLigne += "<TD> </TD>\n";
                    // Each match takes two table rows: the teams, then an empty cell followed by
                    // the result spanning three columns.
                    stLigne += "<TD colspan=3 class=tdresultat>" + stResultat + "</TD>\n";
                    stLigne += "</TR>\n";
                }
            }
            /* Equipes en attente */
            foreach (Equipe equipe in lstEquipes)
            {
                // Teams with no opponent get a single four-column row, placed after every match
                // row in the order their matches were read.
                stLigne += "<TR>\n";
                stLigne += "<TD colspan=4 class=tdresultat>Equipe en attente : " + equipe.ToString() + "</TD>\n";
                stLigne += "</TR>\n";
            }

            // MATCHLIGNE is filled before MATCHTOUR and MATCHTITRE. Those later passes also scan
            // the inserted rows.
            stTemplate = AfficheImpression(stTemplate, "MATCHLIGNE", stLigne);
            // Produces text such as "3 " followed by the tableau's text for round 3.
            stTemplate = AfficheImpression(stTemplate, "MATCHTOUR", iTour.ToString() + " " + stTableau);
            stTemplate = AfficheImpression(stTemplate, "MATCHTITRE", Globale.TournoisEnCours.Libelle);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Matchs Tour N°" + iTour.ToString() + " " + stTableau, stPathFichierOut);
            imprWeb.ShowDialog();            
            
        }


        /// <summary>
        /// Lists every finished two-team match of the tournament, grouped by tableau in the order
        /// of Tableaux, then by round, then by match number.
        /// </summary>
        public static void Impression_Resultat_Final()
        {
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\resultf.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\resultf.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse des matchs */
            string stLigne = "";
            foreach (Tableau tableau in Globale.TournoisEnCours.Tableaux)
            {
                // Called for every tableau before its matches are read.
                tableau.RecalculPointsEquipesTableau();
                int iTableau = tableau.Id_Tableau;
                string stTableau = tableau.ToString();
                // Rounds run from 1 up to NombreTourPossible(), which is evaluated again on each
                // iteration; if it returns 0, the tableau adds no rows.
                for (int iTour = 1; iTour <= tableau.NombreTourPossible(); iTour++)
                {
                    // Requires Id_Equipe2 > 0, so matches with a negative or zero second team are
                    // left out, as are unfinished ones.
                    var lstMatchs = from m in Globale.TournoisEnCours.Matchs 
                        where m.Id_Tableau == iTableau && m.Tour_Jeu == iTour && m.Etat == Match.Etat_Match.Termine && m.Id_Equipe2 > 0 
                        orderby m.Numero_Match select m;
                    foreach (var match in lstMatchs)
                    {
                        int iGagnant = 0;
                        // Every match reaching this point is finished, so GetResultat always sets
                        // iGagnant for the winner and loser columns below.
                        string stResultat = match.GetResultat(ref iGagnant);

                        Equipe equipe1 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
                        if (equipe1 == null) continue;
                        Equipe equipe2 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
                        if (equipe2 == null) continue;
                        stLigne += "<TR>\n";
                        // The row shows the tableau, then the winner, then the other team, then
                        // the result; there is no round or match-number column.
                        stLigne += "<TD class=cellcentre>" + stTableau + "</TD>\n";
                        stLigne += "<TD class=vainqueur>" + (iGagnant == 1 ? equipe1.ToString() : equipe2.ToString()) + "</TD>\n";
                        stLigne += "<TD> " + (iGagnant != 1 ? equipe1.ToString() : equipe2.ToString()) + "</TD>\n";
                        stLigne += "<TD class=cellcentre>" + stResultat + "</TD>\n";
                        stLigne += "</TR>\n";
                    }

                }
            }
            stTemplate = AfficheImpression(stTemplate, "MATCHLIGNE", stLigne);
            stTemplate = AfficheImpression(stTemplate, "MATCHTITRE", Globale.TournoisEnCours.Libelle);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Résultats", stPathFichierOut);
            imprWeb.ShowDialog();          
        }


        /// <summary>
        /// Ranks the teams of one tableau by Average_Match, then Average_Set, then Average_Point,
        /// all descending.
        /// </summary>
        public static void Impression_Classement_Tableau(Tableau tableau)
        {
            // Called before the ranking query, whose ordering reads the Average_ fields of the
            // teams.
            tableau.RecalculPointsEquipesTableau();
            int iTableau = tableau.Id_Tableau;
            string stTableau = tableau.ToString();
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\classement.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\classement.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse des matchs */
            int i = 1;
            string stLigne = "";
            // Teams with an Id_Equipe of 0 or less are left out of the ranking.
            var lstClassement = from s in Globale.TournoisEnCours.Equipes_Tournoi where s.Id_Tableau == iTableau && s.Id_Equipe > 0
                                orderby s.Average_Match descending, s.Average_Set descending, s.Average_Point descending select s;
            foreach (var equipe in lstClassement)
            {
                stLigne += "<TR>\n";
                stLigne += "<TD class=cellcentre>" + i.ToString() + "</TD>\n";
                stLigne += "<TD>" + equipe.ToStringComplete() + "</TD>\n";
                // Each row has five cells: rank, full team text, and the three averages in
                // sort-key order.
                stLigne += "<TD class=cellcentre>" + equipe.Average_Match + "</TD>\n";
                stLigne += "<TD class=cellcentre>" + equipe.Average_Set + "</TD>\n";
                stLigne += "<TD class=cellcentre>" + equipe.Average_Point + "</TD>\n";
                stLigne += "</TR>\n";
                i++;
            }

            stTemplate = AfficheImpression(stTemplate, "MATCHLIGNE", stLigne);
            // TABLEAUCAT is replaced after MATCHLIGNE, so this pass also scans the inserted rows.
            stTemplate = AfficheImpression(stTemplate, "TABLEAUCAT", stTableau);
            stTemplate = AfficheImpression(stTemplate, "MATCHTITRE", Globale.TournoisEnCours.Libelle);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Classement " + stTableau, stPathFichierOut);
            imprWeb.ShowDialog();          
        }


        /// <summary>
        /// Builds the honours list: for each tableau, its top-ranked teams under a bold heading
        /// row, using the same ordering as the single-tableau ranking.
        /// </summary>
        public static void Impression_Palmares()
        {
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\palmares.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\palmares.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse des matchs */
            string stClass = "";
            foreach (Tableau tableau in Globale.TournoisEnCours.Tableaux)
            {
                tableau.RecalculPointsEquipesTableau();
                int iTableau = tableau.Id_Tableau;
                string stTableau = tableau.ToString();
                string stClassement = "";
                // i starts at 1 and goes up after each row, so reaching 5 means four rows have
                // been written.
                int i = 1;
                var lstClassement = from s in Globale.TournoisEnCours.Equipes_Tournoi
                                    where s.Id_Tableau == iTableau && s.Id_Equipe > 0
                                    orderby s.Average_Match descending, s.Average_Set descending, s.Average_Point descending
                                    select s;
                foreach (var equipe in lstClassement)
                {
                    if (i == 5) break;  // Seulement les 4 premiers
                    stClassement += "<TR>\n";
                    stClassement += "<TD class=cellcentre>" + i.ToString() + "</TD>\n";
                    stClassement += "<TD>" + equipe.ToStringComplete() + "</TD>\n";
                    stClassement += "<TD class=cellcentre>" + equipe.Average_Match + "</TD>\n";
                    stClassement += "<TD class=cellcentre>" + equipe.Average_Set + "</TD>\n";
                    stClassement += "<TD class=cellcentre>" + equipe.Average_Point + "</TD>\n";
                    stClassement += "</TR>\n";
                    i++;
                }
                // A tableau with no eligible teams adds nothing, not even its heading.
                if (stClassement.Length > 0)
                {
                    // The heading spans five columns to match the five cells of each ranking row.
                    stClass += "<TR><TD colspan=5><b>" + stTableau + "</b></TD></TR>" + stClassement;
                }
            }

            stTemplate = AfficheImpression(stTemplate, "PALMARES", stClass);
            stTemplate = AfficheImpression(stTemplate, "MATCHTITRE", Globale.TournoisEnCours.Libelle);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Palmarès " , stPathFichierOut);
            imprWeb.ShowDialog();
        }

        /// <summary>
        /// Lists the finished matches of one team within its own tableau with per-match differences
        /// and running totals. Rows are ordered by round ascending, then match number descending
        /// within a round.
        /// </summary>
        public static void Impression_Resultat_Equipe(Equipe equipe)
        {
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\resultat.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\resultat.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse des matchs */
            Resultat_Match rtotal = new Resultat_Match();
            string stLigne = "";
                var lstMatchs = from m in Globale.TournoisEnCours.Matchs 
                                where 
                                m.Id_Tableau == equipe.Id_Tableau && m.Etat == Match.Etat_Match.Termine &&
                                (m.Id_Equipe1 == equipe.Id_Equipe || m.Id_Equipe2 == equipe.Id_Equipe)
                                orderby m.Tour_Jeu, m.Numero_Match descending select m;
                foreach (var match in lstMatchs)
                {
                    int iGagnant = 0;
                    string stResultat = match.GetResultat(ref iGagnant);

                    bool bEquipePrincipale = true;
                    string stAdversaire = "";
                    // Here the team is on the second side. iGagnant 1 means the other side won, so
                    // " (Perdu)" is added, and any other value adds " (Gagné)".
                    if (match.Id_Equipe1 != equipe.Id_Equipe)
                    {
                        Equipe equipe1 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
                        if (equipe1 == null) continue;
                        stAdversaire = equipe1.ToString();
                        bEquipePrincipale = false;
                        stResultat += iGagnant == 1 ? " (Perdu)" : " (Gagné)";
                    }
                    else if (match.Id_Equipe2 < 0)  // Equipe fictive
                    {
                        stAdversaire = "Equipe Fictive";
                        stResultat += " (Gagné)";
                    }
                    else
                    {
                        Equipe equipe2 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
                        if (equipe2 == null) continue;
                        stAdversaire = equipe2.ToString();
                        // On the first side, iGagnant 2 means a loss; any other value counts as a
                        // win.
                        stResultat += iGagnant == 2 ? " (Perdu)" : " (Gagné)";
                    }
                    // bEquipePrincipale tells RecalculPointsEquipeMatch which side of the match
                    // the team played on, so the differences are computed from its point of view.
                    Resultat_Match resultat = equipe.RecalculPointsEquipeMatch(match, bEquipePrincipale);

                    // Example: per-match match differences of +1, -1 and +1 give running totals of
                    // 1, 0 and 1 on the three rows.
                    rtotal.Diff_Match += resultat.Diff_Match;
                    rtotal.Diff_Set += resultat.Diff_Set;
                    rtotal.Diff_Point += resultat.Diff_Point;

                    stLigne += "<TR>\n";
                    stLigne += "<TD class=cellcentre>" + match.Tour_Jeu.ToString() + "</TD>\n";
                    stLigne += "<TD class=cellcentre>" + match.Numero_Match.ToString() + "</TD>\n";
                    // A match numbered 0 shows the text "En Atttente" instead of the opponent's
                    // name.
                    stLigne += "<TD>" + (match.Numero_Match != 0 ? stAdversaire.ToString() : "En Atttente") + "</TD>\n";
                    stLigne += "<TD>" + stResultat + "</TD>\n";
                    stLigne += "<TD class=cellcentre>" + resultat.Diff_Match.ToString() + "</TD>\n";
                    stLigne += "<TD class=cellcentre>" + resultat.Diff_Set.ToString() + "</TD>\n";
                    stLigne += "<TD class=cellcentre>" + resultat.Diff_Point.ToString() + "</TD>\n";
                    stLigne += "<TD class=cellcentre>" + rtotal.Diff_Match.ToString() + "</TD>\n";
                    stLigne += "<TD class=cellcentre>" + rtotal.Diff_Set.ToString() + "</TD>\n";
                    stLigne += "<TD class=cellcentre>" + rtotal.Diff_Point.ToString() + "</TD>\n";
                    stLigne += "</TR>\n";
                }
            stTemplate = AfficheImpression(stTemplate, "RESULTATLIGNE", stLigne);
            stTemplate = AfficheImpression(stTemplate, "RESULTATEQUIPE", equipe.ToString());

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Résultat équipe " + equipe.ToString(), stPathFichierOut);
            imprWeb.ShowDialog();
           
        }

        /// <summary>
        /// Fills the match sheet template with both teams' players, the court, the tableau and the
        /// match number.
        /// </summary>
        public static void Impression_Feuille_Match(Match match)
        {
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\fmatch.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\fmatch.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse des matchs */
            if (match.Id_Equipe1 == 0 || match.Id_Equipe2 == 0) return;
            Tableau tableau = Globale.TournoisEnCours.Recherche_Tableau(match.Id_Tableau);
            if (tableau == null) return;
            Equipe equipe1 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
            Equipe equipe2 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
            if (equipe1 == null || equipe2 == null) return;
            // Each team must have a first player; a missing second player is allowed.
            if (equipe1.Id_Joueur1 == 0 || equipe2.Id_Joueur1 == 0) return;
            Joueur joueurequipe1_1 = Globale.TournoisEnCours.Recherche_Joueur(equipe1.Id_Joueur1);
            Joueur joueurequipe2_1 = Globale.TournoisEnCours.Recherche_Joueur(equipe2.Id_Joueur1);
            if (joueurequipe1_1 == null || joueurequipe2_1 == null) return;

            // A team's cell lists its first player, then the second on a new line when Id_Joueur2
            // is non-zero and found. Otherwise the cell holds one name.
            string stNomEquipe1 = joueurequipe1_1.ToClassementClubString();
            if (equipe1.Id_Joueur2 != 0)
            {
                Joueur joueurequipe1_2 = Globale.TournoisEnCours.Recherche_Joueur(equipe1.Id_Joueur2);
                if (joueurequipe1_2 != null) stNomEquipe1 += "<br/>" + joueurequipe1_2.ToClassementClubString();
            }
            string stNomEquipe2 = joueurequipe2_1.ToClassementClubString();
            if (equipe2.Id_Joueur2 != 0)
            {
                Joueur joueurequipe2_2 = Globale.TournoisEnCours.Recherche_Joueur(equipe2.Id_Joueur2);
                if (joueurequipe2_2 != null) stNomEquipe2 += "<br/>" + joueurequipe2_2.ToClassementClubString();
            }

            stTemplate = AfficheImpression(stTemplate, "NOMJOUEURSEQ1", stNomEquipe1);
            stTemplate = AfficheImpression(stTemplate, "NOMJOUEURSEQ2", stNomEquipe2);
            // The court comes from match.Terrain as is, and the tableau and match number are
            // filled after it.
            stTemplate = AfficheImpression(stTemplate, "NUMTERRAIN", match.Terrain);
            stTemplate = AfficheImpression(stTemplate, "TABLEAUMATCH", tableau.ToString());
            stTemplate = AfficheImpression(stTemplate, "NUMEROMATCH", match.Numero_Match.ToString());

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Feuille de Match", stPathFichierOut);
            imprWeb.ShowDialog();
        }

        /// <summary>
        /// Copies the explanation template to the Personal folder unchanged, with no keyword
        /// substitution, then shows it.
        /// </summary>
        public static void Impression_Explication()
        {
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\explic.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\explic.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Explications", stPathFichierOut);
            imprWeb.ShowDialog();
        }

        /// <summary>
        /// Fills the score sheet template. It runs the same checks as the match sheet, then puts
        /// each player's short name in a separate slot and the clubs of each team together in one
        /// cell.
        /// </summary>
        public static void Impression_Feuille_Score(Match match)
        {
            /* Chemin du fichier de sortie */
            string stPathFichierOut = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\fscore.htm";
            /* Chargement du template */
            string stFichierTemplate = System.Windows.Forms.Application.StartupPath + @"\Modeles\fscore.htm";
            string stTemplate = Globale.ReadFile(stFichierTemplate);

            /* Analyse des matchs */
            if (match.Id_Equipe1 == 0 || match.Id_Equipe2 == 0) return;
            Tableau tableau = Globale.TournoisEnCours.Recherche_Tableau(match.Id_Tableau);
            if (tableau == null) return;
            Equipe equipe1 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1);
            Equipe equipe2 = Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2);
            if (equipe1 == null || equipe2 == null) return;
            if (equipe1.Id_Joueur1 == 0 || equipe2.Id_Joueur1 == 0) return;
            Joueur joueurequipe1_1 = Globale.TournoisEnCours.Recherche_Joueur(equipe1.Id_Joueur1);
            Joueur joueurequipe2_1 = Globale.TournoisEnCours.Recherche_Joueur(equipe2.Id_Joueur1);
            if (joueurequipe1_1 == null || joueurequipe2_1 == null) return;

            string stNomEquipe1J1 = joueurequipe1_1.ToShortString();
            string stNomEquipe2J1 = joueurequipe2_1.ToShortString();
            // Second-player slots start empty, so a team without a second player, or whose second
            // player is not found, has its JOUEUR2 keyword removed instead of left in the page.
            string stNomEquipe1J2 = "";
            string stNomEquipe2J2 = "";
            // A team's club cell holds its first player's club text, with the second player's club
            // text added on a new line when that player exists.
            string stClubEquipe1 = joueurequipe1_1.ToClubString();
            if (equipe1.Id_Joueur2 != 0)
            {
                Joueur joueurequipe1_2 = Globale.TournoisEnCours.Recherche_Joueur(equipe1.Id_Joueur2);
                if (joueurequipe1_2 != null)
                {
                    stClubEquipe1 += "<br/>" + joueurequipe1_2.ToClubString();

                    stNomEquipe1J2 = joueurequipe1_2.ToShortString();
                }
            }
            string stClubEquipe2 = joueurequipe2_1.ToClubString();
            if (equipe2.Id_Joueur2 != 0)
            {
                Joueur joueurequipe2_2 = Globale.TournoisEnCours.Recherche_Joueur(equipe2.Id_Joueur2);
                if (joueurequipe2_2 != null)
                {
                    stClubEquipe2 += "<br/>" + joueurequipe2_2.ToClubString();
                    stNomEquipe2J2 = joueurequipe2_2.ToShortString();

                }
            }

            stTemplate = AfficheImpression(stTemplate, "MATCHEQUIPE1", stClubEquipe1);
            stTemplate = AfficheImpression(stTemplate, "MATCHEQUIPE2", stClubEquipe2);
            stTemplate = AfficheImpression(stTemplate, "JOUEUR1EQUIPE1", stNomEquipe1J1);
            // Each player keyword is distinct, and none of them contains another as a substring,
            // so the order of these replacements does not change the result.
            stTemplate = AfficheImpression(stTemplate, "JOUEUR2EQUIPE1", stNomEquipe1J2);
            stTemplate = AfficheImpression(stTemplate, "JOUEUR1EQUIPE2", stNomEquipe2J1);
            stTemplate = AfficheImpression(stTemplate, "JOUEUR2EQUIPE2", stNomEquipe2J2);
            stTemplate = AfficheImpression(stTemplate, "TITRETOURNOI", Globale.TournoisEnCours.Libelle);
            // The date is the day the sheet is printed, in the short format of the current
            // culture.
            stTemplate = AfficheImpression(stTemplate, "DATEJOUR", DateTime.Now.ToShortDateString());
            stTemplate = AfficheImpression(stTemplate, "NUMTERRAIN", match.Terrain);
            stTemplate = AfficheImpression(stTemplate, "TABLEAUMATCH", tableau.ToString());
            stTemplate = AfficheImpression(stTemplate, "NUMEROMATCH", match.Numero_Match.ToString());

            /* Création du fichier de sortie html */
            if (!Globale.WriteCreateFile(stPathFichierOut, stTemplate))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + stPathFichierOut);
                return;
            }

            /* Affichage du fichier dans le navigateur associé */
            ImprWeb imprWeb = new ImprWeb("Feuille de Score", stPathFichierOut);
            imprWeb.ShowDialog();
        }
    }
}
