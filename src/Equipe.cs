/*
 * Models a team of one or two players in a draw, saved as XML attributes, together with its
 * standings counters. The display methods look up the players, their clubs and the draw through
 * Globale.TournoisEnCours. They join short texts with the standings and, in one variant, a CPP
 * value. RecalculPointsEquipe zeroes the counters, then walks every played match where the team
 * sits on either side and adds the differences that RecalculPointsEquipeMatch computes for that
 * match. The remaining methods scan the same match list to report forfeits and abandons, to decide
 * whether the team can be deleted or is already in a draw, and to find its first scheduled date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RondeSuisse
{
    /// <summary>
    /// Each property is written as an XML attribute with the same name as the property, so renaming
    /// an attribute changes the saved file format.
    /// </summary>
    [XmlRoot("Equipe")]
    public class Equipe
    {
        private int ideq;
        [XmlAttribute("Id_Equipe")]
        public int Id_Equipe
        {
           get { return ideq; }
           set { ideq = value; }
        }

        private int _id1;
        [System.Xml.Serialization.XmlAttribute("Id_Joueur1")]
        public int Id_Joueur1
        {
            get { return _id1; }
            set { _id1 = value; }
        }

        /// <summary>
        /// A zero here marks a one-player team, and every display and CPP method branches on it.
        /// </summary>
        private int _id2;
        [System.Xml.Serialization.XmlAttribute("Id_Joueur2")]
        public int Id_Joueur2
        {
            get { return _id2; }
            set { _id2 = value; }
        }

        /// <summary>
        /// These three are not averages but totals rebuilt by RecalculPointsEquipe: Average_Match
        /// counts matches won, while Average_Set and Average_Point sum set and point differences.
        /// </summary>
        private int _avMatch;
        [System.Xml.Serialization.XmlAttribute("Average_Match")]
        public int Average_Match
        {
            get { return _avMatch; }
            set { _avMatch = value; }
        }

        private int _avSet;
        [System.Xml.Serialization.XmlAttribute("Average_Set")]
        public int Average_Set
        {
            get { return _avSet; }
            set { _avSet = value; }
        }

        private int _avPoint;
        [System.Xml.Serialization.XmlAttribute("Average_Point")]
        public int Average_Point
        {
            get { return _avPoint; }
            set { _avPoint = value; }
        }

        private int _id_Tableau;
        [System.Xml.Serialization.XmlAttribute("Id_Tableau")]
        public int Id_Tableau
        {
            get { return _id_Tableau; }
            set { _id_Tableau = value; }
        }

        // Gestion du classement.
        private string GetClassement()
        {
            // For example, 3 wins, a set difference of +4 and a point difference of -12 give " (
            // M:3 S:4 P:-12)".
            return " ( M:" + Average_Match.ToString() + " S:" + Average_Set.ToString() + " P:" + Average_Point.ToString() + ")";
        }

        // Gestion du CPP.
        private string GetCPP()
        {
            Tableau tab = Globale.TournoisEnCours.Recherche_Tableau(Id_Tableau);
            // An unknown draw or player yields an empty string, so the CPP suffix simply
            // disappears from the display.
            if (tab == null) return "";
            if (Id_Joueur2 == 0)
            {
                Joueur j1 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur1);
                if (j1 == null) return "";
                return " " + j1.Cpp_Simple;
            }
            else
            {
                Joueur j1 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur1);
                if (j1 == null) return "";
                Joueur j2 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur2);
                if (j2 == null) return "";
                // Integer division truncates the pair's mean, so values 15 and 20 give 17. Mixed
                // draws ("Mx") use the mixed values, other pairs use the doubles values, and
                // one-player teams use Cpp_Simple.
                if (tab.Type == "Mx") return " " + ((j1.Cpp_Mixte + j2.Cpp_Mixte) / 2).ToString();
                else return " " + ((j1.Cpp_Double + j2.Cpp_Double) / 2).ToString();
            }
        }

        //Gestion du club.
        private string GetClub(Int32 id_Club)
        {
            return " (" + Globale.TournoisEnCours.Recherche_Club(id_Club).Sigle + ")";
        }

        // Fonction qui affiche un joueur avec son club :
        public string ToStringComplete()
        {
            // A negative id marks a placeholder team, which has no players to look up.
            if (Id_Equipe < 0) return "Equipe Fictive";

            Joueur j1 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur1);

            if (Id_Joueur2 == 0) return j1.ToClubString();

            Joueur j2 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur2);
            return j1.ToClubString() + " - " + j2.ToClubString();
        }

        // Affiche l'équipe :
        public override string ToString()
        {
            if (Id_Equipe < 0) return "Equipe Fictive " + GetClassement();

            Joueur j1 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur1);
            // The result is the player's short text, the club sigle in parentheses and then the
            // standings suffix from GetClassement.
            if (Id_Joueur2 == 0) return j1.ToShortString() + GetClub(j1.Id_Club) + GetClassement();

            Joueur j2 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur2);
            return j1.ToShortString() + GetClub(j1.Id_Club) + " - " + j2.ToShortString() + GetClub(j2.Id_Club) + GetClassement();
        }
        public String ToStringAvecCPP()
        {
            if (Id_Equipe < 0) return "Equipe Fictive " + GetClassement();

            Joueur j1 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur1);
            // This matches ToString with the GetCPP suffix appended after the standings.
            if (Id_Joueur2 == 0) return j1.ToShortString() + GetClub(j1.Id_Club) + GetClassement() + GetCPP();

            Joueur j2 = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur2);
            return j1.ToShortString() + GetClub(j1.Id_Club) + " - " + j2.ToShortString() + GetClub(j2.Id_Club) + GetClassement() + GetCPP();
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. The player ids stay 0, so a team
        /// built this way reads as a one-player team until its ids are set.
        /// </summary>
        public Equipe()
        {
            Average_Match = 0;
            Average_Set = 0;
            Average_Point = 0;
        }
        public Equipe(int id1, int id2)
            : this()
        {
            Id_Joueur1 = id1;
            Id_Joueur2 = id2;
        }

        /// <summary>
        /// Computes one match from the point of view of the first side (true) or the second side.
        /// Example for the first side with sets 21-15, 18-21 and 21-19: the point diffs are 6, -3
        /// and 2, so Diff_Point is 5, Diff_Set is 1 and Diff_Match is 1. The second side gets -5,
        /// -1 and 0.
        /// </summary>
        public Resultat_Match RecalculPointsEquipeMatch(Match match, Boolean bPremiereEquipe)
        {
            int iDiffSet = 0;
            int iDiffPoint = 0;
            foreach (Set set in match.Sets_Match)
            {
                Int32 iDiffPointSet = set.Eq1_Points - set.Eq2_Points;
                iDiffPoint += iDiffPointSet;
                // Eq1_Abandon is tested first, so when both flags are set the first side loses the
                // set.
                if (set.Eq1_Abandon) // La première équipe abandonne : elle perd le set.
                {
                    iDiffSet += (bPremiereEquipe) ? -1 : 1;
                }
                else if (set.Eq2_Abandon) // La deuxième équipe abandonne : elle perd le set.
                {
                    iDiffSet += (bPremiereEquipe) ? 1 : -1;
                }
                else iDiffSet += ((bPremiereEquipe) ? 1 : -1) * ((iDiffPointSet > 0) ? 1 : -1);
            }
            Resultat_Match res = new Resultat_Match();
            // A walkover overrides the set tally: the side marked WO gets 0 and its opponent gets
            // 1. Set and point differences still come from any recorded sets.
            if (match.Eq1_WO) res.Diff_Match = bPremiereEquipe ? 0 : 1;
            else if (match.Eq2_WO) res.Diff_Match = bPremiereEquipe ? 1 : 0;
            else res.Diff_Match = (iDiffSet > 0) ? 1 : 0;
            res.Diff_Set = iDiffSet;
            res.Diff_Point = ((bPremiereEquipe) ? 1 : -1) * iDiffPoint;
            return res;

        }
        // mise a jour des points et des difference de points
        public void RecalculPointsEquipe()
        {
            // Resetting first keeps repeated calls from adding the same matches twice.
            this.Average_Match = 0;
            this.Average_Set = 0;
            this.Average_Point = 0;
            // Recalcul pour la première équipe.
            IOrderedEnumerable<Match> ltMatch = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe1 == Id_Equipe).OrderBy(s => s.Id_Match);
            Resultat_Match res;
            foreach (Match match in ltMatch)
            {
                // Ne pas compter les matchs non joues
                if (match.Sets_Match.Count == 0) continue;
                // Gestion des scores
                res = RecalculPointsEquipeMatch(match, true);
                Average_Match += res.Diff_Match;
                Average_Set += res.Diff_Set;
                Average_Point += res.Diff_Point;
            }
            // Recalcul pour la deuxième équipe.
            IOrderedEnumerable<Match> ltMatch2 = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe2 == Id_Equipe).OrderBy(s => s.Id_Match);
            foreach (Match match in ltMatch2)
            {
                if (match.Sets_Match.Count == 0) continue;
                // Only in the second-side loop are matches skipped when the first side's id is
                // zero or negative.
                if (match.Id_Equipe1 <= 0) continue;
                // Gestion des scores.
                res = RecalculPointsEquipeMatch(match, false);
                Average_Match += res.Diff_Match;
                Average_Set += res.Diff_Set;
                Average_Point += res.Diff_Point;
            }
        }
        /// <summary>
        /// Forwards to each known player's own date update. Zero ids and ids not found are skipped.
        /// </summary>
        public void SetEquipe_Date_Dernier_Match()
        {
            // Mise à jour des joueurs de l'équipe.
            if (Id_Joueur1 != 0)
            {
                Joueur jo = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur1);
                if (jo != null) jo.SetJoueur_Date_Dernier_Match();
            }
            if (Id_Joueur2 != 0)
            {
                Joueur jo = Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur2);
                if (jo != null) jo.SetJoueur_Date_Dernier_Match();
            }
        }

        // Retourne les éléments de type WO et de type abandon :
        public String GetInformationComplementaire()
        {
            // Adds one line per match where this team was WO or abandoned at least one set.
            // First-side matches are listed before second-side ones, each group in Id_Match order.
            // Every line starts with ToString, so it includes the standings.
            String retour = "";
            IOrderedEnumerable<Match> ltMatch = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe1 == Id_Equipe).OrderBy(s => s.Id_Match);
            foreach (Match match in ltMatch)
            {
                if (match.Eq1_WO)
                {
                    retour += ToString() + " WO sur le match " + match.Numero_Match.ToString() + "\n";
                    // A WO line stands in for any abandon line in that match, and the break keeps
                    // a single abandon line even when several sets were abandoned.
                    continue;
                }
                for (int i = 0; i < match.Sets_Match.Count; i++)
                {
                    if (match.Sets_Match[i].Eq1_Abandon)
                    {
                        retour += ToString() + " ABANDON sur le match " + match.Numero_Match.ToString() + "\n";
                        break;
                    }
                }
            }
            IOrderedEnumerable<Match> ltMatch2 = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe2 == Id_Equipe).OrderBy(s => s.Id_Match);
            foreach (Match match in ltMatch2)
            {
                if (match.Eq2_WO)
                {
                    retour += ToString() + " WO sur le match " + match.Numero_Match.ToString() + "\n";
                    continue;
                }
                for (int i = 0; i < match.Sets_Match.Count; i++)
                {
                    if (match.Sets_Match[i].Eq2_Abandon)
                    {
                        retour += ToString() + " ABANDON sur le match " + match.Numero_Match.ToString() + "\n";
                        break;
                    }
                }
            }
            return retour;
        }

        // Fonction qui dit si l'équipe peut être supprimable ou pas.
        // Ce n'est le cas que si il n'y a pas de match enregistré avec cette équipe.
        public Boolean isSupprimable()
        {
            // Any match naming the team on either side, played or not, blocks deletion.
            IEnumerable<Match> res1 = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe1 == Id_Equipe);
            if (res1.Count() > 0) return false;

            IEnumerable<Match> res2 = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe2 == Id_Equipe);
            if (res2.Count() > 0) return false;

            return true;
        }

        public Boolean DejaEnJeu(Tableau tableau) {
            // Only matches of the given draw count, so the team may appear in other draws and
            // still return false.
            IEnumerable<Match> res1 = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Tableau == tableau.Id_Tableau);
            foreach (Match m in res1)
                if (m.Id_Equipe1 == Id_Equipe || m.Id_Equipe2 == Id_Equipe) return true;
            return false;
        }

        public DateTime GetDatePremierMatch()
        {
            // The match list is scanned in its stored order, not by date. The first match naming
            // this team whose second side id is not negative gives the date.
            foreach (Match match in Globale.TournoisEnCours.Matchs)
            {
                if (match.Id_Equipe1 == Id_Equipe || match.Id_Equipe2 == Id_Equipe)
                    if (match.Id_Equipe2 >= 0) return match.GetDatePrevue();
            }
            Tableau tableau = Globale.TournoisEnCours.Recherche_Tableau(Id_Tableau);
            // With no such match, the draw's second-round date is used, or DateTime.MaxValue when
            // the draw is unknown.
            if (tableau == null) return DateTime.MaxValue;
            return tableau.GetDateDeuxiemeTour();
        }
    }
}
