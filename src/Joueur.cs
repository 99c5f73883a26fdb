/*
 * Holds one tournament player, stored as XML attributes, and turns that data into display strings,
 * a last-match time, a call-up time and an entry fee. Every lookup goes through the shared current
 * tournament in Globale.TournoisEnCours: clubs, teams, matches, schedules, other players and fee
 * grids. CalculDateConvocation fills Date_Convocation, which Getconvocation and the GetInscription
 * methods read afterwards. So it has to run first, or those methods see the constructor's
 * MinValue. SetJoueur_Date_Dernier_Match likewise rebuilds Date_Dernier_Match from the team and
 * match lists.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace RondeSuisse
{
    /// <summary>
    /// Every property maps to an XML attribute of the same name. A property whose attribute is
    /// missing from the XML keeps the value the parameterless constructor gave it.
    /// </summary>
    [XmlRoot("Joueur")]
    public class Joueur
    {
        [XmlAttribute("Id_Joueur")]
        public int         Id_Joueur           { get; set; }
        [XmlAttribute("Id_Club")]
        public int         Id_Club             { get; set; }
        [XmlAttribute("Prenom")]
        public string      Prenom              { get; set; }
        [XmlAttribute("Nom")]
        public string      Nom                 { get; set; }
        [XmlAttribute("Num_Licence")]
        public string      Num_Licence         { get; set; }  
        [XmlAttribute("Sexe_Homme")]
        public Boolean     Sexe_Homme          { get; set; }
        [XmlAttribute("Categorie")]
        public string      Categorie           { get; set; }
        [XmlAttribute("Class_Simple")]
        public string      Class_Simple        { get; set; }   
        [XmlAttribute("Class_Double")]
        public string      Class_Double        { get; set; }
        [XmlAttribute("Class_Mixte")]
        public string      Class_Mixte         { get; set; }   
        [XmlAttribute("Date_Cpp")]
        public DateTime    Date_Cpp            { get; set; }
        [XmlAttribute("Cpp_Simple")]
        public decimal     Cpp_Simple          { get; set; }
        [XmlAttribute("Cpp_Double")]
        public decimal     Cpp_Double          { get; set; }
        [XmlAttribute("Cpp_Mixte")]
        public decimal     Cpp_Mixte           { get; set; }
        [XmlAttribute("Observation")]
        public string      Observation         { get; set; }
        [XmlAttribute("Date_Convocation")]
        public DateTime    Date_Convocation    { get; set; }
        [XmlAttribute("Insr_Simple")]
        public string      Insr_Simple         { get; set; }
        [XmlAttribute("Insr_Double")]
        public string      Insr_Double         { get; set; }
        [XmlAttribute("Partenaire_Double")]
        public int         Partenaire_Double   { get; set; }
        [XmlAttribute("Insr_Mixte")]
        public string      Insr_Mixte          { get; set; }
        [XmlAttribute("Partenaire_Mixte")]
        public int         Partenaire_Mixte    { get; set; }
        [XmlAttribute("Tarif")]
        public int         Tarif               { get; set; }
        [XmlAttribute("Date_Dernier_Match")]
        public DateTime    Date_Dernier_Match  { get; set; }

        /// <summary>
        /// Builds "Simple/Double/Mixte", for example "P12/P10/P11". Any of the three "NC" simple
        /// ratings collapses the result to "NC", whatever the other two are. Three equal ratings,
        /// such as "D9", "D9", "D9", give just "D9".
        /// </summary>
        private string GetClassement()
        {
            string st;

            st = Class_Simple + "/" + Class_Double + "/" + Class_Mixte;
            if( (Class_Simple == "NC Bon") ||
                (Class_Simple == "NC Moyen") ||
                (Class_Simple == "NC Debutant"))
                st = "NC";
            else
            if((Class_Simple == Class_Double) && (Class_Double == Class_Mixte))
                st = Class_Simple;
            return st;
        }

        /// <summary>
        /// Returns an empty string both for club id 0 and for an id the tournament cannot find, so
        /// callers never get null.
        /// </summary>
        private string GetClub()
        {
            if (Id_Club == 0)
                return "";

            Club club = Globale.TournoisEnCours.Recherche_Club(Id_Club);
            if (club == null)
                return "";
            return club.Sigle;
        }

        public override string ToString()
        {
            return Prenom + " " + Nom + " ("+GetClassement()+")";
        }

        public string ToClubString()
        {
            return Prenom + " " + Nom + " (" + GetClub() + ")";
        }

        public string ToStringNomPrenom()
        {
            return Nom + " " + Prenom + " ("+GetClassement()+")";
        }

        /// <summary>
        /// Combines both helpers, for example "Prenom Nom (D9) [SIGLE]", with empty brackets when
        /// there is no club.
        /// </summary>
        public string ToClassementClubString()
        {
            return Prenom + " " + Nom + " (" + GetClassement() + ") [" + GetClub() + "]";
        }

        public string ToShortString()
        {
            // An empty first name, the constructor default, gives the last name alone.
            return (Prenom.Length > 0 ? Prenom[0] + "." : "") + Nom;
        }

        /// <summary>
        /// Strings start empty rather than null because later code calls .Length on Prenom and the
        /// Insr_ fields. Dates start at MinValue, which the last-match scan treats as "nothing
        /// yet".
        /// </summary>
        public Joueur()
        {
            Id_Club          = 0;
            Prenom           = "";
            Nom              = "";
            Num_Licence      = "";
            Sexe_Homme       = true;
            Categorie        = "";
            Class_Simple     = "";
            Class_Double     = "";
            Class_Mixte      = "";
            Date_Cpp         = DateTime.MinValue;                          
            Cpp_Simple       = 0;
            Cpp_Double       = 0;
            Cpp_Mixte        = 0;
            Observation      = "";
            Date_Convocation = DateTime.MinValue;
	        Insr_Simple      = "";
	        Insr_Double      = "";
	        Partenaire_Double= 0;
            Insr_Mixte       = "";
            Partenaire_Mixte = 0;
            Date_Dernier_Match = DateTime.MinValue;

            Tarif = 0;
        }

        /// <summary>
        /// Only finished matches count, and a match whose second team id is negative is skipped.
        /// The result is the schedule day combined with the match end time, so a day ending at
        /// 18:30 gives that day at 18:30. It replaces the stored value only when later, keeping the
        /// maximum.
        /// </summary>
        private void SetJoueur_Date_Dernier_Match(Match match)
        {
            if (match.Etat != Match.Etat_Match.Termine)
                return;

            if( match.Id_Equipe2 < 0 )
                return;

            Echeancier echeancier = Globale.TournoisEnCours.Recherche_Echeancier(match.Id_Echeancier);
            if (echeancier == null)
                return;

            DateTime dt1, dt2;
            dt1 = echeancier.GetDate_Echeancier();
            dt2 = new DateTime(dt1.Year, dt1.Month, dt1.Day, match.Heure_Fin, match.Minute_Fin, 0);
            if (Date_Dernier_Match < dt2)
                Date_Dernier_Match = dt2;
        }

        /// <summary>
        /// Takes the team's matches from either side. The Id_Match ordering does not change the
        /// result, because only the latest date is kept.
        /// </summary>
        private void SetJoueur_Date_Dernier_Match(Equipe equipe)
        {
            var listeMatch = Globale.TournoisEnCours.Matchs
                                                    .Where(s => s.Id_Equipe1 == equipe.Id_Equipe)
                                                    .OrderBy(s => s.Id_Match);
            foreach (Match match in listeMatch)
                SetJoueur_Date_Dernier_Match(match);

            var listeMatch2 = Globale.TournoisEnCours.Matchs
                                                    .Where(s => s.Id_Equipe2 == equipe.Id_Equipe)
                                                    .OrderBy(s => s.Id_Match);
            foreach (Match match in listeMatch2)
                SetJoueur_Date_Dernier_Match(match);

        }

        /// <summary>
        /// Resetting to MinValue first lets the maximum be rebuilt from scratch. The player may sit
        /// in either slot of several teams, so both slots are scanned. With no finished match, the
        /// value stays MinValue.
        /// </summary>
        public void SetJoueur_Date_Dernier_Match()
        {
            Date_Dernier_Match = DateTime.MinValue;
            var listeEquipe = Globale.TournoisEnCours.Equipes_Tournoi
                                                     .Where(s => s.Id_Joueur1 == Id_Joueur);
            foreach (Equipe equipe in listeEquipe)
                SetJoueur_Date_Dernier_Match(equipe);

            var listeEquipe2 = Globale.TournoisEnCours.Equipes_Tournoi
                                                     .Where(s => s.Id_Joueur2 == Id_Joueur);
            foreach (Equipe equipe in listeEquipe2)
                SetJoueur_Date_Dernier_Match(equipe);
        }


        /// <summary>
        /// A player can be deleted only while no tournament team names them in either slot.
        /// </summary>
        public bool isSupprimable()
        {
            var listeEquipe = Globale.TournoisEnCours.Equipes_Tournoi
                                                     .Where(s => s.Id_Joueur1 == Id_Joueur);
            if( listeEquipe.Count() > 0 )
                return false;

            var listeEquipe2 = Globale.TournoisEnCours.Equipes_Tournoi
                                                     .Where(s => s.Id_Joueur2 == Id_Joueur);
            if (listeEquipe2.Count() > 0)
                return false;

            return true;
        }
	    /**  Convocation       **/
	    public void CalculDateConvocation()
	    {
            // MaxValue is the sentinel for "no first match found". It survives to the end only if
            // no event yields a team date, and it then marks the waiting list.
            DateTime dt_minimal = DateTime.MaxValue;
            Date_Convocation    = dt_minimal;

            if( Insr_Simple.Length > 0 )
            {
                // A singles entry is looked up as a team with partner id 0.
                Equipe equipe = Globale.TournoisEnCours.Recherche_Equipe(Id_Joueur, 0);
                if(equipe != null)
                {
                    DateTime dt = equipe.GetDatePremierMatch();
                    if (dt_minimal > dt)
                        dt_minimal = dt;
                }
            }
            // Doubles and mixed count only with a nonzero partner, since the team is found by the
            // pair of ids.
            if (Insr_Double.Length > 0 && Partenaire_Double != 0)
            {
                Equipe equipe = Globale.TournoisEnCours.Recherche_Equipe(Id_Joueur, Partenaire_Double);
                if (equipe != null)
                {
                    DateTime dt = equipe.GetDatePremierMatch();
                    if (dt_minimal > dt)
                        dt_minimal = dt;
                }
            }
            if (Insr_Mixte.Length > 0 && Partenaire_Mixte != 0)
            {
                Equipe equipe = Globale.TournoisEnCours.Recherche_Equipe(Id_Joueur, Partenaire_Mixte);
                if (equipe != null)
                {
                    DateTime dt = equipe.GetDatePremierMatch();
                    if (dt_minimal > dt)
                        dt_minimal = dt;
                }
            }
            // The earliest first match across the events, minus the call-up lead time in minutes.
            // A 9:00 start with a 30-minute lead gives 8:30.
            if (dt_minimal != DateTime.MaxValue)
                Date_Convocation = dt_minimal.AddMinutes(-Globale.TournoisEnCours.Tps_Convocation_Avant_Lancement);
            else Date_Convocation = DateTime.MaxValue;
	    }

	    /**  Verification      **/
	    public bool isDejaUnPartenaire( Data_Tournoi.Type_Inscription type, Joueur joueur)
	    {
            // Returns true when some other player, other than the one passed in, has entered this
            // player as their partner in the given event. Singles has no partner, so it is always
            // false. For example, if player 7 lists Partenaire_Double = this Id_Joueur with a
            // doubles entry, the Double type gives true.
            if (type == Data_Tournoi.Type_Inscription.Simple)
                return false;

		    var listeJoueur = Globale.TournoisEnCours.Joueurs_Tournoi
                                                          .Where(s => s.Id_Joueur != joueur.Id_Joueur);

            foreach ( Joueur j in listeJoueur )
		    {
                if (type == Data_Tournoi.Type_Inscription.Double )
                    if (j.Insr_Double.Length != 0 && j.Partenaire_Double == Id_Joueur && j.Id_Joueur != joueur.Id_Joueur)
                        return true;
                if (type == Data_Tournoi.Type_Inscription.Mixte )
			        if( j.Insr_Mixte.Length != 0 && j.Partenaire_Mixte == Id_Joueur && j.Id_Joueur != joueur.Id_Joueur )
				        return true;
		    }
		    return false;
	    }

	    public string   Getconvocation()
	    {
            // "--" is shown while CalculDateConvocation has found no match date.
            if (Date_Convocation == DateTime.MaxValue)
                return "--";
		    return Date_Convocation.ToShortDateString() + " " + Globale.Heure2String(Date_Convocation.Hour, Date_Convocation.Minute);
	    }

	    /**  GetInscription            **/
        private string GetInscriptionListeAttente(string stValeur)
        {
            // An empty entry gives "". A MaxValue call-up date appends " (Liste d'Attente)".
            // Otherwise the entry text is returned unchanged. A fresh Joueur has MinValue here, so
            // it shows no suffix until the call-up date is computed.
            return stValeur.Length > 0 ? Date_Convocation == DateTime.MaxValue ? stValeur + " (Liste d'Attente)" : stValeur : "";
        }

        public string GetInscriptionSimple()
	    {
            return GetInscriptionListeAttente(Insr_Simple);
	    }
        public string GetInscriptionDouble()
        {
            // The entry counts only with a positive partner id, the same test GetInscriptionCout
            // uses.
            if (Insr_Double.Length > 0 && Partenaire_Double > 0)
                return GetInscriptionListeAttente(Insr_Double);
            return "";
        }
        public string GetInscriptionMixte()
        {
            if (Insr_Mixte.Length > 0 && Partenaire_Mixte > 0)
                return GetInscriptionListeAttente(Insr_Mixte);
            return "";
        }

	    /**  Calcul Inscription    **/
	    public decimal GetInscriptionCout()
	    {
            // nbTab counts the events that count, from 0 to 3: singles by its text alone, doubles
            // and mixed also needing a positive partner. Tarif then picks one of three fee grids.
            // For example, Tarif 1 with singles and doubles returns Tarif2Tab2.
            int nbTab = 0;
            if (Insr_Simple.Length > 0) nbTab++;
            if (Insr_Double.Length > 0 && Partenaire_Double > 0) nbTab++;
            if (Insr_Mixte.Length > 0 && Partenaire_Mixte > 0) nbTab++;
            if (nbTab == 0)
                return 0;
            if (Tarif == 0)
            {
                if (nbTab == 1) return Globale.TournoisEnCours.Tarif1Tab1;
                if (nbTab == 2) return Globale.TournoisEnCours.Tarif1Tab2;
                if (nbTab == 3) return Globale.TournoisEnCours.Tarif1Tab3;
            }
            if (Tarif == 1)
            {
                if (nbTab == 1) return Globale.TournoisEnCours.Tarif2Tab1;
                if (nbTab == 2) return Globale.TournoisEnCours.Tarif2Tab2;
                if (nbTab == 3) return Globale.TournoisEnCours.Tarif2Tab3;
            }
            if (Tarif == 2)
            {
                if (nbTab == 1) return Globale.TournoisEnCours.Tarif3Tab1;
                if (nbTab == 2) return Globale.TournoisEnCours.Tarif3Tab2;
                if (nbTab == 3) return Globale.TournoisEnCours.Tarif3Tab3;
            }
            // Only reached when Tarif is outside 0 to 2, since nbTab is always 1 to 3 by this
            // point.
            return decimal.MaxValue;
	    }

    }
}
