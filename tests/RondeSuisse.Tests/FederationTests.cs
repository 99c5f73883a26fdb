using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace RondeSuisse.Tests
{
    /// <summary>Starts the stand-in for the federation's servers (stubs/ServiceFederation) and stops it afterwards.</summary>
    public class ServeurFederation : IDisposable
    {
        private readonly Process serveur;

        public ServeurFederation()
        {
            serveur = Process.Start(new ProcessStartInfo("mono", "ServiceFederation.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            serveur.StandardOutput.ReadLine();
            // Under Mono the settings are read from the entry program's config, here the test
            // runner's, so the addresses that src/App.config gives the program are set here.
            System.Configuration.ApplicationSettingsBase reglages = (System.Configuration.ApplicationSettingsBase)typeof(mdiMain).Assembly
                .GetType("RondeSuisse.Properties.Settings").GetProperty("Default").GetValue(null);
            reglages["Adresse_Service_Web"] = "http://127.0.0.1:8765/rest/";
            reglages["Adresse_Telechargement"] = "http://127.0.0.1:8765/sport/externe/";
        }

        public void Dispose()
        {
            serveur.Kill();
            serveur.WaitForExit();
        }
    }

    /// <summary>Licence look-up and club, league and player files, against the running stand-in.</summary>
    public class FederationTests : IClassFixture<ServeurFederation>
    {
        static Tournoi T { get { return Globale.TournoisEnCours; } }

        static Saisie.Joueur LicenceRecherchee(mdiMain main, string licence)
        {
            Saisie.Joueur f = Scenario.Ouvre<Saisie.Joueur>(main, "tsmi_Joueurs_Click");
            Outils.Clic(f, "btnNouveau_Click");
            Outils.Champ<TextBox>(f, "tbNumLicence").Text = licence;
            Outils.Repondre(() => Outils.Clic(f, "btnImporterClassement_Click"));
            return f;
        }

        [Fact]
        public void La_recherche_de_licence_remplit_la_fiche_et_ajoute_ligue_et_club()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                Saisie.Joueur f = LicenceRecherchee(main, "6512345");
                Assert.Empty(Outils.Messages);
                Assert.Equal("06512345", Outils.Champ<TextBox>(f, "tbNumLicence").Text);
                Assert.Equal("LAMBERT", Outils.Champ<TextBox>(f, "tbNom").Text);
                Assert.Equal("Camille", Outils.Champ<TextBox>(f, "tbPrenom").Text);
                Assert.True(Outils.Champ<RadioButton>(f, "rbFeminin").Checked);
                Assert.Equal("Senior", Outils.Champ<ListBox>(f, "lbCategorie").SelectedItem);
                Assert.Equal("P10", Outils.Champ<ListBox>(f, "lbClassSimple").SelectedItem);
                Assert.Equal("P11", Outils.Champ<ListBox>(f, "lbClassMixte").SelectedItem);
                Assert.Equal(20.75m, Globale.ParseDecimal(Outils.Champ<TextBox>(f, "tbCPPDouble").Text));
                Ligue l = T.Ligues_Tournoi.Single();
                Assert.Equal("LBIF", l.Sigle);
                Club c = T.Clubs_Tournoi.Single();
                Assert.Equal("VBC", c.Sigle);
                Assert.Equal("Clichy", c.Ville);
                Assert.Equal(92, c.Departement);
                Assert.Equal(l.Id_Ligue, c.Ligue_Club);

                Assert.Equal("", Scenario.Enregistre(f));
                Joueur j = T.Joueurs_Tournoi.Single();
                Assert.Equal("LAMBERT", j.Nom);
                Assert.Equal(c.Id_Club, j.Id_Club);
                Assert.False(j.Sexe_Homme);
                Scenario.Ferme(main);
            });
            // A password with '#', '&', '+' or '"' does not cut the request.
            Type service = typeof(mdiMain).Assembly.GetType("RondeSuisse.serviceweb");
            object client = Activator.CreateInstance(service, true);
            service.GetField("PassWord").SetValue(client, "mot#de&pa+sse\"");
            Service_Web_Info_Joueur info = (Service_Web_Info_Joueur)service.GetMethod("Get_Information_Licence").Invoke(client, new object[] { "06512345", DateTime.Today });
            Assert.Equal("LAMBERT", info.Joueur_Nom);
        }

        [Fact]
        public void Une_licence_inconnue_donne_une_erreur_et_ne_change_rien()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                Saisie.Joueur f = LicenceRecherchee(main, "99");
                Assert.Equal("Erreur de récupération du joueur", Outils.Messages.Single());
                Assert.Equal("", Outils.Champ<TextBox>(f, "tbNom").Text);
                Assert.Empty(T.Ligues_Tournoi);
                Assert.Empty(T.Clubs_Tournoi);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void L_importation_telecharge_les_clubs_et_les_ligues_et_un_departement()
        {
            string dossier = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete(Path.Combine(dossier, "clubs_rs.xml"));
            File.Delete(Path.Combine(dossier, "92.xml"));
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                string[] ligues = null, clubs = null, departements = null;
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Importation_Click"), f =>
                {
                    Outils.Clic(f, "btnImporter_Click");
                    ListView lvLigues = Outils.Champ<ListView>(f, "lvLigues");
                    ligues = lvLigues.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    lvLigues.Items[0].Selected = true;
                    Outils.Clic(f, "btnImporterLigue_Click");

                    ListView parLigue = Outils.Champ<ListView>(f, "lvClubsLigues");
                    parLigue.Items.Cast<ListViewItem>().Single(i => i.Text.Contains("Provence")).Selected = true;
                    ListView lvClubs = Outils.Champ<ListView>(f, "lvClubs");
                    clubs = lvClubs.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    lvClubs.Items[0].Selected = true;
                    Outils.Clic(f, "btnImporterClub_Click");

                    ComboBox dep = Outils.Champ<ComboBox>(f, "cmbDep");
                    dep.SelectedItem = "92";
                    Outils.Clic(f, "btnDownloadDep_Click");
                    departements = Outils.Champ<ListView>(f, "lvDep").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                });
                Assert.Equal(new[] { "Importation réussie", "Importation réussie" }, Outils.Messages.Skip(1).Take(2));
                Assert.Equal(new[] { "Ligue de Badminton de Provence", "Ligue de Badminton d'Ile-de-France" }, ligues);
                Assert.Equal(new[] { "Plume et Badminton Marseille" }, clubs);
                Assert.Equal(new[] { "92" }, departements);

                Assert.Equal(new[] { "LBPR" }, T.Ligues_Tournoi.Select(l => l.Sigle));
                Club c = T.Clubs_Tournoi.Single();
                Assert.Equal("Plume et Badminton Marseille", c.Libelle);
                Assert.Equal("PBM", c.Sigle);
                Assert.Equal("Marseille", c.Ville);
                Assert.Equal(13, c.Departement);
                Assert.Equal(T.Ligues_Tournoi[0].Id_Ligue, c.Ligue_Club);
                Assert.Equal(2, T.Import_Joueurs.Count);
                Assert.Equal(12.5m, T.Import_Joueurs.Single(j => j.Licence == "06512345").Moy_Simple);
                // Opened again, the screen reads the department files again.
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Importation_Click"));
                Assert.Equal(2, T.Import_Joueurs.Count);
                Scenario.Ferme(main);
            });
            Assert.True(File.Exists(Path.Combine(dossier, "92.xml")));
        }
    }
}
