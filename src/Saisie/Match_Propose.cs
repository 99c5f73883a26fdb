/*
 * Holds a proposed pairing of two team ids and formats it by looking each team up in the current
 * tournament.
 */
using RondeSuisse;
using RondeSuisse.Saisie;
using System.Windows.Forms;

namespace RondeSuisse.Saisie
{
    public class Match_Propose
    {
        private int id_Equipe1;
        private int id_Equipe2;

        public Match_Propose(int id_equipe1, int id_equipe2)
        {
            // Stores the larger id first: (3, 7) gives Id_Equipe1 = 7 and Id_Equipe2 = 3, so a
            // single negative id ends up in Id_Equipe2.
            if (id_equipe2 < id_equipe1)
            {
                this.Id_Equipe1 = id_equipe1;
                this.Id_Equipe2 = id_equipe2;
            }
            else
            {
                this.Id_Equipe1 = id_equipe2;
                this.Id_Equipe2 = id_equipe1;
            }
        }

        public int Id_Equipe1
        {
            get => this.id_Equipe1;
            set => this.id_Equipe1 = value;
        }

        public int Id_Equipe2
        {
            get => this.id_Equipe2;
            set => this.id_Equipe2 = value;
        }

        /// <summary>
        /// A negative second id is shown as "Equipe Fictive" without any lookup.
        /// </summary>
        public override string ToString() => Globale.TournoisEnCours.Recherche_Equipe(this.Id_Equipe1).ToString() + " - " + (this.Id_Equipe2 < 0 ? "Equipe Fictive" : Globale.TournoisEnCours.Recherche_Equipe(this.Id_Equipe2).ToString());
    }
}
