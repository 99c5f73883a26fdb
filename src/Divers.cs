/*
 * Schedule slots (Echeancier) and halls (Salle) that are stored as XML attributes and used to book
 * timed matches. A slot belongs to a hall through Id_Salle. Its date is the hall's Date_Debut plus
 * Jour days. Match times are computed from the slot's start time, Duree_Match and the hall's
 * Nb_Terrains. AjouterMatch and AjouterPause both look up the hall in Globale.TournoisEnCours and
 * append a new Match to its shared Matchs list. Every count here is recomputed from that list on
 * each call, so calling order decides numbering and times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data.OleDb;

namespace RondeSuisse
{
    /// <summary>
    /// Every property maps to an XML attribute of the same name; the parameterless constructor is
    /// what XmlSerializer needs to rebuild instances.
    /// </summary>
    [XmlRoot("Echeancier")]
    public class Echeancier
    {
        [XmlAttribute("Id_Echeancier")]
        public int Id_Echeancier { get; set; }
        [XmlAttribute("Id_Salle")]
        public int Id_Salle { get; set; }
        [XmlAttribute("Jour")]
        public int Jour { get; set; }
        [XmlAttribute("Heure")]
        public int Heure { get; set; }
        [XmlAttribute("Minute")]
        public int Minute { get; set; }
        [XmlAttribute("Premier_Match")]
        public int Premier_Match { get; set; }
        [XmlAttribute("Duree_Match")]
        public int Duree_Match { get; set; }

        public Echeancier()
        {
            Premier_Match = 0;
            Duree_Match = 0;
            Jour = 0;
            Heure = 0;
            Minute = 0;
        }

        /// <summary>
        /// Returns DateTime.MinValue rather than throwing when Id_Salle matches no hall.
        /// </summary>
        public DateTime GetDate_Echeancier()
        {
            Salle s = Globale.TournoisEnCours.Recherche_Salle(Id_Salle);
            if (s == null) return DateTime.MinValue;
            DateTime date = s.Date_Debut.AddDays(Jour);
            return date;
        }

        /// <summary>
        /// Returns minutes since midnight, or -1 when the hall is missing.
        /// </summary>
        private int Get_Heure_Match_Suivant()
        {
            Salle s = Globale.TournoisEnCours.Recherche_Salle(Id_Salle);
            if (s == null) return -1;
            // GetNumeroMatchs() - Premier_Match + 1 equals GetNombreMatchs(), so matches advance
            // one Duree_Match per full row of terrains. Example: 9 counted matches, 4 terrains,
            // 20-minute matches, start 9:00 gives 9/4=2, 2*20+540=580, which is 9:40. The modulo
            // wraps past midnight without changing Jour. Nb_Terrains must be non-zero or the
            // division throws.
            return ((((GetNumeroMatchs() - Premier_Match + 1) / s.Nb_Terrains) * Duree_Match) + (Minute + (Heure * 60))) % (24 * 60);
        }

        /// <summary>
        /// Returns null without adding anything when the hall is missing.
        /// </summary>
        public Match AjouterMatch(Tableau tableau, int iTour_Jeu)
        {
            int iMinutes = Get_Heure_Match_Suivant();
            if (iMinutes == -1) return null;

            Match m = new Match();

            // Id_Match is unique only within this slot: it is the highest Id_Match of the slot's
            // matches plus one, or 1 if there are none.
            IEnumerable<Match> match = from li in Globale.TournoisEnCours.Matchs where (li.Id_Echeancier == Id_Echeancier) select li;
            if (match.Count() == 0)
                m.Id_Match = 1;
            else
                m.Id_Match = match.Max(o => o.Id_Match) + 1;
            m.Id_Echeancier = Id_Echeancier;
            m.Id_Tableau = tableau.Id_Tableau;
            m.Tour_Jeu = iTour_Jeu;
            // Numero_Match continues from Premier_Match: with Premier_Match 1 and 9 counted
            // matches, the new one is 10.
            m.Numero_Match = GetNumeroMatchs() + 1;

            m.Heure_Prevue = (iMinutes / 60) % 24;
            m.Minute_Prevue = iMinutes % 60;

            Globale.TournoisEnCours.Matchs.Add(m);
            return m;
        }

        /// <summary>
        /// Same numbering and timing as AjouterMatch, but no table, round or teams are set on the
        /// entry.
        /// </summary>
        public Match AjouterPause()
        {
            int iMinutes = Get_Heure_Match_Suivant();
            if (iMinutes == -1) return null;

            Match m = new Match();

            IEnumerable<Match> match = from li in Globale.TournoisEnCours.Matchs where (li.Id_Echeancier == Id_Echeancier) select li;
            if (match.Count() == 0)
                m.Id_Match = 1;
            else
                m.Id_Match = match.Max(o => o.Id_Match) + 1;
            m.Id_Echeancier = Id_Echeancier;
            m.Numero_Match = GetNumeroMatchs() + 1;

            m.Heure_Prevue = (iMinutes / 60) % 24;
            m.Minute_Prevue = iMinutes % 60;

            Globale.TournoisEnCours.Matchs.Add(m);
            return m;
        }

        public int GetNumeroMatchs()
        {
            return Premier_Match + GetNombreMatchs() - 1;
        }

        /// <summary>
        /// Only entries with Id_Equipe2 &gt;= 0 count, so entries with a negative Id_Equipe2 affect
        /// neither numbering nor times.
        /// </summary>
        public int GetNombreMatchs()
        {
            return Globale.TournoisEnCours.Matchs.Where(m => m.Id_Echeancier == Id_Echeancier && m.Id_Equipe2 >= 0).Count();
        }

        /// <summary>
        /// Counts counted entries of this slot whose Id_Tableau is 0.
        /// </summary>
        public int GetNombrePauses()
        {
            return Globale.TournoisEnCours.Matchs.Where(m => m.Id_Echeancier == Id_Echeancier && m.Id_Equipe2 >= 0 && m.Id_Tableau == 0).Count();
        }
    }

    [XmlRoot("Salle")]
    public class Salle
    {
        private int idSalle;
        private string libelle;
        private DateTime dateDebut;
        private int nbJours;
        private int nbTerrains;

        [XmlAttribute("Id_Salle")]
        public int Id_Salle
        {
            get { return this.idSalle; }
            set { this.idSalle = value; }
        }
        [XmlAttribute("Libelle")]
        public string Libelle
        {
            get { return this.libelle; }
            set { this.libelle = value; }
        }
        [XmlAttribute("Date_Debut")]
        public DateTime Date_Debut
        {
            get { return this.dateDebut; }
            set { this.dateDebut = value; }
        }
        [XmlAttribute("Nb_Jours")]
        public int Nb_Jours
        {
            get { return this.nbJours; }
            set { this.nbJours = value; }
        }
        [XmlAttribute("Nb_Terrains")]
        public int Nb_Terrains
        {
            get { return this.nbTerrains; }
            set { this.nbTerrains = value; }
        }

        /// <summary>
        /// Date_Debut takes the construction time; deserialization overwrites these defaults only
        /// for attributes present in the XML.
        /// </summary>
        public Salle()
        {
            Libelle = "Salle par defaut";
            Date_Debut = DateTime.Now;
            Nb_Jours = 2;
            Nb_Terrains = 7;
        }

        public override string ToString()
        {
            return Libelle;
        }
    }
}
