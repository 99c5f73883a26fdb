/*
 * Leagues (Ligue) and clubs (Club) stored as XML attributes, each with defaults and a display
 * string for lists. A club holds contact details of its responsible person. GetResponsableHTML
 * turns those details into an HTML fragment with one line per filled field. A club's Ligue_Club is
 * a plain integer, so linking it to a Ligue happens outside these classes.
 */
using System;
using System.Xml.Serialization;
using System.Data.OleDb;

namespace RondeSuisse
{
    /// <summary>
    /// XmlSerializer creates instances through the parameterless constructor, then sets each
    /// property found as an attribute of the Ligue element.
    /// </summary>
    [XmlRoot("Ligue")]
    public class Ligue
    {
        private int idLigue;
        private string libelle;
        private string sigle;

        [XmlAttribute("Id_Ligue")]
        public int Id_Ligue
        {
            get { return this.idLigue; }
            set { this.idLigue = value; }
        }
        [XmlAttribute("Libelle")]
        public string Libelle
        {
            get { return this.libelle; }
            set { this.libelle = value; }
        }
        [XmlAttribute("Sigle")]
        public string Sigle
        {
            get { return this.sigle; }
            set { this.sigle = value; }
        }

        /// <summary>
        /// Sigle starts empty rather than null, so it is written as an empty attribute.
        /// </summary>
        public Ligue()
        {
            Libelle = "Ligue par defaut";
            Sigle = "";
        }

        /// <summary>
        /// Lists and combo boxes show the label only, not the sigle.
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }
    }

    /// <summary>
    /// Contact, address and money data for one club, serialized as attributes of a Club element.
    /// </summary>
    [XmlRoot("Club")]
    public class Club
    {
        private int idClub;
        private int ligueClub;
        private string libelle;
        private string sigle;
        private string ville;
        private int departement;
        private string observations;
        private string responsable;
        private string respTelPers;
        private string respTelProf;
        private string respEmail;
        private string respAdresse;
        private string respCodePostal;
        private string respVille;
        private string respPays;
        private decimal paiement;
        private decimal remboursement;

        [XmlAttribute("Id_Club")]
        public int Id_Club
        {
            get { return this.idClub; }
            set { this.idClub = value; }
        }
        /// <summary>
        /// Integer key of the club's league, 0 by default; no check against existing leagues is
        /// made here.
        /// </summary>
        [XmlAttribute("Ligue_Club")]
        public int Ligue_Club
        {
            get { return this.ligueClub; }
            set { this.ligueClub = value; }
        }
        [XmlAttribute("Libelle")]
        public string Libelle
        {
            get { return this.libelle; }
            set { this.libelle = value; }
        }
        [XmlAttribute("Sigle")]
        public string Sigle
        {
            get { return this.sigle; }
            set { this.sigle = value; }
        }
        [XmlAttribute("Ville")]
        public string Ville
        {
            get { return this.ville; }
            set { this.ville = value; }
        }
        [XmlAttribute("Departement")]
        public int Departement
        {
            get { return this.departement; }
            set { this.departement = value; }
        }
        [XmlAttribute("Observations")]
        public string Observations
        {
            get { return this.observations; }
            set { this.observations = value; }
        }
        [XmlAttribute("Responsable")]
        public string Responsable
        {
            get { return this.responsable; }
            set { this.responsable = value; }
        }
        [XmlAttribute("Resp_Tel_Pers")]
        public string Resp_Tel_Pers
        {
            get { return this.respTelPers; }
            set { this.respTelPers = value; }
        }
        [XmlAttribute("Resp_Tel_Prof")]
        public string Resp_Tel_Prof
        {
            get { return this.respTelProf; }
            set { this.respTelProf = value; }
        }
        [XmlAttribute("Resp_Email")]
        public string Resp_Email
        {
            get { return this.respEmail; }
            set { this.respEmail = value; }
        }
        [XmlAttribute("Resp_Adresse")]
        public string Resp_Adresse
        {
            get { return this.respAdresse; }
            set { this.respAdresse = value; }
        }
        [XmlAttribute("Resp_Code_Postal")]
        public string Resp_Code_Postal
        {
            get { return this.respCodePostal; }
            set { this.respCodePostal = value; }
        }
        [XmlAttribute("Resp_Ville")]
        public string Resp_Ville
        {
            get { return this.respVille; }
            set { this.respVille = value; }
        }
        [XmlAttribute("Resp_Pays")]
        public string Resp_Pays
        {
            get { return this.respPays; }
            set { this.respPays = value; }
        }
        /// <summary>
        /// Paiement and Remboursement are decimals, both 0 unless set.
        /// </summary>
        [XmlAttribute("Paiement")]
        public decimal Paiement
        {
            get { return this.paiement; }
            set { this.paiement = value; }
        }
        [XmlAttribute("Remboursement")]
        public decimal Remboursement
        {
            get { return this.remboursement; }
            set { this.remboursement = value; }
        }

        /// <summary>
        /// All string fields start as empty strings, not null. GetResponsableHTML calls Trim and
        /// Length on them and depends on this. Attributes missing from the XML keep these defaults
        /// after deserialization.
        /// </summary>
        public Club()
        {
            Libelle = "Club par defaut";
            Ligue_Club = 0;
            Sigle = "";
            Ville = "";
            Departement = 0;
            Observations = "";
            Responsable = "";
            Resp_Tel_Pers = "";
            Resp_Tel_Prof = "";
            Resp_Email = "";
            Resp_Adresse = "";
            Resp_Code_Postal = "";
            Resp_Ville = "";
            Resp_Pays = "";
            Paiement = 0;
            Remboursement = 0;
        }

        /// <summary>
        /// An empty Sigle still yields the separator, as in ": Club par defaut".
        /// </summary>
        public override string ToString()
        {
            return Sigle + ": " + Libelle;
        }

        /// <summary>
        /// Starts from the responsible person's name and appends each filled detail after a
        /// &lt;BR/&gt; tag. Example: address of spaces only, postal code 75001, city Paris, empty
        /// country gives name + "&lt;BR/&gt;75001 Paris".
        /// </summary>
        public string GetResponsableHTML()
        {
            string r = Responsable;
            // Trim skips an address made only of whitespace.
            if (Resp_Adresse.Trim().Length > 0) r = r + "<BR/>" + Resp_Adresse;
            // Postal code and city go on one line and only when both are non-empty; these are not
            // trimmed, so a space-only value still counts.
            if ((Resp_Code_Postal.Length > 0) && (Resp_Ville.Length > 0)) r = r + "<BR/>" + Resp_Code_Postal + " " + Resp_Ville;
            // The country is added last, after the same whitespace check as the address.
            if (Resp_Pays.Trim().Length > 0) r = r + "<BR/>" + Resp_Pays;
            return r;
        }
    }
}
