/*
 * Holds two player ids and a type string, and displays the pair as the two players' text, looked
 * up in the current tournament and joined by a dash.
 */
using System;

namespace RondeSuisse.Saisie
{
    public class Equipe_proposee
    {
        public int Id_Joueur1=0;
        public int Id_Joueur2=0;
        public string Type="";

        public Equipe_proposee(int id1, int id2, string stType)
        {
            this.Id_Joueur1 = id1;
            this.Id_Joueur2 = id2;
            this.Type = stType;

        }

        public override string ToString()
        {
            return Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur1).ToString() + " - " + Globale.TournoisEnCours.Recherche_Joueur(Id_Joueur2).ToString();
        }
    }


}
