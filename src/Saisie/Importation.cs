/*
 * Downloads the clubs/leagues file and the per-department player files, then lets the user copy
 * selected entries into the current tournament. Chargement_Club_Ligue rebuilds the two league
 * lists from Globale.TournoisEnCours.Import_Ligues, and selecting a league in lvClubsLigues
 * refills lvClubs from Import_Clubs through lvClubsLigues_SelectedIndexChanged. The import buttons
 * turn the selected import entries into new Ligue and Club objects in Ligues_Tournoi and
 * Clubs_Tournoi, then save if automatic saving is on. The department tab builds its choices and
 * the list of files already on disk at load time, and btnDownloadDep_Click extends that list after
 * each successful download.
 */
namespace RondeSuisse.Saisie
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// Fiche importation.
    /// </summary>
    public partial class Importation : Form
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public Importation()
        {
            this.InitializeComponent();

            // DropDownList stops the user from typing a department code that is not in the list
            // built at load time.
            this.cmbDep.DropDownStyle = ComboBoxStyle.DropDownList;
            // Overrides the designer's MultiSelect = false, so several leagues or clubs can be
            // imported in one click; lvClubsLigues stays single-select because it only drives the
            // club filter.
            this.lvLigues.MultiSelect = true;
            this.lvClubs.MultiSelect = true;

            this.lvClubsLigues.SelectedIndexChanged += new EventHandler(this.lvClubsLigues_SelectedIndexChanged);
            // The download button is wired to btnImporter_Click, which downloads clubs_rs.xml and
            // reloads both league lists.
            this.btnDownLoadClubs.Click += new EventHandler(this.btnImporter_Click);
            this.btnQuitter.Click += new EventHandler(this.btnQuitter_Click);
            this.btnImporterClub.Click += new EventHandler(this.btnImporterClub_Click);
            this.btnImporterLigue.Click += new EventHandler(this.btnImporterLigue_Click);
            this.btnDownloadDep.Click += new EventHandler(this.btnDownloadDep_Click);
        }

        /// <summary>
        /// Recherche numéro de ligue.
        /// </summary>
        /// <param name="sigle">Sigle.</param>
        /// <param name="nom">Nom.</param>
        /// <returns>Numéro de ligue.</returns>
        public int Recherche_Ligue(string sigle, string nom)
        {
            // Returns the Id_Ligue of the first tournament league whose Sigle and Libelle both
            // match exactly, or 0 when none does.
            foreach (RondeSuisse.Ligue la in Globale.TournoisEnCours.Ligues_Tournoi)
                if (la.Sigle == sigle && la.Libelle == nom)
                    return la.Id_Ligue;

            return 0;
        }

        /// <summary>
        /// Recherche numéro de club.
        /// </summary>
        /// <param name="sigle">Sigle.</param>
        /// <param name="nom">Nom.</param>
        /// <returns>Numéro de club.</returns>
        public int Recherche_Club(string sigle, string nom)
        {
            // Same search as Recherche_Ligue over Clubs_Tournoi: the first club matching both
            // sigle and name wins, otherwise 0.
            foreach (RondeSuisse.Club cl in Globale.TournoisEnCours.Clubs_Tournoi)
                if (cl.Sigle == sigle && cl.Libelle == nom)
                    return cl.Id_Club;

            return 0;
        }

        /// <summary>
        /// Télécharger les départements.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void btnDownloadDep_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no file name to build, so the click does nothing.
            if (this.cmbDep.SelectedIndex == -1)
                return;

            // The item is a two-digit code such as "07"; the remote URL is the configured download
            // address plus "07.xml", and the local copy is "07.xml" in the application folder.
            string fichier = this.cmbDep.Items[this.cmbDep.SelectedIndex].ToString();

            if (this.DownloadFile(Properties.Settings.Default.Adresse_Telechargement + fichier + ".xml", Application.StartupPath + "\\" + fichier + ".xml"))
            {
                // Players are loaded from the freshly downloaded file only when the download
                // succeeded.
                Globale.TournoisEnCours.Chargement_Xml_Joueurs(fichier);

                bool trouve = false;
                // Re-downloading a department already shown in lvDep must not add it a second
                // time, so the list is scanned for the same code first.
                foreach (ListViewItem item in this.lvDep.Items)
                {
                    if (item.Text == fichier)
                    {
                        trouve = true;
                        break;
                    }
                }

                if (!trouve)
                    this.lvDep.Items.Add(fichier);

                Globale.Alerte("Importation réussie");
            }
            else
                Globale.Alerte("Echec de l'mportation");
        }

        /// <summary>
        /// Importer les ligues.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void btnImporterLigue_Click(object sender, EventArgs e)
        {
            // With no league selected nothing is added and no save is triggered.
            if (this.lvLigues.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lvLigues.SelectedItems)
                {
                    var li = (Ligues_Import)item.Tag;

                    // Each selected import entry becomes a new tournament league numbered by
                    // NumeroLigueSuivant, copying only Libelle and Sigle.
                    Globale.TournoisEnCours.Ligues_Tournoi.Add(
                        new RondeSuisse.Ligue 
                        { Id_Ligue = Globale.TournoisEnCours.NumeroLigueSuivant(), Libelle = li.Libelle, Sigle = li.Sigle });
                }

                // On lance un enregistrement automatique
                if (Globale.TournoisEnCours.Enreg_Auto)
                    Data_Tournoi.Sauvegarde(false);
            }
        }

        /// <summary>
        /// Importer les clubs.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void btnImporterClub_Click(object sender, EventArgs e)
        {
            // With no club selected nothing is added and no save is triggered.
            if (this.lvClubs.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lvClubs.SelectedItems)
                {
                    var cl = (Clubs_Import)item.Tag;

                    // Recherche de la ligue
                    int ligue = 0;
                    // The club's league is matched by Sigle alone; the first tournament league
                    // with the same sigle supplies Ligue_Club.
                    foreach (RondeSuisse.Ligue la in Globale.TournoisEnCours.Ligues_Tournoi)
                        if (la.Sigle == cl.Ligue.Sigle)
                        {
                            ligue = la.Id_Ligue;
                            break;
                        }

                    // When no league matched, the club's import league is added to the tournament.
                    // Because it goes into Ligues_Tournoi at once, later clubs of the same
                    // selection with that sigle find it in the loop above and reuse its number
                    // instead of creating another.
                    if (ligue == 0)
                    {
                        // La ligue par defaut, on la rajoute.
                        var li = cl.Ligue;
                        ligue = Globale.TournoisEnCours.NumeroLigueSuivant();
                        Globale.TournoisEnCours.Ligues_Tournoi.Add(
                            new RondeSuisse.Ligue { Id_Ligue = ligue, Libelle = li.Libelle, Sigle = li.Sigle });
                    }

                    int dep = 0;
                    // TryParse sets dep to 0 when Departement is not a whole number, so for
                    // example an empty department yields 0 instead of an exception.
                    int.TryParse(cl.Departement, out dep);

                    // Responsable is the first name, a space and the last name; the club number
                    // comes from NumeroClubSuivant.
                    var club = new RondeSuisse.Club
                                   {
                                       Id_Club = Globale.TournoisEnCours.NumeroClubSuivant(),
                                       Libelle = cl.Libelle,
                                       Departement = dep,
                                       Resp_Email = cl.Mail,
                                       Resp_Tel_Pers = cl.Tel,
                                       Ville = cl.Ville,
                                       Responsable = cl.Prenom + " " + cl.Nom,
                                       Sigle = cl.Sigle,
                                       Ligue_Club = ligue
                                   };
                    
                    Globale.TournoisEnCours.Clubs_Tournoi.Add(club);
                }

                // On lance un enregistrement automatique
                if (Globale.TournoisEnCours.Enreg_Auto)
                    Data_Tournoi.Sauvegarde(false);
            }
        }

        /// <summary>
        /// Changement de ligue.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void lvClubsLigues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The club list is cleared first, so deselecting every league leaves it empty.
            this.lvClubs.Items.Clear();

            if (this.lvClubsLigues.SelectedItems.Count > 0)
            {
                // Only the first selected item counts; the list is single-select.
                var itemLi = (Ligues_Import)this.lvClubsLigues.SelectedItems[0].Tag;

                // Clubs are shown in Libelle order, keeping only those whose Ligue is Equal to the
                // selected import league.
                var clubs = from s in Globale.TournoisEnCours.Import_Clubs
                            orderby s.Libelle
                            select s;

                foreach (var element in clubs)
                {
                    if (!element.Ligue.Equals(itemLi))
                        continue;

                    var item = new ListViewItem(element.Libelle);
                    item.Tag = element;
                    this.lvClubs.Items.Add(item);
                }

                // Preselects the first club so the import button has a target without an extra
                // click.
                if (this.lvClubs.Items.Count > 0)
                    this.lvClubs.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Quitter.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void btnQuitter_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Recharger les ligues et les clubs.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void btnChargerLigueClub_Click(object sender, EventArgs e)
        {
            this.Chargement_Club_Ligue();
        }

        /// <summary>
        /// Telecharger les clubs et les ligues.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void btnImporter_Click(object sender, EventArgs e)
        {
            // Success depends only on DownloadFile; the lists are reloaded from the local copy and
            // the alert is shown afterwards.
            if (this.DownloadFile(
                    Properties.Settings.Default.Adresse_Telechargement + "clubs_rs.xml",
                    Application.StartupPath + "\\clubs_rs.xml"))
            {
                this.Chargement_Club_Ligue();
                Globale.Alerte("Importation réussie");
            }
            else
                Globale.Alerte("Echec de l'mportation");
        }

        /// <summary>
        /// Télécharger fichier.
        /// </summary>
        /// <param name="stFileURL">Source du fichier.</param>
        /// <param name="stFileLocal">Destination du fichier.</param>
        /// <returns>Statut téléchargement.</returns>
        private bool DownloadFile(string stFileURL, string stFileLocal)
        {
            // The WebClient is disposed when the method exits. Any exception thrown while
            // downloading ends in a false result rather than reaching the caller.
            using (var wc = new WebClient())
            try
            {
                wc.DownloadFile(stFileURL, stFileLocal);
                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Recharge le fichier des clubs.
        /// </summary>
        private void Chargement_Club_Ligue()
        {
            try
            {
                // The finally block restores the default cursor even when reading the file throws.
                this.Cursor = Cursors.WaitCursor;

                // Quoiqu'il en soit, on recharge à partir du fichier.
                Globale.TournoisEnCours.Chargement_Xml_Clubs_Ligues();

                // All three lists are emptied before they are filled again, so reloading does not
                // duplicate entries.
                this.lvLigues.Items.Clear();
                this.lvClubsLigues.Items.Clear();
                this.lvClubs.Items.Clear();

                // Leagues are listed in Libelle order.
                var ligues = from s in Globale.TournoisEnCours.Import_Ligues
                              orderby s.Libelle
                              select s;

                ListViewItem item;

                foreach (var element in ligues)
                {
                    // The same league needs two separate ListViewItem objects, because WinForms
                    // does not allow one item to belong to two ListViews.
                    item = new ListViewItem(element.Libelle);
                    item.Tag = element;
                    this.lvLigues.Items.Add(item);

                    // Affichage des clubs par ligue
                    item = new ListViewItem(element.Libelle);
                    item.Tag = element;
                    this.lvClubsLigues.Items.Add(item);
                }

                if (this.lvLigues.Items.Count > 0)
                    this.lvLigues.Items[0].Selected = true;

                // Selecting the first league raises SelectedIndexChanged, which fills lvClubs with
                // that league's clubs.
                if (this.lvClubsLigues.Items.Count > 0)
                    this.lvClubsLigues.Items[0].Selected = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Chargement de la fiche.
        /// </summary>
        /// <param name="sender">Objet.</param>
        /// <param name="e">Arguments.</param>
        private void Importation_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Chargement_Club_Ligue sets and resets the cursor itself, so after this call the
                // cursor is already back to the default.
                this.Chargement_Club_Ligue();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Both department lists are rebuilt from scratch on each load.
            this.cmbDep.Items.Clear();
            this.lvDep.Items.Clear();

            // Builds the codes "01" to "98": PadLeft turns 5 into "05" and leaves 12 as "12". A
            // code goes into lvDep only when its .xml file already exists in the application
            // folder.
            for (int i = 1; i < 99; i++)
            {
                string value = i.ToString().PadLeft(2, '0');
                this.cmbDep.Items.Add(value);

                if (File.Exists(Application.StartupPath + "\\" + value + ".xml"))
                    this.lvDep.Items.Add(value);
            }

            // Preselects "01" so the download button works without a prior choice.
            if (this.cmbDep.Items.Count > 0)
                this.cmbDep.SelectedIndex = 0;

            // This call takes no department argument, unlike the call made after a single
            // download.
            Globale.TournoisEnCours.Chargement_Xml_Joueurs();
        }
    }
}
