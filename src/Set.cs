/*
 * Stores one set's points and abandon flags for each side, saved as XML attributes. The static
 * helpers decide whether a score ends a set and which side wins it, following the tournament's
 * Verif_Score flag. The result strings show the score from either side's point of view.
 */
using System;
using System.Xml.Serialization;

namespace RondeSuisse
{
    [XmlRoot("Set")]
    public class Set
    {
        private int id_set;  // là c'est arbitraire ca sert a rien !
        [XmlAttribute("Id_Set")]
        public int Id_Set
        {
            get { return id_set;}
            set { id_set = value; }
        }

        // Abandon Equipe 1
        private Boolean ab1;
        [XmlAttribute("Eq1_Abandon")]
        public Boolean Eq1_Abandon
        {
            get { return ab1; }
            set { ab1 = value; }
        }

        // Abandon equipe 2
        private Boolean ab2;
        [XmlAttribute("Eq2_Abandon")]
        public Boolean Eq2_Abandon
        {
            get { return ab2; }
            set { ab2 = value; }
        }

        // Point Equipe 1
        private int p1;
        [XmlAttribute("Eq1_Points")]
        public int Eq1_Points
        {
            get { return p1; }
            set { p1 = value; }
        }

        // Point Equipe 2
        private int p2;
        [XmlAttribute("Eq2_Points")]
        public int Eq2_Points
        {
            get { return p2; }
            set { p2 = value; }
        }

        public Set()
        {
            Eq1_Abandon = false;
            Eq2_Abandon = false;
            Eq1_Points = 0;
            Eq2_Points = 0;
        }

        // Pré-suppose que p1 > p2
        static public Boolean isSetTermine(Int32 iResultatPlusGrand, Int32 iResultatPlusPetit)
        {
            // With Verif_Score on, the higher score must be 21 with a lead of at least 2, or
            // exactly 2 ahead above 21. 30-29 ends the set and anything above 30 never does. So
            // 21-19, 24-22 and 30-28 end a set, while 21-20 and 25-22 do not. With it off, any
            // unequal score ends the set.
            if (Globale.TournoisEnCours.Verif_Score)
            {
                if (iResultatPlusGrand > 30) return false;
                if ((iResultatPlusGrand == 30) && (iResultatPlusPetit == 29)) return true;
                if (iResultatPlusGrand > 21) return (iResultatPlusGrand == iResultatPlusPetit + 2);
                return ((iResultatPlusGrand == 21) && (iResultatPlusGrand > iResultatPlusPetit + 1));
            }
            else return (iResultatPlusGrand != iResultatPlusPetit);
        }

        public Int32 EquipeGagnante()
        {
            // An abandon outranks the points, and Eq1_Abandon is tested first. The result is 1 or
            // 2 for the winner, or 0 while the set is unfinished.
            if (Eq1_Abandon) return 2;
            if (Eq2_Abandon) return 1;
            return EquipeGagnante(Eq1_Points, Eq2_Points);
        }

        static public int EquipeGagnante(int iEq1_Points , int iEq2_Points)
        {
            // A tie returns 0 before isSetTermine runs. The higher score is always passed first,
            // so 21-23 calls isSetTermine(23, 21) and returns 2.
            if (iEq1_Points == iEq2_Points) return 0;
            if (iEq1_Points > iEq2_Points) return (isSetTermine(iEq1_Points, iEq2_Points)) ? 1 : 0;
            return (isSetTermine(iEq2_Points, iEq1_Points)) ? 2 : 0;
        }

        public Boolean isAbandon()
        {
            return Eq1_Abandon || Eq2_Abandon;
        }

        // GetResultat : Retourne le résultat associé au set.
        public String GetResultat(Boolean bPremiereEquipe)
        {
            // The score is ordered from the requested side, but the abandon suffix always names
            // the side by its fixed number. Example: 15-21 seen from the second side with Eq2
            // abandoning gives "21-15 Eq. 2 Abandon".
            String retour = (bPremiereEquipe) ? Eq1_Points + "-" + Eq2_Points : Eq2_Points + "-" + Eq1_Points;
            if (Eq1_Abandon) return retour + " Eq. 1 Abandon";
            if (Eq2_Abandon) return retour + " Eq. 2 Abandon";
            return retour;
        }

        // GetResultatDBF : Retourne le résultat associé au set.
        public String GetResultatDBF(Boolean bPremiereEquipe)
        {
            String retour = (bPremiereEquipe) ? Eq1_Points + "-" + Eq2_Points : Eq2_Points + "-" + Eq1_Points;
            // Same as GetResultat, except the suffix does not say which side abandoned.
            if (Eq1_Abandon) return retour + " Abandon";
            if (Eq2_Abandon) return retour + " Abandon";
            return retour;
        }

    }
}
