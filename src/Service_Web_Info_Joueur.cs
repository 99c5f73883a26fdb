/*
 * Plain data holder for one player's identity, rankings, averages and category, plus league and
 * club details. Player strings start empty, sex defaults to man and averages default to zero.
 */
namespace RondeSuisse
{
    public class Service_Web_Info_Joueur
    {
        public string Joueur_Nom = "";
        public string Joueur_Prenom = "";
        public string Joueur_Licence = "";
        public bool Joueur_Sexe_Homme = true;
        public string Joueur_Class_Simple = "";
        public string Joueur_Class_Double = "";
        public string Joueur_Class_Mixte = "";
        public decimal Joueur_Moy_Simple = 0;
        public decimal Joueur_Moy_Double = 0;
        public decimal Joueur_Moy_Mixte = 0;
        public string Joueur_Categorie = "";

        /// <summary>
        /// League and club fields have no initializer, so they stay null until assigned.
        /// </summary>
        public string Ligue_Sigle, Ligue_Libelle;
        public string Club_Sigle, Club_Libelle, Club_Ville, Club_Departement, Club_Tel, Club_Mail, Club_Web;

        public Service_Web_Info_Joueur()
        {
            Joueur_Moy_Simple = 0;
            Joueur_Moy_Double = 0;
            Joueur_Moy_Mixte = 0;
        }
    }
}
