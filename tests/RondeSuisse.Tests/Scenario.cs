using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Tests
{
    /// <summary>
    /// A new user's tournament, typed in through the program's own screens: one venue of two days
    /// and two courts, categories A and B, one league, two clubs, four men (H1..H4) and four women
    /// (F1..F4), their entries and pairs.
    /// </summary>
    public static class Scenario
    {
        public static mdiMain Main()
        {
            Data_Tournoi.FileName = "";
            mdiMain main = new mdiMain();
            Outils.Repondre(() => main.Show(), DialogResult.Cancel);
            return main;
        }

        /// <summary>Fichier > Quitter without saving: the open screens close too (Lancement stops its timer).</summary>
        public static void Ferme(mdiMain main)
        {
            Outils.Repondre(() => Outils.Clic(main, "tsmi_Quitter_Click"), DialogResult.No);
            main.Dispose();
        }

        public static T Ouvre<T>(mdiMain main, string menu) where T : Form
        {
            Outils.Clic(main, menu);
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Clicks Enregistrer and returns the messages it showed.</summary>
        public static string Enregistre(Form f)
        {
            Outils.Repondre(() => Outils.Clic(f, "btnEnregistrer_Click"));
            return string.Join("\n", Outils.Messages);
        }

        static void Texte(Form f, string champ, string valeur) { Outils.Champ<TextBox>(f, champ).Text = valeur; }

        public static void Salle(mdiMain main)
        {
            Saisie.Salle f = Ouvre<Saisie.Salle>(main, "tsmi_Salles_Click");
            Outils.Clic(f, "btnNouveau_Click");
            Texte(f, "tbNom", "Gymnase");
            Texte(f, "tbDateDebut", DateTime.Today.ToString("dd/MM/yyyy"));
            Texte(f, "tbNbJours", "2");
            Texte(f, "tbNbTerrains", "2");
            Enregistre(f);
            f.Close();
        }

        public static void Categories(mdiMain main)
        {
            Saisie.CategorieTableau f = Ouvre<Saisie.CategorieTableau>(main, "tsmi_Tableaux_Click");
            foreach (string libelle in new[] { "A", "B" })
            {
                Outils.Clic(f, "btnNouveau_Click");
                Texte(f, "tbLibelle", libelle);
                Outils.Champ<ComboBox>(f, "cmbPoona").SelectedIndex = 0;
                Enregistre(f);
            }
            f.Close();
        }

        public static void Ligue(mdiMain main)
        {
            Saisie.Ligue f = Ouvre<Saisie.Ligue>(main, "tsmi_Ligues_Click");
            Outils.Clic(f, "btnNouveau_Click");
            Texte(f, "tbNom", "Ligue du Nord");
            Texte(f, "tbSigle", "LN");
            Enregistre(f);
            f.Close();
        }

        /// <summary>Types a club; returns the messages shown on saving.</summary>
        public static string Club(Saisie.Club f, string nom, string sigle, string ville)
        {
            Outils.Clic(f, "btnNouveau_Click");
            Texte(f, "tbNom", nom);
            Texte(f, "tbSigle", sigle);
            Texte(f, "tbVille", ville);
            Texte(f, "tbNumDep", "59");
            Texte(f, "tbResponsable", "Responsable " + sigle);
            Outils.Champ<ListBox>(f, "lbLigue").SelectedIndex = 0;
            return Enregistre(f);
        }

        public static void Clubs(mdiMain main)
        {
            Saisie.Club f = Ouvre<Saisie.Club>(main, "tsmi_Clubs_Click");
            Club(f, "Volants de Lille", "VL", "Lille");
            Club(f, "Plumes de Roubaix", "PR", "Roubaix");
            f.Close();
        }

        public static void Joueurs(mdiMain main)
        {
            Saisie.Joueur f = Ouvre<Saisie.Joueur>(main, "tsmi_Joueurs_Click");
            for (int i = 1; i <= 8; i++)
            {
                bool homme = i <= 4;
                Outils.Clic(f, "btnNouveau_Click");
                Texte(f, "tbNom", (homme ? "H" : "F") + (homme ? i : i - 4));
                Texte(f, "tbPrenom", homme ? "Paul" : "Lea");
                Texte(f, "tbNumLicence", "0650000" + i);
                Outils.Champ<RadioButton>(f, homme ? "rbMasculin" : "rbFeminin").Checked = true;
                Outils.Champ<ListBox>(f, "lbClub").SelectedIndex = i % 2;
                Outils.Champ<ComboBox>(f, "cmbTarif").SelectedIndex = homme ? 0 : 1;
                Enregistre(f);
            }
            f.Close();
        }

        static Joueur J(string nom) { return Globale.TournoisEnCours.Joueurs_Tournoi.Single(j => j.Nom == nom); }

        /// <summary>
        /// Singles: H1..H4 and F1..F3 in A, F4 in B. Doubles in A: H1+H2, H3+H4, F1+F2, F3+F4.
        /// Mixed in A: H1+F1, H2+F2, H3+F3, and F4 without a partner.
        /// </summary>
        public static void Inscriptions(mdiMain main)
        {
            Saisie.Inscription f = Ouvre<Saisie.Inscription>(main, "tsmi_Inscriptions_Click");
            string[][] lignes =
            {
                new[] { "H1", "A", "H2", "F1" }, new[] { "H2", "A", "", "F2" }, new[] { "H3", "A", "H4", "F3" }, new[] { "H4", "A", "", "" },
                new[] { "F1", "A", "F2", "" }, new[] { "F2", "A", "", "" }, new[] { "F3", "A", "F4", "" }, new[] { "F4", "B", "", "-" },
            };
            foreach (string[] l in lignes)
            {
                Joueur j = J(l[0]);
                f.lvFiche.Items.Cast<ListViewItem>().Single(i => i.Tag == j).Selected = true;
                Outils.Champ<CheckBox>(f, "cbSimple").Checked = true;
                Categorie(f, "cmbCategorieS", l[1]);
                Outils.Champ<CheckBox>(f, "cbDouble").Checked = true;
                Categorie(f, "cmbCategorieD", "A");
                Partenaire(f, "lbDouble", l[2]);
                Outils.Champ<CheckBox>(f, "cbMixte").Checked = l[3] != "" || j.Partenaire_Mixte != 0;
                Categorie(f, "cmbCategorieDM", "A");
                Partenaire(f, "lbMixte", l[3]);
                Enregistre(f);
            }
            f.Close();
        }

        static void Categorie(Form f, string champ, string libelle)
        {
            ComboBox cb = Outils.Champ<ComboBox>(f, champ);
            cb.SelectedIndex = cb.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == libelle);
        }

        static void Partenaire(Form f, string champ, string nom)
        {
            if (nom == "" || nom == "-") return;
            ListBox lb = Outils.Champ<ListBox>(f, champ);
            lb.SelectedItem = lb.Items.Cast<Joueur>().Single(j => j.Nom == nom);
        }

        /// <summary>Makes every proposed pair of category A a team, in each kind of pair.</summary>
        public static void Paires(mdiMain main)
        {
            Saisie.Paire f = Ouvre<Saisie.Paire>(main, "tsmi_Paires_Click");
            foreach (string type in new[] { "rbDoubleH", "rbDoubleD", "rbMixte" })
            {
                Outils.Champ<RadioButton>(f, type).Checked = true;
                Outils.Clic(f, "btnProp2DefAll_Click");
            }
            f.Close();
        }

        public static mdiMain Saisie()
        {
            mdiMain main = Main();
            Salle(main); Categories(main); Ligue(main); Clubs(main); Joueurs(main); Inscriptions(main); Paires(main);
            return main;
        }

        /// <summary>
        /// The typed-in tournament, scheduled, with round 1 paired and played: in SH a walkover
        /// (team 1 does not show) and a 2-0, in SD a retirement of team 1, elsewhere 2-0 wins.
        /// </summary>
        public static Saisie.Lancement Joue(out mdiMain main)
        {
            main = Saisie();
            Repartition(main);
            Saisie.Lancement f = Lancement(main);
            List<Match> sh = Matchs(Tableau("SH"), 1);
            Score(f, sh[0], true, "0-21", "0-21");
            Score(f, sh[1], false, "21-15", "23-21");
            foreach (Match m in Matchs(Tableau("SD"), 1)) Score(f, m, false, "21-10", "10-5 ab1");
            foreach (string t in new[] { "DH", "DD", "Mx" })
                foreach (Match m in Matchs(Tableau(t), 1)) Score(f, m, false, "21-10", "21-12");
            return f;
        }

        /// <summary>
        /// Répartition des matchs: on each day of the venue, first match n° premier at 9h00,
        /// 30 minutes a match; the first rounds of every draw go on day one with "&gt;&gt;", the
        /// others on day two. Closing the screen adds the byes.
        /// </summary>
        public static void Repartition(mdiMain main)
        {
            Saisie.RepartitionMatchs f = Ouvre<Saisie.RepartitionMatchs>(main, "tsmi_Repartition_Click");
            ListView jours = Outils.Champ<ListView>(f, "lvJoursEtSalles");
            ListView aRepartir = Outils.Champ<ListView>(f, "lvMatchRepartir");
            for (int jour = 0; jour < jours.Items.Count; jour++)
            {
                jours.Items[jour].Selected = true;
                Texte(f, "tbNumPremierMatch", (1 + 100 * jour).ToString());
                Texte(f, "tbHeure", "9");
                Texte(f, "tbMinute", "0");
                Texte(f, "tbDureeMatch", "30");
                Outils.Appel(f, "ValidationRapideEcheancier");
                bool dernier = jour == jours.Items.Count - 1;
                // The list runs DD, DH, Mx, SD, SH: taken from the bottom, singles come first.
                foreach (object r in aRepartir.Items.Cast<ListViewItem>().Select(i => i.Tag).Reverse().ToList())
                {
                    Func<ListViewItem> ligne = () => aRepartir.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag == r);
                    do
                    {
                        ligne().Selected = true;
                        Outils.Clic(f, "btnRepartirTour2Echeance_Click");
                    } while (dernier && ligne() != null);
                }
            }
            f.Close();
        }

        /// <summary>
        /// In CalculRencontre, each draw whose round can be paired gets "Calcul Automatique" then
        /// "Valider ce tour de jeu".
        /// </summary>
        public static void CalculAutomatique(Form calcul)
        {
            ListView tableaux = Outils.Champ<ListView>(calcul, "lvTableau");
            foreach (ListViewItem t in tableaux.Items)
            {
                t.Selected = true;
                if (Outils.Champ<ListView>(calcul, "lvJoueurs").Items.Count == 0) continue;
                Outils.Clic(calcul, "btnCalculAuto_Click");
                Outils.Clic(calcul, "btnValiderTour_Click");
            }
            calcul.Close();
        }

        /// <summary>Gestion des matchs; answers Yes to pairing the first rounds.</summary>
        public static Saisie.Lancement Lancement(mdiMain main)
        {
            Saisie.Lancement f = null;
            Outils.Repondre(() => f = Ouvre<Saisie.Lancement>(main, "tsmi_GestionMatchs_Click"), CalculAutomatique, DialogResult.Yes);
            return f;
        }

        /// <summary>Selects a match in Lancement's list (the venue's day is chosen first).</summary>
        public static void Selectionne(Saisie.Lancement f, Match m)
        {
            ListView jours = Outils.Champ<ListView>(f, "lvJoursEtSalles");
            jours.Items.Cast<ListViewItem>().First(i => ((Echeancier)i.Tag).Id_Echeancier == m.Id_Echeancier).Selected = true;
            Outils.Champ<ListView>(f, "lvMatchs").Items.Cast<ListViewItem>().First(i => i.Tag == m).Selected = true;
        }

        /// <summary>
        /// Types the sets ("21-15", ...; "ab1"/"ab2" after a score marks a retirement of team 1 or
        /// 2 in that set) and clicks "Enregistrer ce match"; returns the messages shown.
        /// </summary>
        public static string Score(Saisie.Lancement f, Match m, bool woEq1, params string[] sets)
        {
            Selectionne(f, m);
            TextBox[] eq1 = Outils.Champ<TextBox_alvoto[]>(f, "tbSetsEq1");
            TextBox[] eq2 = Outils.Champ<TextBox_alvoto[]>(f, "tbSetsEq2");
            CheckBox[] ab1 = Outils.Champ<CheckBox_alvoto[]>(f, "cbSets_Abandon_Eq1");
            CheckBox[] ab2 = Outils.Champ<CheckBox_alvoto[]>(f, "cbSets_Abandon_Eq2");
            Outils.Champ<CheckBox>(f, "cbWO_Eq1").Checked = woEq1;
            for (int i = 0; i < 3; i++)
            {
                string[] p = i < sets.Length ? sets[i].Split('-', ' ') : new[] { "", "" };
                eq1[i].Text = p[0];
                eq2[i].Text = p[1];
                ab1[i].Checked = p.Length > 2 && p[2] == "ab1";
                ab2[i].Checked = p.Length > 2 && p[2] == "ab2";
            }
            Texte(f, "tbHeure", "10");
            Texte(f, "tbMinute", "0");
            Outils.Repondre(() => Outils.Clic(f, "btnEnregMatch_Click"));
            return string.Join("\n", Outils.Messages);
        }

        public static List<Match> Matchs(Tableau t, int tour)
        {
            return Globale.TournoisEnCours.Matchs.Where(m => m.Id_Tableau == t.Id_Tableau && m.Tour_Jeu == tour && m.Id_Equipe2 > 0).OrderBy(m => m.Numero_Match).ToList();
        }

        /// <summary>"Valider et Calculer les futures rencontres": pairs the next round of every draw.</summary>
        public static void ToursSuivants(Saisie.Lancement f)
        {
            Outils.Repondre(() => Outils.Clic(f, "btnValiderEtCalcul_Click"), CalculAutomatique);
        }

        public static Tableau Tableau(string type, string categorie = "A")
        {
            return Globale.TournoisEnCours.Tableaux.Single(t => t.Type == type && t.Categorie == categorie);
        }

        public static int NombreEquipes(Tableau t)
        {
            return Globale.TournoisEnCours.Equipes_Tournoi.Count(e => e.Id_Tableau == t.Id_Tableau);
        }
    }
}
