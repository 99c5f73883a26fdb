using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RondeSuisse.Export
{
    /// <summary>
    /// Classe servant à générer le XML des résultats du tournoi.
    /// </summary>
    public class DataMetierBadminton_Resultat_XML
    {
        /// <summary>
        /// Indique la version de l'exportation des résultats du tournoi. Nous en sommes à la version 1
        /// </summary>
        public int XML_VERSION;
        /// <summary>
        /// Date et Heure à laquelle ce fichier XML a été effectué
        /// </summary>
        public DateTime XML_DATE_TIME;
        /// <summary>
        /// Information sur le logiciel ayant généré les résultats du tournoi.
        /// </summary>
        public string XML_SOFTWARE;
        /// <summary>
        /// Données du tournoi
        /// </summary>
        public DataMetierBadminton_Resultat_XML_TOURNAMENT TOURNAMENT;
        /// <summary>
        /// Données des clubs participant au tournoi. Dans Ronde Suisse un Joueur correspond à un club
        /// </summary>
        public List<DataMetierBadminton_Resultat_XML_CLUB> CLUBS;
        /// <summary>
        /// Explications de ce que représentent les épreuves du tournoi avec les tableaux, les équipes et les matchs associés.
        /// </summary>
        public List<DataMetierBadminton_Resultat_XML_EVENT> EVENTS;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML
        /// </summary>
        public DataMetierBadminton_Resultat_XML()
        {
            // Version actuelle 1
            XML_VERSION = 1;
            // Date du jour
            XML_DATE_TIME = DateTime.Now;
            // Nom du programme
            XML_SOFTWARE = "ExtraBad";
            // Tournoi actuel et non connu
            TOURNAMENT = new DataMetierBadminton_Resultat_XML_TOURNAMENT();
            // liste des joueurs / clubs non connu
            CLUBS = new List<DataMetierBadminton_Resultat_XML_CLUB>();
            // Evenement non connu
            EVENTS = new List<DataMetierBadminton_Resultat_XML_EVENT>();
        }
        /// <summary>
        /// Méthode servant à générer le XML permettant de contenir les résultats du tournoi.
        /// </summary>
        /// <returns>
        /// Renvoie le XML des résultats du tournoi sous forment de string.
        /// </returns>
        public string Get_XML()
        {
            // Root element of the results file; its attributes hold the format version, the
            // generation time and the software name.
            XElement RESULTS = new XElement("RESULTS", "");
            RESULTS.Add(new XAttribute("XML_VERSION", XML_VERSION));
            // Date and time are written in the sortable form, e.g. 2024-03-05T14:07:00,
            // independent of the machine's regional settings.
            RESULTS.Add(new XAttribute("XML_DATE_TIME", XML_DATE_TIME.ToString("yyyy-MM-ddTHH:mm:ss")));
            RESULTS.Add(new XAttribute("XML_SOFTWARE", XML_SOFTWARE));

            XDocument xDoc = new XDocument(
                new XDeclaration("1.0", "UTF-8", null),
                RESULTS);

            RESULTS.Add(TOURNAMENT.Get_XML());
            foreach (DataMetierBadminton_Resultat_XML_CLUB cl in CLUBS)
                RESULTS.Add(cl.Get_XML());

            foreach (DataMetierBadminton_Resultat_XML_EVENT ev in EVENTS)
                RESULTS.Add(ev.Get_XML());


            // The declaration is written by hand in front of the text because XDocument.ToString
            // leaves out the XDeclaration; the prefix also adds standalone="yes", which the
            // XDeclaration above does not set.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n"  + xDoc.ToString();
        }
    }
    /// <summary>
    /// Classe permettant de contenir les informations du tournoi
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_TOURNAMENT
    {
        /// <summary>
        /// Permet de contenir le nom du tournoi.
        /// </summary>
        public string NAME;
        /// <summary>
        /// Permet de contenir la date de début du tournoi, une date par tournoi.
        /// </summary>
        public DateTime DATE;
        /// <summary>
        /// Nature du tournoi (type INDIV, à la date actuelle pas encore de possibilité dans Ronde Suisse autre)
        /// </summary>
        public string NATURE;
        /// <summary>
        /// Niveau du tournoi (4 possibilités DEP, REG, NAT, INT, hors Ronde Suisse)
        /// </summary>
        public string LEVEL;

        /// <summary>
        /// Defaults: an individual (INDIV) tournament at the DEP level, dated today until DATE is
        /// set.
        /// </summary>
        public DataMetierBadminton_Resultat_XML_TOURNAMENT()
        {
            NAME = "";
            DATE = DateTime.Now;
            NATURE = "INDIV";
            LEVEL = "DEP";
        }
        /// <summary>
        /// Méthode permettant de générer la partie XML du tournoi.
        /// </summary>
        /// <returns></returns>
        public XElement Get_XML()
        {

            // Only the day is written for the tournament date, as yyyy-MM-dd.
            XElement xTOURNAMENT = new XElement("TOURNAMENT",
                new XAttribute("NAME", NAME),
                new XAttribute("DATE", DATE.ToString("yyyy-MM-dd")),
                new XAttribute("NATURE", NATURE),
                new XAttribute("LEVEL", LEVEL));

               return xTOURNAMENT;
        }
    }

    /// <summary>
    /// Classe Permettant de gérer un club tout en gérant les informations sur la joueur est forcément rattaché à un club
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_CLUB
    {
        /// <summary>
        /// Identifiant du club
        /// </summary>
        public int IDCLUB;
        /// <summary>
        /// Acronyme du club
        /// </summary>
        public string ACRONYM;
        /// <summary>
        /// Indique le département du club. On utilise le numéro de département Francais.
        /// </summary>
        public string DEPARTMENT;
        /// <summary>
        /// Personnes étant dans le club
        /// </summary>
        public List<DataMetierBadminton_Resultat_XML_CLUB_PERSON> PERSONS;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_CLUB
        /// </summary>
        public DataMetierBadminton_Resultat_XML_CLUB()
        {
            // Identifiant du joueur
            IDCLUB = 0;
            // Liste des personnes
            PERSONS = new List<DataMetierBadminton_Resultat_XML_CLUB_PERSON>();
            // Acronyme du joueur
            ACRONYM = "";
            // Numéro de département du joueur
            DEPARTMENT = "";
        }
        /// <summary>
        /// Writes the club and then each of its persons as child elements, in list order.
        /// </summary>
        public XElement Get_XML()
        {
            XElement pCLUB = new XElement("CLUB",
                new XAttribute("IDCLUB", IDCLUB),
                new XAttribute("ACRONYM", ACRONYM),
                new XAttribute("DEPARTMENT",DEPARTMENT));
                foreach (DataMetierBadminton_Resultat_XML_CLUB_PERSON pers in PERSONS)
                    pCLUB.Add(pers.Get_XML());

                return pCLUB;
        }
    }
    /// <summary>
    /// Classe étant executée pour la description d'une personne.
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_CLUB_PERSON
    {
        /// <summary>
        /// Identifiant du joueur, c'est sur cette valeur que l'on va rattaché le joueur aux matchs
        /// </summary>
        public int IDPERS;
        /// <summary>
        /// Numéro de licence du joueur
        /// </summary>
        public string NUM_LICENSE;
        /// <summary>
        /// Indique si l'on vérifie la licence ou non d'un joueur. Par défaut, on vérifie 1, sinon on peut mettre la valeur 0.
        /// </summary>
        public int CHECK_LICENSE;
        /// <summary>
        /// Prénom du joueur
        /// </summary>
        public string FIRSTNAME;
        /// <summary>
        /// Nom de famille du joueur
        /// </summary>
        public string LASTNAME;
        /// <summary>
        /// Indique si le joueur est de sexe masculin (valeur 0) ou féminin (valeur 1) permet de définir ce que sera le type d’épreuve SD, DD, XD d'un joueur.
        /// </summary>
        public int SEX;
        /// <summary>
        /// Date de naissance du joueur, dans le cas ou la date est vide, on mettra la date actuelle.
        /// </summary>
        public DateTime BIRTHDAY;
        /// <summary>
        /// Catégorie du joueur, dans Ronde Suisse on va gérer que Sénior pour l'instant
        /// </summary>
        public string CATEGORY;
        /// <summary>
        /// Classe INDIV Single du joueur, hors ronde Suisse on ne gère pas.
        /// </summary>
        public DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS CLASS_SINGLE;
        /// <summary>
        /// Classe INDIV Double du joueur, hors ronde Suisse on ne gère pas.
        /// </summary>
        public DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS CLASS_DOUBLE;
        /// <summary>
        /// Classe INDIV Mixed du joueur, hors ronde Suisse on ne gère pas.
        /// </summary>
        public DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS CLASS_MIXED;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_PERSON
        /// </summary>
        public DataMetierBadminton_Resultat_XML_CLUB_PERSON()
        {
            // Identifiant du joueur
            IDPERS = 0;
            // Numéro de licence du joueur
            NUM_LICENSE = "";
            // Indique si l'on vérifie le numéro de licence
            CHECK_LICENSE = 1;
            // Prénom du joueur
            FIRSTNAME = "";
            // Nom de famille du joueur
            LASTNAME = "";
            // Sexe du joueur homme au départ
            SEX = 0;
            // Réinitialisation de la date par une date vide, minimum possible
            BIRTHDAY = new DateTime();
            // Pour le moment la seule catégorie connue est Senior
            CATEGORY = "Senior";
            // Classes individuelles du joueur
            CLASS_SINGLE = new DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS("CLASS_SINGLE");
            // Each person always carries its three class elements, one per discipline, named by
            // the tag passed in.
            CLASS_DOUBLE = new DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS("CLASS_DOUBLE");
            CLASS_MIXED = new DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS("CLASS_MIXED");
        }
        /// <summary>
        /// Writes one person with its three class elements after the attributes.
        /// </summary>
        public XElement Get_XML()
        {
            XElement pPERSON = new XElement("PERSON",
                new XAttribute("IDPERS", IDPERS),
                new XAttribute("NUM_LICENSE", NUM_LICENSE),
                new XAttribute("CHECK_LICENSE", CHECK_LICENSE),
                new XAttribute("FIRSTNAME", FIRSTNAME),
                new XAttribute("LASTNAME", LASTNAME),
                new XAttribute("SEX", SEX),
                new XAttribute("BIRTHDAY", BIRTHDAY.Year < 1900 ? DateTime.Now.ToString("yyyy-MM-dd") : BIRTHDAY.ToString("yyyy-MM-dd")),
                new XAttribute("CATEGORY", CATEGORY));

            pPERSON.Add(CLASS_SINGLE.Get_XML());
            pPERSON.Add(CLASS_DOUBLE.Get_XML());
            pPERSON.Add(CLASS_MIXED.Get_XML());

            return pPERSON;
        }
    }
    /// <summary>
    /// Classe permettant de gérer la classe individuelle du joueur
    /// Ronde Suisse ne gérant pas ce genre de donnée nous ne le gérons pas non plus directement
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS
    {
        /// <summary>
        /// Niveau de classe du joueur, pour l'instant on envoi une valeur vide ou chaine de caractère vide 
        /// </summary>
        public string LEVEL;
        /// <summary>
        /// CPPH de l'individu, pour l'instant valeur à 0
        /// </summary>
        public decimal CPPH;
        /// <summary>
        /// Tag name of the element; the constructor always replaces this default with the name it
        /// receives.
        /// </summary>
        private string stNameXML = "CLASS";
        /// <summary>
        /// stNameXML permet d'indiquer de quelle classe nous parlons
        /// </summary>
        /// <param name="pNameXML">Nom de la classe pour INDIV SINGLE, INDIV DOUBLE, INDIV MIXED</param>
        public DataMetierBadminton_Resultat_XML_CLUB_PERSON_CLASS(string pNameXML)
        {
            // Enregistre dans la variable interne le nom de la classe INDIV lié au joueur
            stNameXML = pNameXML;
            // Initialise le niveau de la classe pour un joueur, pour l'instant pas de valeur
            LEVEL = "";
            // Initialise le CPPH pour un joueur, pour l'instant pas de valeur
            CPPH = 0;
        }
        /// <summary>
        /// Méthode permettant de générer la partie XML de la classe individuelle du joueur
        /// </summary>
        /// <returns></returns>
        public XElement Get_XML()
        {
            XElement player = new XElement(stNameXML,
                new XAttribute("LEVEL", LEVEL),
                new XAttribute("CPPH", CPPH.ToString("F2").Replace(',', '.')));
            return player;
        }
    }

    /// <summary>
    /// Classe permettant d’expliquer les différents tableaux à produire puisque les matchs 
    /// sont assignés aux tableaux et non aux joueurs comme dans Ronde Suisse.
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_EVENT
    {
        /// <summary>
        /// Identifiant de l'épreuve avec un entier pour chaque élément (Ronde Suisse correspond à un indentifiant tableau)
        /// </summary>
        public int IDEVENT;
        /// <summary>
        /// Désigne la nature de l'épreuve, contient les 2 datas SINGLE ou DOUBLE ou MIXED
        /// </summary>
        public string DISC_EVENT;
        /// <summary>
        /// Le nombre de matchs de cet épreuve
        /// </summary>
        public int NB_MATCHS;
        /// <summary>
        /// Nom de l'épreuve
        /// </summary>
        public string NAME;
        /// <summary>
        /// Valeur du niveau
        /// </summary>
        public string LEVEL;
        /// <summary>
        /// Catégorie de l’épreuve (Senior, Junior 1, etc.). 
        /// </summary>
        public string CATEGORY;
        /// <summary>
        /// Liste des tours.
        /// </summary>
        public List<DataMetierBadminton_Resultat_XML_EVENT_ROUND> ROUNDS;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_EVENT
        /// </summary>
        public DataMetierBadminton_Resultat_XML_EVENT()
        {
            IDEVENT = 0;
            DISC_EVENT = "";
            NB_MATCHS = 0;
            NAME = "";
            LEVEL = "";
            CATEGORY = "";
            ROUNDS = new List<DataMetierBadminton_Resultat_XML_EVENT_ROUND>();
        }
        /// <summary>
        /// Méthode permettant de générer la partie XML des résultats
        /// </summary>
        /// <returns></returns>
        public XElement Get_XML()
        {
            // NB_MATCHS is recomputed from the rounds on each export, so any value set before the
            // call is overwritten; e.g. rounds of 3 and 2 matches give 5.
            NB_MATCHS = 0;
            foreach (DataMetierBadminton_Resultat_XML_EVENT_ROUND rND in ROUNDS)
            {
                foreach(DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH MATCH in rND.MATCHS)
                    NB_MATCHS++;
            }


            // Attributes are written in the order NAME, IDEVENT, DISC_EVENT, LEVEL, CATEGORY,
            // NB_MATCHS.
            XElement e = new XElement("EVENT",
                new XAttribute("NAME", NAME),
                new XAttribute("IDEVENT", IDEVENT),
                new XAttribute("DISC_EVENT", DISC_EVENT),
                new XAttribute("LEVEL", LEVEL),
                new XAttribute("CATEGORY", CATEGORY),
                new XAttribute("NB_MATCHS", NB_MATCHS));

            foreach(DataMetierBadminton_Resultat_XML_EVENT_ROUND rnd in ROUNDS)
            {
                e.Add(rnd.Get_XML());
            }
            // The match count is written twice, as an attribute and again as a last child element
            // placed after the rounds.
            XElement NbMatch = new XElement("NB_MATCHS");
            NbMatch.Value = NB_MATCHS.ToString();
            e.Add(NbMatch);
            return e;
        }
    }
    /// <summary>
    /// Cette classe permet de gérer la position des tableaux par rapport aux autres tableaux 
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_EVENT_ROUND
    {
        /// <summary>
        /// Identifiant du tableau
        /// </summary>
        public int IDROUND;
        /// <summary>
        /// Identifiant du tableau d'après
        /// </summary>
        public string IDROUND_SON;
        /// <summary>
        /// Nom du tableau
        /// </summary>
        public string NAME;
        /// <summary>
        /// MAIN ou MLC
        /// </summary>
        public string TYPE;
        /// <summary>
        /// Position du tableau, complétée à gauche par des zéros sur 2 caractères.
        /// </summary>
        public string POSITION;
        /// <summary>
        /// Matchs du phase.
        /// </summary>
        public List<DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH> MATCHS;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_EVENT_ROUND
        /// </summary>
        public DataMetierBadminton_Resultat_XML_EVENT_ROUND()
        {
            // Assignation des valeurs des tableaux à 0 ou blanc
            IDROUND = 0;
            IDROUND_SON = "";
            NAME = "";
            TYPE = "";
            POSITION = "";
            MATCHS = new List<DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH>();
        }
        /// <summary>
        /// POSITION is padded on the left to two characters, so "3" becomes "03"; longer values are
        /// kept as they are and an empty one becomes "00".
        /// </summary>
        public XElement Get_XML()
        {
            XElement r = new XElement("ROUND",
                new XAttribute("IDROUND", IDROUND),
                new XAttribute("IDROUND_SON", IDROUND_SON),
                new XAttribute("NAME", NAME),
                new XAttribute("TYPE", TYPE),
                new XAttribute("POSITION", POSITION.PadLeft(2,'0')));
            foreach(DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH m in MATCHS)
                r.Add(m.Get_XML());
            return r;
        }
    }
    /// <summary>
    /// Cette classe permet de gérer le score d'un match
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING
    {
        /// <summary>
        /// Liste des scores
        /// </summary>
        public List<int> SETS;
        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING
        /// </summary>
        public DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING()
        {
            // Liste des scores initialisée
            SETS = new List<int>();
        }
        /// <summary>
        /// Sets are numbered from 1 in list order as attributes SET1, SET2, and so on; each score
        /// is padded to two digits, so 7 becomes "07". An empty list gives a SCORING element with
        /// no attributes.
        /// </summary>
        public XElement Get_XML()
        {
            XElement r = new XElement("SCORING");
            int i = 1;
            foreach(int s in SETS)
            {
                r.Add(new XAttribute("SET" + i, s.ToString().PadLeft(2,'0')));
                i++;
            }
            return r;
        }
    }
    /// <summary>
    /// Cette classe permet de gérer un match
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH
    {
        /// <summary>
        /// Identifiant du match du tableau le tableau étant indiqué dans la variable IDROUND du même niveau
        /// </summary>
        public int IDMATCH;
        /// <summary>
        /// Ordre du match service sur le terrain
        /// </summary>
        public int ORDER;
        /// <summary>
        /// Date et heure du déroulement du match
        /// </summary>
        public DateTime DATETIME;
        /// <summary>
        /// Durée du match obligatoire mais pour le moment pas connu on met 1 seconde relatif au format XML
        /// </summary>
        public string DURATION;
        /// <summary>
        /// Nature du match SH (Single), DH (Double), DX (Mixed). La valeur Mx des tableaux mixtes est convertie en DX.
        /// </summary>
        public string DISCIPLINE;
        /// <summary>
        /// Permet de savoir si un juge arbitre a été affecté au match (valeur 1) ou non (valeur 0)
        /// </summary>
        public int UMPIRE;
        /// <summary>
        /// Une paire est généralement composé de 2 joueurs pour un match qui doit avoir 2 paires au minimum AXY / B
        /// </summary>
        public List<DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR> PAIRS;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH
        /// </summary>
        public DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH()
        {
            IDMATCH = 0;
            ORDER = 0;
            DATETIME = DateTime.Now;
            // "PT1S" is an XML duration of one second, used while the real match length is
            // unknown.
            DURATION = "PT1S";
            DISCIPLINE = "SH";
            UMPIRE = 0;
            PAIRS = new List<DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR>();
        }
        /// <summary>
        /// Mx is changed to DX on the field itself, so the object keeps DX after export.
        /// </summary>
        public XElement Get_XML()
        {
            if (DISCIPLINE == "Mx") DISCIPLINE = "DX";
            XElement rm = new XElement("MATCH",
                new XAttribute("IDMATCH", IDMATCH),
                new XAttribute("ORDER", ORDER),
                new XAttribute("DATETIME", DATETIME.ToString("yyyy-MM-ddTHH:mm:ss")),
                new XAttribute("DURATION", DURATION),
                new XAttribute("DISCIPLINE", DISCIPLINE),
                new XAttribute("UMPIRE", UMPIRE));

            foreach(DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR pa in PAIRS)
                rm.Add(pa.Get_XML());

            return rm;
        }
    }
    /// <summary>
    /// Cette classe permet de gérer une paire d'un match
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR
    {
        /// <summary>
        /// Indique si l’une des 2 paires est gagnante ou non
        /// </summary>
        public int WINNER;
        /// <summary>
        /// Indique si l’une des 2 paires a abandonné le match au départ (retired) 0 ou 1
        /// </summary>
        public int RETIRED;
        /// <summary>
        /// Indique si l’une des 2 paires s’est désistée du tournoi ou match (withdrawn) 0 ou 1
        /// </summary>
        public int WITHDRAWN;
        /// <summary>
        /// Indique la raison du désistement en anglais, écrite seulement si WITHDRAWN vaut 1.
        /// Indique si le désistement et volontaire ou non
        /// </summary>
        public string WITHDRAWN_REASON;
        /// <summary>
        /// Joueurs de la paire, 2 joueurs dans le cas d'un double
        /// </summary>
        public List<DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER> PLAYERS;
        /// <summary>
        /// Score du match sur forme de tableau
        /// </summary>
        public DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING SCORING;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH paire
        /// </summary>
        public DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR()
        {
            WINNER = 0;
            RETIRED = 0;
            WITHDRAWN = 0;
            // The default reason is only written out when WITHDRAWN is 1.
            WITHDRAWN_REASON = "involuntary";
            PLAYERS = new List<DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER>();
            SCORING = new DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_SCORING();
        }
        public XElement Get_XML()
        {
            XElement rp = new XElement("PAIR",
                new XAttribute("WINNER", WINNER),
                new XAttribute("RETIRED", RETIRED),
                new XAttribute("WITHDRAWN", WITHDRAWN));
            // WITHDRAWN_REASON appears only for a withdrawn pair; players are written next and the
            // score always comes last.
            if (WITHDRAWN == 1) rp.Add(new XAttribute("WITHDRAWN_REASON", WITHDRAWN_REASON));
                foreach (DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER pl in PLAYERS)
                    rp.Add(pl.Get_XML());

                rp.Add(SCORING.Get_XML());
            
            return rp;
        }
    }
    /// <summary>
    /// Cette classe permet de gérer un joueur qui est assigné à un match
    /// </summary>
    public class DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER
    {
        /// <summary>
        /// Référence l’identifiant du club tel que déclaré dans la section CLUB.
        /// </summary>
        public int IDCLUB;
        /// <summary>
        /// Référence l’identifiant du joueur tel que déclaré dans la section CLUB/PERSON.
        /// </summary>
        public int IDPERS;

        /// <summary>
        /// Constructeur de la classe DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER
        /// </summary>
        public DataMetierBadminton_Resultat_XML_EVENT_ROUND_MATCH_PAIR_PLAYER()
        {
            // Identifiant du club
            IDCLUB = 0;
            // Identifiant du joueur
            IDPERS = 0;
        }
        /// <summary>
        /// The club and person identifiers must match the IDCLUB and IDPERS values declared in the
        /// CLUB section.
        /// </summary>
        public XElement Get_XML()
        {
            XElement pl = new XElement("PLAYER",
                new XAttribute("IDCLUB", IDCLUB),
                new XAttribute("IDPERS", IDPERS));
            return pl;
        }
    }
}
