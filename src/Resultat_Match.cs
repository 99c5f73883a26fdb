/*
 * Holds one team's match, set and point differences for one match.
 */
using System;

namespace RondeSuisse
{
    public class Resultat_Match
    {
        public Int32 Diff_Match = 0;
        public Int32 Diff_Set = 0;
        public Int32 Diff_Point = 0;
        public Resultat_Match() { }
    }

}
