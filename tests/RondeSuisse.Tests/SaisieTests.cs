/*
 * Tests that drive the program's own screens from test code and then check the shared tournament
 * object. Each test runs its body through Outils.Ui and builds its data with Scenario.
 * Scenario.Main gives an empty tournament, Scenario.Saisie gives the full typed-in one, and
 * Scenario.Joue also plays round 1. The test then reads Globale.TournoisEnCours through T and J,
 * and ends with Scenario.Ferme. Messages are read from Outils.Messages after each Outils.Repondre
 * call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RondeSuisse.Tests
{
    /// <summary>Tournament file and data entry, through the screens of the Fichier, Saisie and Extra menus.</summary>
    public class SaisieTests
    {
        /// <summary>
        /// T reads the static field on every use, so after the reload in the save test it returns
        /// the newly loaded tournament, not the one built earlier.
        /// </summary>
        static Tournoi T { get { return Globale.TournoisEnCours; } }
        /// <summary>
        /// Single throws when no player or several players carry the name; the scenario gives all
        /// eight players distinct names.
        /// </summary>
        static Joueur J(string nom) { return T.Joueurs_Tournoi.Single(j => j.Nom == nom); }

        [Fact]
        public void Description_des_salles_enregistre_la_salle()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                Scenario.Salle(main);
                Salle s = T.Salles_Tournoi.Single();
                Assert.Equal("Gymnase", s.Libelle);
                // The date is typed as dd/MM/yyyy, so only the day survives; comparing with
                // DateTime.Today (midnight) checks that it was parsed back.
                Assert.Equal(DateTime.Today, s.Date_Debut);
                Assert.Equal(2, s.Nb_Jours);
                Assert.Equal(2, s.Nb_Terrains);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Tableaux_ajoute_les_categories()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                Scenario.Categories(main);
                // Categories are expected in the order they were typed, A then B.
                Assert.Equal(new[] { "A", "B" }, T.Categories.Select(c => c.Libelle));
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Renommer_une_categorie_renomme_ses_tableaux_et_inscriptions()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                Saisie.CategorieTableau f = Scenario.Ouvre<Saisie.CategorieTableau>(main, "tsmi_Tableaux_Click");
                f.lvFiche.Items.Cast<ListViewItem>().Single(i => i.Text == "A").Selected = true;
                Outils.Champ<TextBox>(f, "tbLibelle").Text = "Open";
                Scenario.Enregistre(f);
                // Category A holds the five draw types SH, SD, DH, DD and Mx, so the rename must
                // reach all five.
                Assert.Equal(5, T.Tableaux.Count(t => t.Categorie == "Open"));
                Assert.Equal("Open", J("H1").Insr_Simple);
                // F4's singles entry is in B, so her mixed entry is the one that shows the rename
                // of A.
                Assert.Equal("Open", J("F4").Insr_Mixte);
                // The draws still protect the category from deletion.
                Outils.Repondre(() => Outils.Clic(f, "btnSupprimer_Click"), DialogResult.Yes);
                Assert.Contains("Suppression impossible.\nIl reste des tableaux dans cette catégories", Outils.Messages);
                Assert.Contains(T.Categories, c => c.Libelle == "Open");
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Ligues_et_clubs_sont_enregistres_et_un_club_incomplet_est_refuse()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                Scenario.Ligue(main);
                Ligue l = T.Ligues_Tournoi.Single();
                Assert.Equal("LN", l.Sigle);

                Saisie.Club f = Scenario.Ouvre<Saisie.Club>(main, "tsmi_Clubs_Click");
                // The town is empty here; Scenario.Club returns the joined messages shown on
                // saving.
                string refus = Scenario.Club(f, "Sans Ville", "SV", "");
                Assert.Contains("Informations incomplètes sur le club", refus);
                Assert.Empty(T.Clubs_Tournoi);

                // An empty string means saving showed no message at all.
                Assert.Equal("", Scenario.Club(f, "Volants de Lille", "VL", "Lille"));
                Club c = T.Clubs_Tournoi.Single();
                Assert.Equal("Lille", c.Ville);
                // The club takes the league selected at index 0 of lbLigue, which is the only
                // league.
                Assert.Equal(l.Id_Ligue, c.Ligue_Club);
                Assert.Equal(59, c.Departement);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Descriptions_joueurs_enregistre_les_joueurs_tapes()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                Scenario.Ligue(main); Scenario.Clubs(main); Scenario.Joueurs(main);
                Assert.Equal(8, T.Joueurs_Tournoi.Count);
                Assert.True(J("H1").Sexe_Homme);
                Assert.False(J("F1").Sexe_Homme);
                // F1 is the fifth player typed (i = 5), so her licence is "0650000" + 5.
                Assert.Equal("06500005", J("F1").Num_Licence);
                // H1 is i = 1, and i % 2 = 1 selects the second club in lbClub.
                Assert.Equal(T.Clubs_Tournoi[1].Id_Club, J("H1").Id_Club);
                // Scenario.Joueurs types no ranking, so D9 is whatever the screen stores by
                // default.
                Assert.Equal("D9", J("H1").Class_Simple);
                // Women get tarif index 1 in Scenario.Joueurs.
                Assert.Equal(1, J("F1").Tarif);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Inscriptions_cree_les_equipes_de_simple_et_lie_les_partenaires()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Main();
                Scenario.Categories(main); Scenario.Ligue(main); Scenario.Clubs(main); Scenario.Joueurs(main); Scenario.Inscriptions(main);
                // SH in A holds H1..H4; SD holds F1..F3 in A and only F4 in B.
                Assert.Equal(4, Scenario.NombreEquipes(Scenario.Tableau("SH")));
                Assert.Equal(3, Scenario.NombreEquipes(Scenario.Tableau("SD")));
                Assert.Equal(1, Scenario.NombreEquipes(Scenario.Tableau("SD", "B")));
                // Only H1's row names H2, yet the link must be set on both players.
                Assert.Equal(J("H2").Id_Joueur, J("H1").Partenaire_Double);
                Assert.Equal(J("H1").Id_Joueur, J("H2").Partenaire_Double);
                Assert.Equal(J("H3").Id_Joueur, J("F3").Partenaire_Mixte);
                Assert.Equal("A", J("F4").Insr_Mixte);
                // F4's row has "-": cbMixte is checked because "-" is not empty, but Partenaire
                // returns early, so she is entered in mixed A with no partner.
                Assert.Equal(0, J("F4").Partenaire_Mixte);
                // H1 leaves H2 as doubles partner: H2 is free again.
                Saisie.Inscription f = Scenario.Ouvre<Saisie.Inscription>(main, "tsmi_Inscriptions_Click");
                f.lvFiche.Items.Cast<ListViewItem>().Single(i => i.Tag == J("H1")).Selected = true;
                // Index -1 leaves no partner selected, which must clear the link on both sides.
                Outils.Champ<ListBox>(f, "lbDouble").SelectedIndex = -1;
                Scenario.Enregistre(f);
                Assert.Equal(0, J("H1").Partenaire_Double);
                Assert.Equal(0, J("H2").Partenaire_Double);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Constitution_des_paires_cree_les_equipes_de_double_et_mixte()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                // Scenario.Paires confirms every proposed pair: DH gets H1+H2 and H3+H4, and DD
                // gets F1+F2 and F3+F4.
                Assert.Equal(2, Scenario.NombreEquipes(Scenario.Tableau("DH")));
                Assert.Equal(2, Scenario.NombreEquipes(Scenario.Tableau("DD")));
                // There are three mixed teams because F4 has no partner and so forms no team.
                Assert.Equal(3, Scenario.NombreEquipes(Scenario.Tableau("Mx")));
                // Mixed teams store the man as Id_Joueur1 and the woman as Id_Joueur2.
                Equipe e = T.Equipes_Tournoi.Single(x => x.Id_Joueur1 == J("H1").Id_Joueur && x.Id_Joueur2 == J("F1").Id_Joueur);
                Assert.Equal(Scenario.Tableau("Mx").Id_Tableau, e.Id_Tableau);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Le_tournoi_enregistre_puis_recharge_est_le_meme()
        {
            string fichier = Path.Combine(Path.GetTempPath(), "rondesuisse-essai.alvoto");
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                // The serialized text is the reference that the reloaded tournament must match
                // exactly.
                string avant = Globale.Serialize_Tournoi(T);
                Data_Tournoi.FileName = fichier;
                // Enregistrer is clicked without Repondre, so the save must use the file name set
                // just before.
                Outils.Clic(main, "tsmi_Enregistrer_Click");
                Scenario.Ferme(main);

                // The tournament is cleared so that everything checked after the relaunch can only
                // come from the file.
                Globale.TournoisEnCours = null;
                mdiMain relance = new mdiMain();
                // The dialog opened by the new main window's Show is handed the saved file.
                Outils.Repondre(() => relance.Show(), f => Outils.Fichier(f, fichier));
                Assert.Equal(fichier, Data_Tournoi.FileName);
                Assert.Equal(avant, Globale.Serialize_Tournoi(T));
                Scenario.Ferme(relance);
            });
        }

        [Fact]
        public void Un_chargement_annule_ou_impossible_donne_un_tournoi_vide_sans_nom_de_fichier()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                // A non-empty name is set first, so the test can see it being reset to "".
                Data_Tournoi.FileName = Path.Combine(Path.GetTempPath(), "ouvert.alvoto");
                // The answers given are No, then Cancel.
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Charger_Click"), DialogResult.No, DialogResult.Cancel);
                Assert.Empty(T.Joueurs_Tournoi);
                Assert.Equal("", Data_Tournoi.FileName);

                // A file that cannot be loaded gives the same, after an alert.
                string abime = Path.Combine(Path.GetTempPath(), "abime.alvoto");
                // A truncated XML fragment that cannot be loaded.
                File.WriteAllText(abime, "<Tournoi");
                Data_Tournoi.FileName = Path.Combine(Path.GetTempPath(), "ouvert.alvoto");
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Charger_Click"), f => Outils.Fichier(f, abime), DialogResult.No, DialogResult.OK);
                Assert.Contains("Erreur de chargement du fichier", Outils.Messages);
                Assert.Empty(T.Joueurs_Tournoi);
                Assert.Equal("", Data_Tournoi.FileName);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Chgt_joueur_dans_equipe_remplace_le_partenaire()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                // H4 was entered without a mixed partner, so his mixed box was left unchecked;
                // setting the category directly makes him available for mixed.
                J("H4").Insr_Mixte = "A";
                // F3 stays in her mixed team with H3 and takes H4, whose id is lower than hers.
                Outils.Repondre(() => Outils.Clic(main, "tsmi_ModifEquipe_Click"), f =>
                {
                    Outils.Champ<RadioButton>(f, "rbMixte").Checked = true;
                    ListBox paires = Outils.Champ<ListBox>(f, "lbPairesDefinitives");
                    // F3's mixed team is the one whose second player is F3.
                    paires.SelectedItem = paires.Items.Cast<Equipe>().Single(e => e.Id_Joueur2 == J("F3").Id_Joueur);
                    ComboBox restant = Outils.Champ<ComboBox>(f, "cmbJoueurs");
                    restant.SelectedItem = J("F3");
                    ListBox dispos = Outils.Champ<ListBox>(f, "lbPartenairesDispos");
                    dispos.SelectedItem = J("H4");
                    Outils.Clic(f, "btnAffecteNlleEquipe_Click");
                });
                // The team is still found in the Mx draw with F3 as second player, so the same
                // team was reused and only its first player changed.
                Equipe eq = T.Equipes_Tournoi.Single(e => e.Id_Joueur2 == J("F3").Id_Joueur && e.Id_Tableau == Scenario.Tableau("Mx").Id_Tableau);
                Assert.Equal(J("H4").Id_Joueur, eq.Id_Joueur1);
                Assert.Equal(J("H4").Id_Joueur, J("F3").Partenaire_Mixte);
                Assert.Equal(J("F3").Id_Joueur, J("H4").Partenaire_Mixte);
                // The replaced player's mixed link is cleared.
                Assert.Equal(0, J("H3").Partenaire_Mixte);
                // The team is still listed when the screen is opened again.
                List<Equipe> liste = null;
                Outils.Repondre(() => Outils.Clic(main, "tsmi_ModifEquipe_Click"), f =>
                {
                    Outils.Champ<RadioButton>(f, "rbMixte").Checked = true;
                    liste = Outils.Champ<ListBox>(f, "lbPairesDefinitives").Items.Cast<Equipe>().ToList();
                });
                Assert.Contains(eq, liste);
                // With no partner to offer, the button changes nothing.
                J("H2").Insr_Double = "B";
                // dh is taken before the screen opens, so the same object can be checked
                // afterwards.
                Equipe dh = T.Equipes_Tournoi.Single(e => e.Id_Joueur1 == J("H1").Id_Joueur && e.Id_Joueur2 == J("H2").Id_Joueur);
                int partenaires = -1;
                Outils.Repondre(() => Outils.Clic(main, "tsmi_ModifEquipe_Click"), f =>
                {
                    ListBox paires = Outils.Champ<ListBox>(f, "lbPairesDefinitives");
                    paires.SelectedItem = dh;
                    partenaires = Outils.Champ<ListBox>(f, "lbPartenairesDispos").Items.Count;
                    Outils.Clic(f, "btnAffecteNlleEquipe_Click");
                });
                Assert.Equal(0, partenaires);
                Assert.Equal(J("H2").Id_Joueur, dh.Id_Joueur2);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void La_revalidation_deplace_l_equipe_d_un_joueur_change_de_categorie()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                // F3's singles entry moves to category B.
                J("F3").Insr_Simple = "B";
                // A team whose other player is gone keeps its draw.
                Equipe mixte = T.Equipes_Tournoi.Single(e => e.Id_Joueur2 == J("F2").Id_Joueur && e.Id_Tableau == Scenario.Tableau("Mx").Id_Tableau);
                // Removing H2 leaves his teams pointing at a player who is no longer in the
                // tournament.
                T.Joueurs_Tournoi.Remove(J("H2"));
                Outils.Repondre(() => Outils.Clic(main, "tsmi_ReValidationEquipes_Click"));
                // Single also checks that the revalidation showed exactly one message.
                Assert.Equal("Réévaluation terminée !", Outils.Messages.Single());
                Equipe eq = T.Recherche_Equipe(J("F3").Id_Joueur, 0);
                // F3's singles team now sits in the SD draw of category B.
                Assert.Equal(Scenario.Tableau("SD", "B").Id_Tableau, eq.Id_Tableau);
                Assert.Equal(Scenario.Tableau("Mx").Id_Tableau, mixte.Id_Tableau);
                Scenario.Ferme(main);
            });
        }

        static string Conflits(mdiMain main)
        {
            Outils.Repondre(() => Outils.Clic(main, "tsmi_VerifConflit_Click"));
            // The report is read from verifins.htm in the Personal folder after each check, so
            // every call returns the latest report.
            return File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "verifins.htm"));
        }

        [Fact]
        public void La_verification_des_conflits_signale_simple_et_double_dans_le_mauvais_tableau()
        {
            Outils.Ui(() =>
            {
                mdiMain main;
                Scenario.Joue(out main);
                // F4 had a mixed entry without a partner; clearing it makes the first report free
                // of conflicts.
                J("F4").Insr_Mixte = "";
                Assert.Contains("Aucun Conflit", Conflits(main));

                // H1's singles entry moves to B while his team stays in SH of A, and F1's doubles
                // entry moves to B the same way.
                J("H1").Insr_Simple = "B";
                J("F1").Insr_Double = "B";
                string page = Conflits(main);
                Assert.Contains("H1 (D9) (Simple : B) ne joue pas dans le bon tableau", page);
                Assert.Contains("F1 (D9) (Double : B) ne joue pas dans le bon tableau", page);
                // F2 stays in doubles A while her partner F1 now points to B, so F2 is reported as
                // being in a different draw.
                Assert.Contains("Tableau different : Lea F2", page);
                Assert.DoesNotContain("Aucun Conflit", page);

                // A partner who is no longer in the tournament is reported as no partner.
                T.Joueurs_Tournoi.Remove(J("H2"));
                page = Conflits(main);
                // H2 was H1's doubles partner and F2's mixed partner, so both are reported.
                Assert.Contains("Sans Part : Paul H1", page);
                Assert.Contains("Sans Part : Lea F2", page);
                Scenario.Ferme(main);
            });
        }
    }
}
