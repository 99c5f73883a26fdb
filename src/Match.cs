/*
 * Models tournament matches and draws for XML storage, decides a match winner from its set scores,
 * and sets a match's waiting, paused or blocked state from the other matches of its schedule. A
 * separate cursor class tracks how far a draw's matches have been placed into a schedule. Match
 * and Tableau reach teams, players, schedules and matches through the shared
 * Globale.TournoisEnCours object, so that object must be loaded before most methods are called.
 * EquipeGagnante feeds both result formatters, and SetEtatMatch calls SetEtatBlocage for each of
 * the four players against every other match of the same schedule. Tableau derives its round and
 * match counts from its team count, and TableauARepartir reads those counts once in Initialise and
 * then moves its cursor forward or back. A few plain classes hold imported league, club and player
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

namespace RondeSuisse {
    /// <summary>
    /// Every scalar property is written as an XML attribute, and the set list is written as
    /// repeated "Sets" elements.
    /// </summary>
    [XmlRoot("Match")]
    public class Match {
        // Attributs
        private int id_Match;
        
        /// <summary>
        /// Orders the matches of a schedule in SetEtatMatch and appears in the blocking messages.
        /// </summary>
        private int numero_Match;
        /// <summary>
        /// Zero means no schedule, and GetDatePrevue then returns DateTime.MinValue.
        /// </summary>
        private int id_Echeancier;
        private int tour_Jeu;
        
        /// <summary>
        /// Team ids use 0 for a team not yet determined, and SetEtatMatch marks the match
        /// NonCalcule while either one is 0.
        /// </summary>
        private int id_Tableau;
        private int id_Equipe1;
        private int id_Equipe2;
        /// <summary>
        /// A walkover flag on team 1 makes team 2 the winner, and the reverse holds for team 2.
        /// </summary>
        private bool eq1_WO;
        private bool eq2_WO;
        
        /// <summary>
        /// Times are kept as separate hour and minute values and are combined with the schedule's
        /// day only when a DateTime is needed.
        /// </summary>
        private int heure_Prevue;
        private int minute_Prevue;
        private int heure_Debut;
        private int minute_Debut;
        private int heure_Fin;
        private int minute_Fin;
        /// <summary>
        /// Only initialised and serialized in the code shown.
        /// </summary>
        private bool date_Fin_Init;
        
        private Etat_Match etat;
        private string terrain;
        /// <summary>
        /// The order of the sets matters, because EquipeGagnante scans them in sequence.
        /// </summary>
        private List<Set> sets_Match;

        // Contructeur
        public Match() {
            // The set list is created here so that EquipeGagnante and isAbandon can iterate it on
            // a new match. The schedule id and round number are left at 0.
            Id_Tableau = 0;

            Numero_Match = 0;
            Sets_Match = new System.Collections.Generic.List<Set>();

            Heure_Prevue = 0;
            Minute_Prevue = 0;
            Heure_Debut = 0;
            Minute_Debut = 0;
            Heure_Fin = 0;
            Minute_Fin = 0;

            // A new match starts NonCalcule until SetEtatMatch finds both teams.
            Etat = Etat_Match.NonCalcule;
            Date_Fin_Init = false;

            Terrain = "";

            Id_Equipe1 = 0;
            Id_Equipe2 = 0;
        }

        // Get/Set des attributs
        [XmlAttribute("Id_Match")]
        public int Id_Match { get { return id_Match; } set { id_Match = value; } }
        
        [XmlAttribute("Numero_Match")]
        public int Numero_Match { get { return numero_Match; } set { numero_Match = value; } }
        
        [XmlAttribute("Id_Echeancier")]
        public int Id_Echeancier { get { return id_Echeancier; } set { id_Echeancier = value; } }
        
        /// <summary>
        /// Indique le numero du tour où le match a été joué ou doit être joué.
        /// </summary>
        [XmlAttribute("Tour_Jeu")]
        public int Tour_Jeu { get { return tour_Jeu; } set { tour_Jeu = value; } }
        
        [XmlAttribute("Id_Tableau")]
        public int Id_Tableau { get { return id_Tableau; } set { id_Tableau = value; } }
        
        [XmlAttribute("Id_Equipe1")]
        public int Id_Equipe1 { get { return id_Equipe1; } set { id_Equipe1 = value; } }
        [XmlAttribute("Id_Equipe2")]
        public int Id_Equipe2 { get { return id_Equipe2; } set { id_Equipe2 = value; } }
        
        [XmlAttribute("Eq1_WO")]
        public bool Eq1_WO { get { return eq1_WO; } set { eq1_WO = value; } }
        [XmlAttribute("Eq2_WO")]
        public bool Eq2_WO { get { return eq2_WO; } set { eq2_WO = value; } }

        [XmlAttribute("Heure_Prevue")]
        public int Heure_Prevue { get { return heure_Prevue; } set { heure_Prevue = value; } }
        [XmlAttribute("Minute_Prevue")]
        public int Minute_Prevue { get { return minute_Prevue; } set { minute_Prevue = value; } }

        [XmlAttribute("Heure_Debut")]
        public int Heure_Debut { get { return heure_Debut; } set { heure_Debut = value; } }
        [XmlAttribute("Minute_Debut")]
        public int Minute_Debut { get { return minute_Debut; } set { minute_Debut = value; } }

        [XmlAttribute("Heure_Fin")]
        public int Heure_Fin { get { return heure_Fin; } set { heure_Fin = value; } }
        [XmlAttribute("Date_Fin_Init")]
        public bool Date_Fin_Init { get { return date_Fin_Init; } set { date_Fin_Init = value; } }

        [XmlAttribute("Minute_Fin")]
        public int Minute_Fin { get { return minute_Fin; } set { minute_Fin = value; } }

        [XmlAttribute("Etat")]
        public Etat_Match Etat { get { return etat; } set { etat = value; } }

        [XmlAttribute("Terrain")]
        public string Terrain { get { return terrain; } set { terrain = value; } }
        
        [XmlElement("Sets")]
        public List<Set> Sets_Match { get { return sets_Match; } set { sets_Match = value; } }

        /// <summary>
        /// SetEtatMatch assigns NonCalcule, Bloque, EnPause and EnAttente, and leaves Termine and
        /// EnCours unchanged. XmlSerializer stores the names, not the numbers.
        /// </summary>
        public enum Etat_Match { 
            Termine, EnCours, 
            NonCalcule, EnPause, 
            Bloque, EnAttente };

        public override String ToString() {
            // Only when both ids are 0 is the placeholder text returned. If one team id is not
            // found, that side reads "Equipe Fictive".
            if (Id_Equipe1 == 0 && Id_Equipe2 == 0) 
                return "Equipes à déterminer";
            else {
                Equipe eq = Globale.TournoisEnCours.Recherche_Equipe(Id_Equipe1);
                String equipe = eq == null ? "Equipe Fictive" : eq.ToString();
                Equipe eq2 = Globale.TournoisEnCours.Recherche_Equipe(Id_Equipe2);
                String equipe2 = eq2 == null ? "Equipe Fictive" : eq2.ToString();

                return equipe + " - " + equipe2;
            }
        }

        /// <summary>
        /// Indique le numéro de l'équipe qui est gagnante.
        /// 0 indique une erreur.
        /// </summary>
        public int EquipeGagnante(int iNbSetGagnant, ref String stMessage) {
            // sets[0] counts the sets won by team 1 and sets[1] those won by team 2. The winning
            // set number returned by each Set is used as an index after subtracting 1.
            int[] sets = new int[2];
            int gagnant;
            stMessage = "";

            // Walkovers are checked before any score. If both flags are set, team 2 is returned
            // because team 1's flag is tested first.
            if (Eq1_WO) return 2;
            if (Eq2_WO) return 1;

            //Parcours de tous les set, le premier à atteindre le nb de sets gagnants emporte le match
            for (int i = 0; i < Sets_Match.Count; i++) {
                // An abandon ends the scan at that set, but only if earlier sets have not already
                // decided the match.
                if (Sets_Match[i].Eq1_Abandon) return 2;
                if (Sets_Match[i].Eq2_Abandon) return 1;

                gagnant = Sets_Match[i].EquipeGagnante();
                //Check si le resultat n'est pas 0-0
                if (gagnant == 0) {
                    stMessage = "Score non valide";
                    return 0;
                }

                sets[gagnant-1]++;

                // For example, with two winning sets and sets won by teams 1, 2, 1, team 1 reaches
                // 2 at the third and last set and is returned. With sets 1, 1, 2, team 1 reaches 2
                // at the second set while a third set exists, so the method returns 0 with "Le
                // nombre de sets est faux".
                if (sets[gagnant-1] == iNbSetGagnant) {
                    //Check s'il y a qu'un seul set de plus
                    if (i != Sets_Match.Count - 1) {
                        stMessage = "Le nombre de sets est faux";
                        return 0;
                    }
            
                    return gagnant;
                }
            }

            // Reaching this point means no team got the required number of sets. For a two-set
            // target, too few sets and no winner get their own messages, and any other target
            // falls through to the generic message.
            if (iNbSetGagnant == 2) {
                if (Sets_Match.Count < 2) {
                    stMessage = "Veuillez saisir au moins 2 sets";
                    return 0;
                }
                else if (sets[0] < 2 && sets[1] < 2)
                {
                    stMessage = "Aucun Vainqueur";
                    return 0;
                }
            }

            stMessage = "Score non valide";
            return 0;
        }

        /// <summary>
        /// Verifie si le joueur est dans le match.
        /// </summary>
        /// <param name="joueur">Le joueur.</param>
        /// <returns>true si il est dedans.</returns>
        public bool isJoueurDansMatch(Joueur joueur) {
            // The method returns false if either team is missing, even when the player belongs to
            // the team that was found. Players are compared by Id_Joueur.
            Equipe e1 = Globale.TournoisEnCours.Recherche_Equipe(this.Id_Equipe1);
            Equipe e2 = Globale.TournoisEnCours.Recherche_Equipe(this.Id_Equipe2);

            if (e1 == null || e2 == null) return false;

            Joueur j1 = Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur1);
            if (j1 != null && j1.Id_Joueur == joueur.Id_Joueur) return true;
            Joueur j2 = Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur2);
            if (j2 != null && j2.Id_Joueur == joueur.Id_Joueur) return true;

            Joueur j3 = Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur1);
            if (j3 != null && j3.Id_Joueur == joueur.Id_Joueur) return true;
            Joueur j4 = Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur2);
            if (j4 != null && j4.Id_Joueur == joueur.Id_Joueur) return true;

            return false;
        }

        /// <summary>
        /// The player is taken from this match, and matchATester is the other match being checked.
        /// This match's state changes only when the player also plays in matchATester. An empty
        /// string means that player creates no conflict.
        /// </summary>
        public String SetEtatBlocage(int id_Joueur, Match matchATester, int iTemps_Pause) {
            Joueur j = Globale.TournoisEnCours.Recherche_Joueur(id_Joueur);
            if(j != null && matchATester.isJoueurDansMatch(j))
            {
                // A player currently on court in the other match blocks this match outright.
                if (matchATester.Etat == Etat_Match.EnCours) {
                    this.Etat = Etat_Match.Bloque;
                    return j.ToString() + " joue actuellement sur le match n°" + matchATester.Numero_Match;
                }

                Echeancier echeancier = Globale.TournoisEnCours.Recherche_Echeancier(this.Id_Echeancier);
                // If the schedule is not found, no message is returned and the state is left as it
                // was.
                if (echeancier == null) return "";

                DateTime debut_Prevu_matchActuel = echeancier.GetDate_Echeancier();
                // The rest period ends a given number of pause minutes after the other match's
                // recorded end time, taken on this match's schedule day. For example, an end of
                // 14:20 with a 20-minute pause gives paused until 14:40.
                DateTime dt = new DateTime(debut_Prevu_matchActuel.Year, debut_Prevu_matchActuel.Month, debut_Prevu_matchActuel.Day, matchATester.Heure_Fin, matchATester.Minute_Fin, 0);

                // The pause rule applies only when this match is already EnAttente or EnPause, so
                // a Bloque set by an earlier check in the same SetEtatMatch loop is not lowered to
                // EnPause.
                if ((this.Etat == Etat_Match.EnAttente || this.Etat == Etat_Match.EnPause) && dt.AddMinutes(iTemps_Pause) > DateTime.Now)
                {
                    this.Etat = Etat_Match.EnPause;
                    return j.ToString() + " est en pause jusqu'à " + dt.AddMinutes(iTemps_Pause).ToShortTimeString() + " du match n°" + matchATester.Numero_Match;
                }
            }
            return "";
        }

        /// <summary>
        /// Recomputes this match's state and returns one line of text per player conflict found, or
        /// an empty string.
        /// </summary>
        public String SetEtatMatch() {
            if (this.Id_Equipe1 == 0 || this.Id_Equipe2 == 0) {
                Etat = Etat_Match.NonCalcule;
                return "La composition de ce tour n'a pas été calculée";
            }

            // Finished and running matches keep their state and are not checked for conflicts.
            if (this.Etat == Etat_Match.Termine) {
                return "";
            }

            if (this.Etat == Etat_Match.EnCours) {
                return "";
            }

            Equipe e1 = Globale.TournoisEnCours.Recherche_Equipe(this.Id_Equipe1);
            Equipe e2 = Globale.TournoisEnCours.Recherche_Equipe(this.Id_Equipe2);

            if (e1 == null || e2 == null)
            {
                this.Etat = Etat_Match.NonCalcule;
                return "";
            }

            String message = "";
            //On regarde si un des joueurs joue ou est en pause sur un autre terrain
            var matchs_Echeancier = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Echeancier == this.Id_Echeancier).OrderBy(s => s.Numero_Match);
            foreach (Match m in matchs_Echeancier) {
                //On ne traite pas le match courrant
                if (this.Id_Match == m.Id_Match)
                    continue;

                if (m.Id_Equipe1 == 0 && m.Id_Equipe2 == 0) continue;
                // A match whose second team id is zero or negative is not checked for conflicts.
                if (m.Id_Equipe2 <= 0) continue;

                Tableau t = Globale.TournoisEnCours.Recherche_Tableau(m.Id_Tableau);
                // A missing draw ends the whole check with no message, leaving any state already
                // changed by earlier iterations and never setting EnAttente.
                if (t == null) return "";

                // The rest time comes from the type of the other match's draw: the double or mixed
                // value when it matches, otherwise the simple value.
                int iTemps_Pause = Globale.TournoisEnCours.Tps_Repos_Simple;
                if (t.isDouble()) iTemps_Pause = Globale.TournoisEnCours.Tps_Repos_Double;
                else if (t.isMixte()) iTemps_Pause = Globale.TournoisEnCours.Tps_Repos_Mixte;

                String stTest = "";
                // Each of the four players of this match is tested in turn, and every non-empty
                // result becomes its own line.
                stTest = SetEtatBlocage(e1.Id_Joueur1, m, iTemps_Pause);
                if (stTest.Length > 0) message += stTest+"\n";
                stTest = SetEtatBlocage(e1.Id_Joueur2, m, iTemps_Pause);
                if (stTest.Length > 0) message += stTest + "\n";

                stTest = SetEtatBlocage(e2.Id_Joueur1, m, iTemps_Pause);
                if (stTest.Length > 0) message += stTest + "\n";
                stTest = SetEtatBlocage(e2.Id_Joueur2, m, iTemps_Pause);
                if (stTest.Length > 0) message += stTest + "\n";
            }

            // Without any conflict the match becomes EnAttente, even if a previous call had left
            // it Bloque or EnPause.
            if (message.Length == 0)
            {
                this.Etat = Etat_Match.EnAttente;
                return "";
            }

            // When messages exist, the state is whatever the last conflicting SetEtatBlocage call
            // set.
            return message;
        }

        /// <summary>
        /// Renvoi les info sur le double joueur, deux lignes
        /// </summary>
        /// <returns></returns>
        public String GetInformationComplementaire() {
            // Each team that is found adds its information followed by a newline. Ids of 0 or
            // below, and teams that are not found, add nothing.
            String st = "";

            if (Id_Equipe1 > 0) {
                Equipe eq = Globale.TournoisEnCours.Recherche_Equipe(Id_Equipe1);
                if(eq != null) st = eq.GetInformationComplementaire() + "\n";
            }

            if (Id_Equipe2 > 0) {
                Equipe eq2 = Globale.TournoisEnCours.Recherche_Equipe(Id_Equipe2);
                if(eq2 != null) st += eq2.GetInformationComplementaire() + "\n";
            }

            return st;
        }

        /// <summary>
        /// Returns true as soon as any set reports an abandon.
        /// </summary>
        public bool isAbandon()
        {
            for (int i = 0; i < Sets_Match.Count(); i++)
                if (Sets_Match[i].isAbandon()) return true;
            return false;
        }

        public DateTime GetDatePrevue() {
            // A match with no schedule, or whose schedule is not found, has no planned date and
            // returns the minimum date.
            if (Id_Echeancier == 0) return DateTime.MinValue;

            Echeancier e = Globale.TournoisEnCours.Recherche_Echeancier(Id_Echeancier);
            if (e == null) return DateTime.MinValue;

            DateTime dt = e.GetDate_Echeancier();
            // The schedule's day is combined with the planned hour and minute, for example 9 and
            // 30 give 09:30 on that day. An hour outside 0–23 or a minute outside 0–59 makes the
            // DateTime constructor throw.
            return new DateTime(dt.Year, dt.Month, dt.Day, Heure_Prevue, Minute_Prevue, 0);
        }

        public String GetResultat(ref int iResult)
        {
            String st = "";
            // iResult receives 1, 2 or 0 from the tournament's winning-set count. The validation
            // message in st is discarded.
            iResult = EquipeGagnante(Globale.TournoisEnCours.Nb_Sets_Gagnants, ref st);

            if (iResult == 0) return "";
            else if (Eq1_WO) return "Eq. 1 WO";
            else if (Eq2_WO) return "Eq. 2 WO";
            else {
                st = "";
                // Each set is formatted with a flag that is true when team 1 won, and every set is
                // followed by two spaces, including the last.
                for (int i = 0; i < Sets_Match.Count; i++)
                    st += Sets_Match[i].GetResultat(iResult == 1) + "  ";
                return st;
            }
        }

        public String GetResultatDBF(ref int iResult)
        {
            String st = "";
            // Same winner logic as GetResultat, but either walkover gives the plain "WO".
            iResult = EquipeGagnante(Globale.TournoisEnCours.Nb_Sets_Gagnants, ref st);

            if (iResult == 0) return "";
            else if (Eq1_WO) return "WO";
            else if (Eq2_WO) return "WO";
            else
            {
                st = "";
                for (int i = 0; i < Sets_Match.Count; i++)
                {
                    // Sets are joined with "/" and no trailing separator, for example three sets
                    // give "a/b/c".
                    if (st.Length > 0) st += "/";
                    st += Sets_Match[i].GetResultatDBF(iResult == 1);
                }  
                    
                return st;
            }
        }
    }

    [XmlRoot("Tableau")]
    public class Tableau {
        private int id_Tableau;
        private string categorie;
        private string type;
        private Etat_Tableau etat;
        private int tour_Jeu;
        // Get/Set des attributs
        [XmlAttribute("Id_Tableau")]
        public int Id_Tableau { get { return id_Tableau; } set { id_Tableau = value; } }
        [XmlAttribute("Categorie")]
        public string Categorie { get { return categorie; } set { categorie = value; } }
        [XmlAttribute("Type")]
        public string Type { get { return type; } set { type = value; } }
        /// <summary>
        /// Type codes SH and SD are simple draws, DH and DD are doubles, and Mx is mixed.
        /// </summary>
        public bool isSimple() { return (Type == "SH" || Type == "SD"); }
        public bool isDouble() { return (Type == "DH" || Type == "DD"); }
        public bool isMixte() { return Type == "Mx"; }

        public String GetCatDBF()
        {
            // Any category not listed here, including null, maps to "S".
            if (Categorie == "Benjamin") return "BE";
            else if (Categorie == "Junior") return "JU";
            else if (Categorie == "Cadet") return "CA";
            else if (Categorie == "Minime") return "MI";
            else if (Categorie == "Poussin") return "PO";
            else if (Categorie == "Veteran") return "V";
            else return "S";
        }

        public String GetTypeDBF()
        {
            // Only the mixed code is renamed, to "DM". The other types pass through unchanged.
            if (Type == "Mx") return "DM";
            else return Type;
        }

        [XmlAttribute("Etat")]
        public Etat_Tableau Etat { get { return etat; } set { etat = value; } }
        // Get/Set des attributs
        [XmlAttribute("Tour_Jeu")]
        public int Tour_Jeu { get { return tour_Jeu; } set { tour_Jeu = value; } }

        /// <summary>
        /// Round 0 means no round played, which RecalculPointsEquipesTableau treats as a reset.
        /// </summary>
        public Tableau() {
            Etat = Etat_Tableau.NonJouer;
            Tour_Jeu = 0;
        }

        /// <summary>
        /// Chaining to this() sets the default state and round before the labels are copied.
        /// </summary>
        public Tableau(TypeCompositionEquipe Type, CategorieCompositionEquipe Categorie) : this() {
            this.Type = Type.Libelle;
            this.Categorie = Categorie.Libelle;
        }

        /// <summary>
        /// With n teams this is (n / 2) × (n − 1) using integer division, for example 6 teams give
        /// 3 × 5 = 15 and 5 teams give 2 × 4 = 8. Every call recounts the teams.
        /// </summary>
        public int GetNombreMatch() {
            return GetNbRencontreTour() * NombreTourPossible();
        }

        public int GetEquipeTour() {
            //La méthode Count ne donne pas le résultat souhaité car Id_Equipe peut être à null
            var equipe_Tableau = from equipe in Globale.TournoisEnCours.Equipes_Tournoi 
                where equipe.Id_Tableau == Id_Tableau && equipe.Id_Equipe > 0
                select equipe;
            // Only teams of this draw with a positive id are counted, so teams with negative ids
            // are left out.
            return equipe_Tableau.Count();
        }

        public int NombreTourPossible() {
            // One round fewer than the team count, which gives −1 for an empty draw.
            return GetEquipeTour() - 1;
        }

        public int GetNbRencontreTour()
        {
            return GetEquipeTour() / 2;
        }

        public int GetNbRencontreTourAvecEquipeImpaire()
        {         
            // Rounds up for an odd count, for example 5 teams give 2 + 1 = 3 pairings.
            return GetEquipeTour() / 2 + (GetEquipeTour() % 2);
        }

        public enum Etat_Tableau { NonJouer, Jouer, Commence };
        
        public override string ToString() {
            return Type + " " + Categorie;
        }

        /// <summary>
        /// From round 1 onward, recalculates the points of every team that appears in a counted
        /// match of this draw, then those of the negative-id teams. In round 0 it instead zeroes
        /// the averages of every team in the draw. The result is true in every path.
        /// </summary>
        public bool RecalculPointsEquipesTableau()
        {
            List<Equipe> equipes = new List<Equipe>();
            bool bRecalcul = true;

            //Si on est pas au premier tour
            if (this.Tour_Jeu > 0)
            {
                var matchs_Tableau = from match in Globale.TournoisEnCours.Matchs where match.Id_Tableau == Id_Tableau select match;
                foreach (Match m in matchs_Tableau)
                {
                    // Unfinished matches of the current round are skipped. Matches of other rounds
                    // count whatever their state.
                    if (m.Tour_Jeu == Tour_Jeu && m.Etat != Match.Etat_Match.Termine) continue;

                    if (m.Id_Equipe1 > 0)
                    {
                        Equipe eq = Globale.TournoisEnCours.Recherche_Equipe(m.Id_Equipe1);
                        // The IndexOf check keeps each team in the list once, so each team is
                        // recalculated once. The second team is looked at only when the first id
                        // is positive.
                        if (eq != null && equipes.IndexOf(eq) == -1) equipes.Add(eq);

                        if (m.Id_Equipe2 > 0)
                        {
                            Equipe eq2 = Globale.TournoisEnCours.Recherche_Equipe(m.Id_Equipe2);
                            if (eq2 != null && equipes.IndexOf(eq2) == -1) equipes.Add(eq2);
                        }
                    }
                }

                foreach (Equipe eq in equipes)
                    eq.RecalculPointsEquipe();


                //On recalcul aussi les points des équipes de compensation
                var equipes_Compensation = from equipe in Globale.TournoisEnCours.Equipes_Tournoi where equipe.Id_Tableau == Id_Tableau && equipe.Id_Equipe < 0 select equipe;
                foreach (Equipe eq in equipes_Compensation)
                    eq.RecalculPointsEquipe();
            }
            else
            {
                //Remise a zero
                var equipes_Compensation = from equipe in Globale.TournoisEnCours.Equipes_Tournoi where equipe.Id_Tableau == Id_Tableau select equipe;
                // Unlike the branch above, this reset covers every team of the draw, whatever the
                // sign of its id.
                foreach (Equipe eq in equipes_Compensation)
                {
                    eq.Average_Match = 0;
                    eq.Average_Point = 0;
                    eq.Average_Set = 0;
                }
            }

            return bRecalcul;
        }

        public DateTime GetDateDeuxiemeTour()
        {
            // Starts at MaxValue so that the first round-2 match always lowers it. MaxValue is
            // returned when no such match exists.
            DateTime dtDateCourante = DateTime.MaxValue;

            var matchs_Tableau = from match in Globale.TournoisEnCours.Matchs where match.Id_Tableau == Id_Tableau orderby match.Id_Match select match;
            foreach (Match m in matchs_Tableau)
            {
                //La Tour_Jeu indique le tour ou le match a été généré
                if (m.Tour_Jeu != 2) continue;

                // A match without a schedule yields DateTime.MinValue here, which then becomes the
                // result.
                DateTime datePrevue = m.GetDatePrevue();
                if (dtDateCourante > datePrevue) dtDateCourante = datePrevue;
            }

            return dtDateCourante;
        }
    }

    #region Classe Import

    /// <summary>
    /// Plain data holders with public fields for imported records.
    /// </summary>
    public class Ligues_Import {
        public String Sigle;
        public String Libelle;
    }

    public class Clubs_Import {
        public Ligues_Import Ligue;
        public String Departement;

        public String Sigle;
        public String Ville;
        public String Libelle;
        public String Prenom;
        public String Nom;
        public String Tel;
        public String Portable;
        public String Mail;
        public String Web;
    }

    /// <summary>
    /// Every field starts as an empty string or zero, so an imported player with missing values
    /// still has defined fields.
    /// </summary>
    public class Joueurs_Import { 
        public String Licence = "";
        public String Class_Simple = "";
        public String Class_Double = "";
        public String Class_Mixte = "";

        public Decimal Moy_Simple = 0;
        public Decimal Moy_Double = 0;
        public Decimal Moy_Mixte = 0;
    }

    #endregion

    #region Classe TableauARepartir

        
	
    /// <summary>
    /// Cursor positions are 1-based after Initialise. NumeroMatch_TotaliteTour counts across all
    /// rounds, while NumeroMatch_TourActuel restarts at 1 each round.
    /// </summary>
    public class TableauARepartir
    {
        private Tableau tableau;
        public string Erreur { get { return _Erreur; } }
        private int NumeroMatch_TourActuel = 0;
        private int NombreMatchs_TourActuel = 0;
        private int NumeroMatch_TotaliteTour = 0;
        private int NombreMatch_TotaliteTour = 0;
        private int NumeroTourActuel = 0;
        private int NombreTourTotal = 0;
        public int Id_Tableau = 0;
        private string _Erreur = string.Empty;

        public TableauARepartir(int id_Tableau)
        {
            Id_Tableau = id_Tableau;
        }

        private bool isInitialize()
        {
            // The draw reference is set only by Initialise.
            return (tableau != null);

        }
        public bool isMatchs_Tous_Positionne()
        {
            // Completion is reached once the overall counter passes the total, for example counter
            // 16 with 15 matches.
            return (NumeroMatch_TotaliteTour > NombreMatch_TotaliteTour);
        }

        public bool isPremier_Tour_EnCours()
        {
            return NumeroTourActuel < 2;
        }

        public bool isTour_Commencer()
        {
            // True once the cursor has moved past the first match of the current round.
            return NumeroMatch_TourActuel > 1;
        }

        /// <summary>
        /// iNumeroMatchDansEcheancier is the zero-based number of matches already placed. With 6
        /// teams (3 per round, 5 rounds, 15 in all), passing 7 gives round 7 / 3 = 2 and match 7 −
        /// 6 = 1, and after the increments the total is 8, the round 3 and the match 2. The draw
        /// needs at least 2 teams, otherwise the integer division throws.
        /// </summary>
        public void Initialise(int iNumeroMatchDansEcheancier, Tableau tableau)
        {
            this.tableau = tableau;

            NombreMatchs_TourActuel = tableau.GetNbRencontreTour();
            NombreTourTotal = tableau.NombreTourPossible();
            NombreMatch_TotaliteTour = NombreTourTotal * NombreMatchs_TourActuel;

            NumeroMatch_TotaliteTour = iNumeroMatchDansEcheancier;

            NumeroTourActuel = NumeroMatch_TotaliteTour / NombreMatchs_TourActuel;
            NumeroMatch_TourActuel = NumeroMatch_TotaliteTour - (NombreMatchs_TourActuel * NumeroTourActuel);

            NumeroMatch_TotaliteTour++;
            NumeroTourActuel++;
            NumeroMatch_TourActuel++;

        }

        public bool Ajouter_Match_Echeancier()
        {
            // The check runs before the increment, so the final step moves the counter to total +
            // 1, which then marks completion.
            if (isMatchs_Tous_Positionne())
            {
                _Erreur = "Les matchs sont tous joués";
                return false;
            }

            NumeroMatch_TourActuel++;
            NumeroMatch_TotaliteTour++;
            
            // Wraps to the next round, for example with 3 per round, match 3 of round 2 becomes
            // match 1 of round 3.
            if (NumeroMatch_TourActuel > NombreMatchs_TourActuel)
            {
                NumeroMatch_TourActuel = 1;
                NumeroTourActuel++;
            }

            return true;
        }

        public bool Ajouter_Tour_Echeancier()
        {
            if (isMatchs_Tous_Positionne())
            {
                _Erreur = "Les matchs sont tous joués";
                return false;
            }

            // Jumping to a new round is refused once the current round has started.
            if (isTour_Commencer())
            {
                _Erreur = "Le dernier tour est déjà commencé";
                return false;
            }

            NumeroMatch_TourActuel = 1;
            // With 3 matches per round and the cursor in round 2, the overall counter becomes 3 ×
            // 2 + 1 = 7 and the round becomes 3. The count is read again from the draw, so
            // Initialise must have run first.
            NumeroMatch_TotaliteTour = tableau.GetNbRencontreTour() * NumeroTourActuel + 1;
            NumeroTourActuel++;

            return true;
        }

        public bool Supprime_Match_Echeancier()
        {
            NumeroMatch_TourActuel--;
            NumeroMatch_TotaliteTour--;

            // Stepping back past the first match of a round moves to the last match of the
            // previous round.
            if (NumeroMatch_TourActuel == 0)
            {
                NumeroMatch_TourActuel = NombreMatchs_TourActuel;
                NumeroTourActuel--;
            }

            return true;
        }

        public int GetNbMatchTourRestant()
       {
            // Counts the current match as remaining, for example match 2 of 3 gives 2.
            return (NombreMatchs_TourActuel - NumeroMatch_TourActuel) + 1;
        }

        public int GetNombreMatchTotal()
        {
            return NombreMatch_TotaliteTour;
        }

        public int GetNumeroTourActuel()
        {
            return NumeroTourActuel;
        }

        public string GetMatchsTourActuel()
        {
            // Formatted as "current/total", for example "2/3".
            return NumeroMatch_TourActuel + "/" + NombreMatchs_TourActuel;
        }

        public string GetMatchsTotal()
        {
            return NumeroMatch_TotaliteTour + "/" + NombreMatch_TotaliteTour;
        }

        public string GetTours()
        {
            return NumeroTourActuel + "/" + NombreTourTotal;
        }
        
        
    }
    #endregion


}
