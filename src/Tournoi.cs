/*
 * Holds one tournament as an XmlSerializer document: the scalar settings become attributes of the
 * Tournoi root, and the rooms, leagues, clubs, players, teams, categories, draws, schedules and
 * matches become repeated child elements. Reference data for entering players comes separately,
 * from clubs_rs.xml and two-digit department files beside the executable, and lands in XmlIgnore
 * import lists that Chargement_Xml rebuilds, clubs before players. Entities point at each other
 * through integer ids: the Numero…Suivant methods hand these out as the current maximum plus one,
 * and the Recherche methods resolve them by linear search, returning null when nothing matches.
 * Bye placeholders are matches whose Id_Equipe2 is the negated draw id.
 * Creation_Matchs_Fictifs_NonCalcule adds them, and Suppression_Matchs_Fictifs_NonCalcule removes
 * the ones still uncalculated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RondeSuisse {

    /// <summary>
    /// XmlSerializer needs the public parameterless constructor below. It builds the object through
    /// it and then overwrites the properties from the file, so any attribute missing from a saved
    /// file keeps its constructor default.
    /// </summary>
    [XmlRoot("Tournoi")]
    public class Tournoi {
        #region Variable

        //Paramètres
        private bool verifScore;
        [XmlAttribute("Verif_Score")]
        public bool Verif_Score {
            get { return verifScore; }
            set { verifScore = value; }
        }

        private bool enregAuto;
        [XmlAttribute("Enreg_Auto")]
        public bool Enreg_Auto {
            get { return enregAuto; }
            set { enregAuto = value; }
        }

        //Packaging
        private string libelle;
        [XmlAttribute("Libelle")]
        public string Libelle {
            get { return libelle; }
            set { libelle = value; }
        }

        /// <summary>
        /// Defaults to 2 in the constructor. A loaded file overrides it with its own
        /// Nb_Sets_Gagnants attribute.
        /// </summary>
        private int nbSetsGagnants;
        [XmlAttribute("Nb_Sets_Gagnants")]
        public int Nb_Sets_Gagnants {
            get { return nbSetsGagnants; }
            set { nbSetsGagnants = value; }
        }
        /// <summary>
        /// The three rest times default to 20 and the convocation lead time defaults to 30. The
        /// code here does not fix their unit.
        /// </summary>
        private int tpsReposSimple;
        [XmlAttribute("Tps_Repos_Simple")]
        public int Tps_Repos_Simple {
            get { return tpsReposSimple; }
            set { tpsReposSimple = value; }
        }
        private int tpsReposDouble;
        [XmlAttribute("Tps_Repos_Double")]
        public int Tps_Repos_Double {
            get { return tpsReposDouble; }
            set { tpsReposDouble = value; }
        }
        private int tpsReposMixte;
        [XmlAttribute("Tps_Repos_Mixte")]
        public int Tps_Repos_Mixte {
            get { return tpsReposMixte; }
            set { tpsReposMixte = value; }
        }
        private int tpsConvocationAvantLancement;
        [XmlAttribute("Tps_Convocation_Avant_Lancement")]

        public int Tps_Convocation_Avant_Lancement {
            get { return tpsConvocationAvantLancement; }
            set { tpsConvocationAvantLancement = value; }
        }

        private List<Salle> salles;
        /// <summary>
        /// Because XmlElement sits on a List, each room is written as its own Salles element
        /// directly under the root, with no wrapping collection element. The other lists below
        /// follow the same pattern.
        /// </summary>
        [XmlElement("Salles")]
        public List<Salle> Salles_Tournoi {
            get { return salles; }
            set { salles = value; }
        }

        private List<Ligue> ligues;
        [XmlElement("Ligues")]
        public List<Ligue> Ligues_Tournoi {
            get { return ligues; }
            set { ligues = value; }
        }

        private List<Club> clubs;
        [XmlElement("Clubs")]
        public List<Club> Clubs_Tournoi {
            get { return clubs; }
            set { clubs = value; }
        }

        private List<Joueur> joueurs;
        [XmlElement("Joueurs")]
        public List<Joueur> Joueurs_Tournoi {
            get { return joueurs; }
            set { joueurs = value; }
        }

        private List<Equipe> equipes;
        [XmlElement("Equipes")]
        public List<Equipe> Equipes_Tournoi {
            get { return equipes; }
            set { equipes = value; }
        }

        /// <summary>
        /// Categories is created last in the constructor. It must be non-null before either
        /// category lookup below runs.
        /// </summary>
        private List<CategorieCompositionEquipe> categories;
        [XmlElement("Categories")]
        public List<CategorieCompositionEquipe> Categories {
            get { return categories; }
            set { categories = value; }
        }

        /// <summary>
        /// Compares the label exactly, including case and spaces. First() throws
        /// InvalidOperationException when no category matches, and when labels repeat it returns
        /// the first one in list order.
        /// </summary>
        public CategorieCompositionEquipe GetCategorieCompositionEquipe(string Libelle) {
            return Categories.Where(n => n.Libelle == Libelle).First();
        }

        /// <summary>
        /// Matches on the string form of LibellePoona rather than on Libelle. It throws like the
        /// method above when nothing matches.
        /// </summary>
        public CategorieCompositionEquipe GetCategorieCompositionEquipePoona(string Libelle) {
            return Categories.Where(n => n.LibellePoona.ToString() == Libelle).First();
        }

        private List<Tableau> tableaux;
        [XmlElement("Tableaux")]
        public List<Tableau> Tableaux {
            get { return tableaux; }
            set { tableaux = value; }
        }

        private List<Echeancier> echeanciers;
        [XmlElement("Echeanciers")]
        public List<Echeancier> Echeanciers {
            get { return echeanciers; }
            set { echeanciers = value; }
        }

        private List<Match> matchs;
        [XmlElement("Matchs")]
        public List<Match> Matchs {
            get { return matchs; }
            set { matchs = value; }
        }

        //Paramètres
        private int montantSimple;
        [XmlAttribute("Montant_Simple")]
        public int Montant_Simple {
            get { return montantSimple; }
            set { montantSimple = value; }
        }

        private int montantDouble;
        [XmlAttribute("Montant_Double")]
        public int Montant_Double {
            get { return montantDouble; }
            set { montantDouble = value; }
        }

        private int montantMixte;
        [XmlAttribute("Montant_Mixte")]
        public int Montant_Mixte {
            get { return montantMixte; }
            set { montantMixte = value; }
        }

        private bool calculPremierTour;
        [XmlAttribute("Calcul_Premier_Tour")]
        public bool Calcul_Premier_Tour {
            get { return calculPremierTour; }
            set { calculPremierTour = value; }
        }

        private string convocExpediteur;
        [XmlAttribute("Convoc_Expediteur")]
        public string Convoc_Expediteur {
            get { return convocExpediteur; }
            set { convocExpediteur = value; }
        }

        private string convocLieu;
        [XmlAttribute("Convoc_Lieu")]
        public string Convoc_Lieu {
            get { return convocLieu; }
            set { convocLieu = value; }
        }
        private string convocSignature;
        [XmlAttribute("Convoc_Signature")]
        public string Convoc_Signature {
            get { return convocSignature; }
            set { convocSignature = value; }
        }

        private string convocTexteDebut;
        [XmlAttribute("Convoc_Texte_Debut")]
        public string Convoc_Texte_Debut {
            get { return convocTexteDebut; }
            set { convocTexteDebut = value; }
        }

        private string convocTexteFin;
        [XmlAttribute("Convoc_Texte_Fin")]
        public string Convoc_Texte_Fin {
            get { return convocTexteFin; }
            set { convocTexteFin = value; }
        }


        private string tarif1Lib;
        [XmlAttribute("Tarif1Lib")]
        public string Tarif1Lib {
            get { return tarif1Lib; }
            set { tarif1Lib = value; }
        }

        private string tarif2Lib;
        [XmlAttribute("Tarif2Lib")]
        public string Tarif2Lib {
            get { return tarif2Lib; }
            set { tarif2Lib = value; }
        }

        private string tarif3Lib;
        [XmlAttribute("Tarif3Lib")]
        public string Tarif3Lib {
            get { return tarif3Lib; }
            set { tarif3Lib = value; }
        }

        private decimal tarif1Tab1;
        [XmlAttribute("Tarif1Tab1")]
        public decimal Tarif1Tab1 {
            get { return tarif1Tab1; }
            set { tarif1Tab1 = value; }
        }

        private decimal tarif1Tab2;
        [XmlAttribute("Tarif1Tab2")]
        public decimal Tarif1Tab2 {
            get { return tarif1Tab2; }
            set { tarif1Tab2 = value; }
        }

        private decimal tarif1Tab3;
        [XmlAttribute("Tarif1Tab3")]
        public decimal Tarif1Tab3 {
            get { return tarif1Tab3; }
            set { tarif1Tab3 = value; }
        }

        private decimal tarif2Tab1;
        [XmlAttribute("Tarif2Tab1")]
        public decimal Tarif2Tab1 {
            get { return tarif2Tab1; }
            set { tarif2Tab1 = value; }
        }
        private decimal tarif2Tab2;
        [XmlAttribute("Tarif2Tab2")]
        public decimal Tarif2Tab2 {
            get { return tarif2Tab2; }
            set { tarif2Tab2 = value; }
        }

        private decimal tarif2Tab3;
        [XmlAttribute("Tarif2Tab3")]
        public decimal Tarif2Tab3 {
            get { return tarif2Tab3; }
            set { tarif2Tab3 = value; }
        }

        private decimal tarif3Tab1;
        [XmlAttribute("Tarif3Tab1")]
        public decimal Tarif3Tab1 {
            get { return tarif3Tab1; }
            set { tarif3Tab1 = value; }
        }

        private decimal tarif3Tab2;
        [XmlAttribute("Tarif3Tab2")]
        public decimal Tarif3Tab2 {
            get { return tarif3Tab2; }
            set { tarif3Tab2 = value; }
        }

        private decimal tarif3Tab3;
        [XmlAttribute("Tarif3Tab3")]
        public decimal Tarif3Tab3 {
            get { return tarif3Tab3; }
            set { tarif3Tab3 = value; }
        }

        #endregion

        /// <summary>
        /// Order matters here. The club loader clears the player imports and resets the once-only
        /// flag, so the player loader that follows rereads every department file. With this order,
        /// Chargement_Xml always gives a fresh import.
        /// </summary>
        public void Chargement_Xml() {
            Chargement_Xml_Clubs_Ligues();
            Chargement_Xml_Joueurs();
        }

        /// <summary>
        /// XmlIgnore keeps the imported reference data out of the saved tournament file. The lists
        /// exist only in memory and start empty on every load.
        /// </summary>
        [XmlIgnore]
        public List<Ligues_Import> Import_Ligues = new List<Ligues_Import>();
        [XmlIgnore]
        public List<Clubs_Import> Import_Clubs = new List<Clubs_Import>();
        [XmlIgnore]
        public List<Joueurs_Import> Import_Joueurs = new List<Joueurs_Import>();

        /// <summary>
        /// Rebuilds the import lists from clubs_rs.xml beside the application. Player imports are
        /// cleared here too, so the next Chargement_Xml_Joueurs reads the department files again.
        /// </summary>
        public void Chargement_Xml_Clubs_Ligues() {
            Import_Ligues = new List<Ligues_Import>();
            Import_Clubs = new List<Clubs_Import>();
            Import_Joueurs = new List<Joueurs_Import>();
            bChargementXmlJoueur = false;
            // When the file is absent, the import lists stay empty and no alert is shown.
            if (File.Exists(Application.StartupPath + "\\clubs_rs.xml")) {
                try {
                    XElement xlistClubs = XElement.Load(Application.StartupPath + "\\clubs_rs.xml");
                    // Each child of the root is one club, and every tag read below must be
                    // present. If one is missing, First() throws, control jumps to the catch, and
                    // the remaining clubs are skipped.
                    foreach (XElement xclub in xlistClubs.Elements()) {
                        string sligue = xclub.Elements("ls").First().Value;
                        string nomLigue = xclub.Elements("ln").First().Value;
                        string dept = xclub.Elements("dp").First().Value;
                        string ssigle = xclub.Elements("sg").First().Value;
                        string scommune = xclub.Elements("vl").First().Value;
                        string nom = xclub.Elements("nm").First().Value;
                        string prenom = xclub.Elements("cp").First().Value;
                        string ncorrespondant = xclub.Elements("cn").First().Value;
                        string tel = xclub.Elements("tl").First().Value;
                        string portable = xclub.Elements("pt").First().Value;
                        string mail = xclub.Elements("ml").First().Value;
                        string web = xclub.Elements("ww").First().Value;
                        Ligues_Import ligue = null;
                        // Leagues are deduplicated by their ls code through a linear scan. The
                        // name from the first club that names a league is kept, and later clubs
                        // with the same code reuse that object.
                        foreach (Ligues_Import c in Globale.TournoisEnCours.Import_Ligues)
                            if (c.Sigle == sligue) {
                                ligue = c;
                                break;
                            }
                        if (ligue == null) {
                            ligue = new Ligues_Import { Sigle = sligue, Libelle = nomLigue };
                            Globale.TournoisEnCours.Import_Ligues.Add(ligue);
                        }
                        // Mapping from file tags to fields: nm goes to Libelle, cn to Nom, cp to
                        // Prenom, sg to Sigle and vl to Ville. Clubs are not deduplicated, so a
                        // repeated sg in the file yields two entries.
                        Globale.TournoisEnCours.Import_Clubs.Add(new Clubs_Import { Ligue = ligue, Departement = dept, Mail = mail, Libelle = nom, Nom = ncorrespondant, Prenom = prenom, Portable = portable, Sigle = ssigle, Tel = tel, Ville = scommune, Web = web });
                    }
                } catch (Exception) {
                    // The catch covers any exception. Clubs and leagues added before the failing
                    // element stay in the lists, so a bad file can leave a partial import.
                    Globale.Alerte("Une erreur lors de la lecture s'est produite.\"Votre fichier club n'est peut être pas syntaxiquement correct");
                }
            }
        }

        /// <summary>
        /// The department files are read once per instance, until Chargement_Xml_Clubs_Ligues
        /// clears the player imports; calls in between return at once even if files were added.
        /// </summary>
        private bool bChargementXmlJoueur = false;
        public void Chargement_Xml_Joueurs() {
            if (bChargementXmlJoueur)
                return;
            // Tries department codes 01 to 98 through PadLeft. For example, i = 5 gives "05", so
            // the file read is 05.xml; i = 12 gives "12". Codes of 99 and above are never
            // attempted.
            for (int i = 1; i < 99; i++) {
                string stdep = i.ToString().PadLeft(2, '0');
                Chargement_Xml_Joueurs(stdep);
            }
            // The flag is set even when some files were missing or failed. Their errors are caught
            // inside the per-department method, so they are not retried until the club loader
            // resets the flag.
            bChargementXmlJoueur = true;
        }

        /// <summary>
        /// Appends one department's players to the import list. This method neither checks nor sets
        /// the once-only flag, so calling it twice for the same code adds every player twice.
        /// </summary>
        public void Chargement_Xml_Joueurs(string stdep) {
            // The averages in the file use a dot. Each dot is swapped for the current culture's
            // separator before TryParse, which parses with the current culture. For example,
            // "12.5" becomes "12,5" under a French culture and parses to 12.5.
            string Decimal_Separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (File.Exists(Application.StartupPath + "\\" + stdep + ".xml")) {
                try {
                    XElement xlistJoueurs = XElement.Load(Application.StartupPath + "\\" + stdep + ".xml");
                    foreach (XElement xJoueur in xlistJoueurs.Elements()) {
                        string Licence = xJoueur.Elements("lic").First().Value;
                        string ClassementSimple = xJoueur.Elements("cs").First().Value;
                        string ClassementDouble = xJoueur.Elements("cd").First().Value;
                        string ClassementMixte = xJoueur.Elements("cm").First().Value;
                        string MoyenneSimple = xJoueur.Elements("ms").First().Value;
                        string MoyenneDouble = xJoueur.Elements("md").First().Value;
                        string MoyenneMixte = xJoueur.Elements("mm").First().Value;
                        // TryParse sets its out argument to 0 on failure. An empty or malformed
                        // average therefore imports as 0 instead of raising an alert.
                        decimal dMoyenneSimple = 0;
                        decimal dMoyenneDouble = 0;
                        decimal dMoyenneMixte = 0;
                        decimal.TryParse(MoyenneSimple.Replace(".", Decimal_Separator), out dMoyenneSimple);
                        decimal.TryParse(MoyenneDouble.Replace(".", Decimal_Separator), out dMoyenneDouble);
                        decimal.TryParse(MoyenneMixte.Replace(".", Decimal_Separator), out dMoyenneMixte);
                        // Licences are not checked for duplicates. A player listed in two
                        // department files appears twice in Import_Joueurs.
                        Globale.TournoisEnCours.Import_Joueurs.Add(new Joueurs_Import { Licence = Licence, Class_Simple = ClassementSimple, Class_Double = ClassementDouble, Class_Mixte = ClassementMixte, Moy_Simple = dMoyenneSimple, Moy_Double = dMoyenneDouble, Moy_Mixte = dMoyenneMixte });
                    }
                } catch (Exception) {
                    // The alert names the department code, and players read before the failing
                    // element remain imported.
                    Globale.Alerte("Une erreur lors de la lecture s'est produite.\"Votre fichier département " + stdep + " n'est peut être pas syntaxiquement correct");
                }
            }
        }

        #region Methode
        /// <summary>
        /// Sets the defaults a new tournament starts with. Every list except Categories is created
        /// before the settings are assigned, and Categories is created last. Enreg_Auto and all
        /// amounts and tariffs are left at their type defaults of false and 0.
        /// </summary>
        public Tournoi() {
            Libelle = "";
            Salles_Tournoi = new List<Salle>();
            Ligues_Tournoi = new List<Ligue>();
            Clubs_Tournoi = new List<Club>();
            Joueurs_Tournoi = new List<Joueur>();
            Equipes_Tournoi = new List<Equipe>();
            Tableaux = new List<Tableau>();
            Matchs = new List<Match>();
            Echeanciers = new List<Echeancier>();

            Verif_Score = true;
            Calcul_Premier_Tour = false;
            Nb_Sets_Gagnants = 2;
            Tps_Repos_Double = 20;
            Tps_Repos_Mixte = 20;
            Tps_Repos_Simple = 20;
            Tps_Convocation_Avant_Lancement = 30;
            Convoc_Expediteur = "";
            Convoc_Lieu = "";
            Convoc_Signature = "";
            Convoc_Texte_Debut = "";
            Convoc_Texte_Fin = "";
            Tarif1Lib = "Tarif 1";
            Tarif2Lib = "Tarif 2";
            Tarif3Lib = "Tarif 3";

            Categories = new List<CategorieCompositionEquipe>();
        }

        /// <summary>
        /// Returns true as soon as any draw is in the Commence state. With no draws it returns
        /// false.
        /// </summary>
        public bool Tournoi_Commencer() {
            foreach (Tableau t in Tableaux)
                if (t.Etat == Tableau.Etat_Tableau.Commence)
                    return true;
            return false;
        }
        /// <summary>
        /// The id is computed before the new schedule is added, so it is the largest existing id
        /// plus one, or 1 on an empty list.
        /// </summary>
        public Echeancier Add_Echeancier(int iSalle, int iJour) {
            Echeancier e = new Echeancier();
            e.Id_Echeancier = NumeroEcheancierSuivant();
            e.Id_Salle = iSalle;
            e.Jour = iJour;
            this.Echeanciers.Add(e);
            return e;
        }
        /// <summary>
        /// Walks backwards so that RemoveAt does not shift any match that is still to be checked.
        /// Placeholders, marked by a negative Id_Equipe2, are removed only while their state is
        /// NonCalcule, so byes that have already been calculated survive.
        /// </summary>
        public void Suppression_Matchs_Fictifs_NonCalcule() {
            for (int i = this.Matchs.Count - 1; i >= 0; i--) {
                if (this.Matchs[i].Id_Equipe2 < 0 && this.Matchs[i].Etat == Match.Etat_Match.NonCalcule)
                    this.Matchs.RemoveAt(i);
            }
        }
        /// <summary>
        /// Adds at most one placeholder match per draw and round for draws where GetEquipeTour
        /// returns an odd value. It is placed in the first schedule, in list order, that already
        /// holds real matches of that draw and round.
        /// </summary>
        public void Creation_Matchs_Fictifs_NonCalcule() {
            IEnumerable<Match> Matchs_Tour;
            int nombreMatchs;
            IEnumerable<Equipe> IEquipe;
            foreach (Tableau tableau in this.Tableaux) {
                // Only draws with an odd result get byes. For example, a value of 7 qualifies
                // because 7 % 2 == 1, while 8 is skipped entirely.
                if (tableau.GetEquipeTour() % 2 == 1) {
                    foreach (Echeancier echeancier in this.Echeanciers) {
                        // Rounds run from 1 to NombreTourPossible inclusive, and that bound is
                        // re-read on every iteration.
                        for (int iTour = 1; iTour <= tableau.NombreTourPossible(); iTour++) {
                            // The bye goes to a schedule where this round is played.
                            if (!Matchs.Any(m => m.Id_Echeancier == echeancier.Id_Echeancier && m.Id_Tableau == tableau.Id_Tableau && m.Tour_Jeu == iTour)) continue;
                            // A placeholder match is marked by a negative Id_Equipe2, set to the
                            // negated draw id below, so this picks only the bye already present
                            // for this draw and round, in any schedule.
                            Matchs_Tour = Globale.TournoisEnCours.Matchs.Where(m => m.Id_Tableau == tableau.Id_Tableau && m.Tour_Jeu == iTour && m.Id_Equipe2 < 0);
                            nombreMatchs = Matchs_Tour.Count();
                            // Only one placeholder per draw and round: if one exists nothing is
                            // added, so running this again does not duplicate byes.
                            if (nombreMatchs == 0) {
                                // Only teams of this draw are considered. The first team with no
                                // clash in Matchs_Tour triggers the placeholder.
                                IEquipe = Globale.TournoisEnCours.Equipes_Tournoi.Where(e => e.Id_Tableau == tableau.Id_Tableau);
                                foreach (Equipe e in IEquipe) {
                                    bool bDejaProgramme = false;
                                    foreach (Match m in Matchs_Tour) {
                                        if (e.Id_Equipe == m.Id_Equipe1 || e.Id_Equipe == m.Id_Equipe2) {
                                            bDejaProgramme = true;
                                            break;
                                        }
                                    }
                                    if (!bDejaProgramme) {
                                        // The match is created through the schedule, so it belongs
                                        // to that schedule, draw and round. Its number and second
                                        // team are then overwritten to mark it as a placeholder.
                                        Match matchAdd = echeancier.AjouterMatch(tableau, iTour);
                                        matchAdd.Numero_Match = - matchAdd.Numero_Match;
                                        // Draw ids start at 1 when issued by NumeroTableauSuivant,
                                        // so this value is negative. For example, draw 3 gives -3,
                                        // and that is what the Id_Equipe2 < 0 filters above and in
                                        // the removal method test for.
                                        matchAdd.Id_Equipe2 = - tableau.Id_Tableau;
                                        // Stop after one placeholder so each round gets at
                                        // most one.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A singles team is one with Id_Joueur2 == 0, and only the first such team for the player
        /// is considered. It is removed only when no match refers to it on either side; otherwise
        /// nothing changes and no error is raised.
        /// </summary>
        public void Suppression_Equipe_Joueur_Simple(int id_joueur) {
            Equipe equipe = Equipes_Tournoi.Where(e => e.Id_Joueur2 == 0 && e.Id_Joueur1 == id_joueur).FirstOrDefault();
            if (equipe == null) return;
            if (Matchs.Where(m => m.Id_Equipe1 == equipe.Id_Equipe || m.Id_Equipe2 == equipe.Id_Equipe).Count() == 0)
                this.Equipes_Tournoi.Remove(equipe);
        }

        /// <summary>
        /// Deletes every draw that has neither a team with a positive id nor any match. Before the
        /// draw itself goes, its teams with negative ids are removed. Walking backwards keeps the
        /// index i valid after Tableaux.Remove.
        /// </summary>
        public void Reinitialise_Tableaux() {
            int nEquipe;
            int nMatchs;
            IEnumerable<Equipe> IEquipe;
            int nTableau;
            for (int i = this.Tableaux.Count - 1; i >= 0; i--) {
                nEquipe = Equipes_Tournoi.Where(e => e.Id_Tableau == Tableaux[i].Id_Tableau && e.Id_Equipe > 0).Count();
                nMatchs = Matchs.Where(e => e.Id_Tableau == Tableaux[i].Id_Tableau).Count();
                if (nEquipe + nMatchs == 0) {

                    // IEquipe is a lazy query, so Count and each ElementAt re-evaluate it against
                    // the shrinking list. Removing from the last index downwards keeps the lower
                    // indices valid. For example, with 3 teams: j = 2 removes the third, j = 1
                    // removes the second of the two left, and j = 0 removes the last.
                    IEquipe = Equipes_Tournoi.Where(e => e.Id_Tableau == Tableaux[i].Id_Tableau && e.Id_Equipe < 0);
                    nTableau = IEquipe.Count() - 1;
                    for (int j = nTableau; j >= 0; j--)
                        Equipes_Tournoi.Remove(IEquipe.ElementAt(j));
                    Tableaux.Remove(Tableaux[i]);
                }
            }
        }
        /// <summary>
        /// Returns the largest team id plus one, or 1 for an empty list. Because the scan starts
        /// from 0, negative ids never lower the result. Ids freed in the middle are not reused, but
        /// removing the current maximum lets that number be issued again. The other Numero…Suivant
        /// methods below follow the same rule for their own lists.
        /// </summary>
        public int NumeroEquipeSuivant() {
            int iRetour = 0;
            foreach (Equipe eq in Equipes_Tournoi)
                if (eq.Id_Equipe > iRetour)
                    iRetour = eq.Id_Equipe;
            return iRetour + 1;
        }
        public int NumeroTableauSuivant() {
            int iRetour = 0;
            foreach (Tableau eq in Tableaux)
                if (eq.Id_Tableau > iRetour)
                    iRetour = eq.Id_Tableau;
            return iRetour + 1;
        }
        public int NumeroClubSuivant() {
            int iRetour = 0;
            foreach (Club eq in Clubs_Tournoi)
                if (eq.Id_Club > iRetour)
                    iRetour = eq.Id_Club;
            return iRetour + 1;
        }
        public int NumeroJoueurSuivant() {
            int iRetour = 0;
            foreach (Joueur eq in Joueurs_Tournoi)
                if (eq.Id_Joueur > iRetour)
                    iRetour = eq.Id_Joueur;
            return iRetour + 1;
        }
        public int NumeroLigueSuivant() {
            int iRetour = 0;
            foreach (Ligue eq in Ligues_Tournoi)
                if (eq.Id_Ligue > iRetour)
                    iRetour = eq.Id_Ligue;
            return iRetour + 1;
        }
        public int NumeroSalleSuivant() {
            int iRetour = 0;
            foreach (Salle eq in Salles_Tournoi)
                if (eq.Id_Salle > iRetour)
                    iRetour = eq.Id_Salle;
            return iRetour + 1;
        }
        public int NumeroEcheancierSuivant() {
            int iRetour = 0;
            foreach (Echeancier eq in Echeanciers)
                if (eq.Id_Echeancier > iRetour)
                    iRetour = eq.Id_Echeancier;
            return iRetour + 1;
        }
        
        /// <summary>
        /// Returns the existing draw whose type label and category label both match. If there is
        /// none, it creates one, gives it the next draw id, adds it and returns it. Only the
        /// category label is tested for blankness; a blank category yields null and nothing is
        /// created.
        /// </summary>
        public Tableau Recherche_Creation_Tableau(TypeCompositionEquipe Type, CategorieCompositionEquipe Categorie) {
            if (Categorie.Libelle.Trim().Length == 0) return null;
            foreach (Tableau tableau in Tableaux)
                if (tableau.Type == Type.Libelle && tableau.Categorie == Categorie.Libelle)
                    return tableau;
            Tableau t = new Tableau(Type, Categorie);
            t.Id_Tableau = NumeroTableauSuivant();
            this.Tableaux.Add(t);
            return t;
        }
        /// <summary>
        /// Compares only year, month and day, so the time of day in either date is ignored. Returns
        /// the first schedule for that room on that day, or null.
        /// </summary>
        public Echeancier Recherche_Echeancier(int id_salle, DateTime dtDate) {
            DateTime dt;
            foreach (Echeancier e in Echeanciers) {
                dt = e.GetDate_Echeancier();
                if (e.Id_Salle == id_salle && dt.Year == dtDate.Year && dt.Month == dtDate.Month && dt.Day == dtDate.Day)
                        return e;
            }
            return null;
        }
        public Echeancier Recherche_Echeancier(int iEcheancier) {
            foreach (Echeancier m in Echeanciers)
                if (m.Id_Echeancier == iEcheancier)
                    return m;
            return null;
        }

        public Joueur Recherche_Joueur(int iJoueur) {
            foreach (Joueur m in Joueurs_Tournoi)
                if (m.Id_Joueur == iJoueur)
                    return m;
            return null;
        }

        /// <summary>
        /// Licence numbers are compared exactly as strings. If two players share a licence, the
        /// first in the list wins.
        /// </summary>
        public Joueur Recherche_Joueur_Licence(string stLicence) {
            foreach (Joueur m in Joueurs_Tournoi)
                if (m.Num_Licence == stLicence)
                    return m;
            return null;
        }

        public Equipe Recherche_Equipe(int iEquipe) {
            foreach (Equipe m in Equipes_Tournoi)
                if (m.Id_Equipe == iEquipe)
                    return m;
            return null;
        }
        /// <summary>
        /// The pair is matched in either order, so (4, 9) finds the team stored as (9, 4). Passing
        /// 0 as the second id finds the first singles team of the other player.
        /// </summary>
        public Equipe Recherche_Equipe(int iJoueur1, int iJoueur2) {
            foreach (Equipe e in Equipes_Tournoi)
                if ((e.Id_Joueur1 == iJoueur1 && e.Id_Joueur2 == iJoueur2) ||
                    (e.Id_Joueur2 == iJoueur1 && e.Id_Joueur1 == iJoueur2))
                    return e;
            return null;
        }
        public Tableau Recherche_Tableau(int iTableau) {
            foreach (Tableau m in Tableaux)
                if (m.Id_Tableau == iTableau)
                    return m;
            return null;
        }
        /// <summary>
        /// Unlike Recherche_Creation_Tableau, this returns null when either label is blank and
        /// never creates a draw.
        /// </summary>
        public Tableau Recherche_Tableau(TypeCompositionEquipe Type, CategorieCompositionEquipe Categorie) {
            if (Type.Libelle.Trim().Length == 0 || Categorie.Libelle.Trim().Length == 0) return null;
            foreach (Tableau tableau in Tableaux)
                if (tableau.Type == Type.Libelle && tableau.Categorie == Categorie.Libelle)
                    return tableau;
            return null;
        }

        public Club Recherche_Club(int iClub) {
            foreach (Club m in Clubs_Tournoi)
                if (m.Id_Club == iClub)
                    return m;
            return null;
        }
        public Salle Recherche_Salle(int iSalle) {
            foreach (Salle m in Salles_Tournoi)
                if (m.Id_Salle == iSalle)
                    return m;
            return null;
        }
        public Ligue Recherche_Ligue(int iLigue) {
            foreach (Ligue m in Ligues_Tournoi)
                if (m.Id_Ligue == iLigue)
                    return m;
            return null;
        }
        #endregion
    }
}
