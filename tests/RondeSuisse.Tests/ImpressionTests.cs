/*
 * Exercises each print job end to end. Every test plays a prepared tournament through Scenario,
 * triggers one print action (a menu item, a handler or a form button), and checks fragments of the
 * HTML page the job writes into the Personal folder. Page deletes the previous copy before the job
 * runs and wraps the job in Outils.Repondre, so the preview and any message box are answered and
 * recorded. Menu follows the user's path: it opens the Impression drop-down, then walks the
 * sub-items by their text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RondeSuisse.Tests
{
    /// <summary>
    /// Print-outs: each job fills its Modeles\ template and writes the page into the Personal folder;
    /// the preview window it opens is closed by the test.
    /// </summary>
    public class ImpressionTests
    {
        /// <summary>
        /// Points at the tournament the scenario loaded, so a change made here, such as removing a
        /// team, is seen by the print job that follows.
        /// </summary>
        static Tournoi T { get { return Globale.TournoisEnCours; } }

        /// <summary>Runs the print job on the played tournament and returns the page it wrote.</summary>
        static string Page(string fichier, Action<mdiMain, Saisie.Lancement> impression)
        {
            // Set inside the UI-thread action and read only after Outils.Ui returns, because Ui
            // waits for that action to finish.
            string page = null;
            Outils.Ui(() =>
            {
                mdiMain main;
                Saisie.Lancement f = Scenario.Joue(out main);
                string chemin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fichier);
                // Deleting first makes ReadAllText below throw if the job wrote nothing, rather
                // than reading a page left by an earlier test.
                File.Delete(chemin);
                // Repondre clears Messages, then closes each modal window opened during the job
                // with OK, the preview window included.
                Outils.Repondre(() => impression(main, f));
                // At least one modal window must have been answered during the job, or it showed
                // nothing.
                Assert.Contains(Outils.Messages, m => m != null);
                page = File.ReadAllText(chemin);
                Scenario.Ferme(main);
            });
            // Only the part after </head> is searched, and it must not contain a <title> tag. The
            // Substring throws if the page has no </head>.
            Assert.DoesNotContain("<title>", page.Substring(page.IndexOf("</head>")));
            return page;
        }

        /// <summary>Opens the Impression menu as a user does and clicks the item at that path.</summary>
        static void Menu(mdiMain main, string sousMenu, params string[] chemin)
        {
            // Calls the opening handler as a click on the drop-down would, before its sub-items
            // are searched.
            Outils.Appel(main, "tsddb_Impression_DropDownOpening", null, EventArgs.Empty);
            // Each text in chemin goes one level deeper. Single fails the test if a level has no
            // item, or several items, with that text. For example, "SH A" then "Tour 1" reaches
            // the first round of that draw.
            ToolStripMenuItem item = Outils.Champ<ToolStripMenuItem>(main, sousMenu);
            foreach (string texte in chemin)
                item = item.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == texte);
            item.PerformClick();
        }

        [Fact]
        public void Liste_des_joueurs()
        {
            string page = Page("joueur.htm", (m, f) => Outils.Clic(m, "tsmi_Imp_Joueurs_Click"));
            // The expected line joins name, rank, club, today's date in dd/MM/yyyy and the 8h30
            // start time.
            Assert.Contains("H1 Paul (D9) - PR: Plumes de Roubaix - " + DateTime.Today.ToString("dd/MM/yyyy") + " 8h30<br/>", page);
            // Splitting gives one piece more than there are <br/> breaks, so 9 pieces mean 8
            // lines, one for each registered player.
            Assert.Equal(8, page.Split(new[] { "<br/>" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void Joueurs_par_club()
        {
            string page = Page("joueurc.htm", (m, f) => Outils.Clic(m, "tsmi_Imp_JoueursClub_Click"));
            // The club header is directly followed by a newline and the club's first player, so
            // players appear grouped under their club.
            Assert.Contains("<DIV class=club>PR: Plumes de Roubaix</DIV>\nLea F1", page);
            Assert.True(page.IndexOf("Plumes de Roubaix") < page.IndexOf("Volants de Lille"));
        }

        [Fact]
        public void Statistiques()
        {
            string page = Page("stat.htm", (m, f) => Outils.Clic(m, "tsmi_Imp_Stat_Click"));
            Assert.Contains("8 joueurs inscrits", page);
            Assert.Contains("2 club(s)", page);
        }

        [Fact]
        public void Matchs_d_un_tour()
        {
            // Opens the first round of draw SH A through the nested menu.
            string page = Page("matchs.htm", (m, f) => Menu(m, "tsmi_Imp_Matchs_Tour", "SH A", "Tour 1"));
            Assert.Contains("Tour 1 SH A", page);
            // The count of pieces minus one is the number of matches printed: two for four teams
            // in round 1.
            Assert.Equal(2, page.Split(new[] { "CONTRE" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<TD class=vainqueur>", page);
            // A match whose second team is no longer found is left out.
            page = Page("matchs.htm", (m, f) =>
            {
                // Removes from the tournament the second team of SH's first round-1 match. The
                // rebuilt page must then print only the other match.
                T.Equipes_Tournoi.Remove(T.Recherche_Equipe(Scenario.Matchs(Scenario.Tableau("SH"), 1)[0].Id_Equipe2));
                Menu(m, "tsmi_Imp_Matchs_Tour", "SH A", "Tour 1");
            });
            Assert.Equal(1, page.Split(new[] { "CONTRE" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void Classement_d_un_tableau()
        {
            string page = Page("classement.htm", (m, f) => Menu(m, "tsmi_Imp_Classement_Tableau", "SD A"));
            Assert.Contains("Classement SD A", page);
            // Round 1 of SD: a bye won 21-0 21-0 and a retirement; the bye's team leads.
            Match bye = T.Matchs.Single(x => x.Id_Tableau == Scenario.Tableau("SD").Id_Tableau && x.Tour_Jeu == 1 && x.Id_Equipe2 < 0);
            // Cuts the page at the rank-1 cell, so the checks below only see the leading row and
            // what follows it.
            string premier = page.Substring(page.IndexOf("<TD class=cellcentre>1</TD>"));
            Assert.StartsWith("<TD class=cellcentre>1</TD>\n<TD>" + T.Recherche_Equipe(bye.Id_Equipe1).ToStringComplete(), premier);
            // 42 is the 21 + 21 points the bye team won in its two 21-0 sets.
            Assert.Contains("<TD class=cellcentre>42</TD>", premier);
        }

        [Fact]
        public void Resultat_d_une_equipe()
        {
            string page = Page("resultat.htm", (m, f) =>
            {
                // Takes the first team of DH's first round-1 match. Its ToString is the text of
                // the menu item to click.
                Equipe e = T.Recherche_Equipe(Scenario.Matchs(Scenario.Tableau("DH"), 1)[0].Id_Equipe1);
                Menu(m, "tsmi_Imp_Resultat_Equipe", "DH A", e.ToString());
            });
            Assert.Contains("<TD class=cellcentre>1</TD>\n<TD class=cellcentre>5</TD>", page);
            // From that row to the end of the page, exactly ten <TD openings remain, counted as
            // pieces minus one.
            Assert.Equal(10, page.Substring(page.IndexOf("<TD class=cellcentre>1</TD>\n<TD class=cellcentre>5</TD>")).Split(new[] { "<TD" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void Resultats_finaux_et_palmares()
        {
            string page = Page("resultf.htm", (m, f) => Outils.Clic(m, "tsmi_Imp_ResFin_Click"));
            Assert.Contains("<TD class=cellcentre>DH A</TD>", page);
            // A second page is written and read separately. It shows each draw's name in bold.
            page = Page("palmares.htm", (m, f) => Outils.Clic(m, "tsmi_Imp_Palmares_Click"));
            Assert.Contains("<b>SH A</b>", page);
            Assert.Contains("<b>Mx A</b>", page);
        }

        [Fact]
        public void Explications_MSP()
        {
            string page = Page("explic.htm", (m, f) => Outils.Clic(m, "tsmi_Imp_Explication_Click"));
            Assert.Contains("M.S.P", page);
        }

        [Fact]
        public void Feuilles_de_match_et_de_score()
        {
            Match match = null;
            string page = Page("fmatch.htm", (m, f) =>
            {
                match = Scenario.Matchs(Scenario.Tableau("Mx"), 1)[0];
                // The sheet is printed for the match selected in the launch form, so the selection
                // comes before the click.
                Scenario.Selectionne(f, match);
                Outils.Clic(f, "btnFeuilleMatch_Click");
            });
            // &deg; is the HTML entity for the degree sign. The first Mx round-1 match is expected
            // to carry number 4.
            Assert.Contains("Match n&deg; 4", page);
            Assert.Contains("Mx A", page);
            page = Page("fscore.htm", (m, f) =>
            {
                Scenario.Selectionne(f, Scenario.Matchs(Scenario.Tableau("Mx"), 1)[0]);
                Outils.Clic(f, "btnImprimer_Click");
            });
            Assert.Contains(DateTime.Today.ToShortDateString(), page);
            // The player placeholder must have been replaced by real names, such as Paul H.
            Assert.DoesNotContain("JOUEUR1EQUIPE1", page);
            Assert.Contains("Paul H", page);
        }

        [Fact]
        public void Echeancier_avec_une_pause_qui_garde_sa_colonne()
        {
            string page = Page("echeancier.htm", (m, f) =>
            {
                Saisie.RepartitionMatchs r = Scenario.Ouvre<Saisie.RepartitionMatchs>(m, "tsmi_Repartition_Click");
                // Adds a pause to the timetable before its rows are moved.
                Outils.Clic(r, "btnPause_Click");
                ListView lignes = Outils.Champ<ListView>(r, "lvEcheancier");
                // Each pass selects the row at Count-1-i, which is where the previous move left
                // the bottom row. The same row therefore climbs four places.
                for (int i = 0; i < 4; i++)
                {
                    lignes.Items[lignes.Items.Count - 1 - i].Selected = true;
                    Outils.Clic(r, "btnMonter_Click");
                }
                // Closes the timetable form before the print form is opened from the menu.
                r.Close();
                Impression.echeancier e = Scenario.Ouvre<Impression.echeancier>(m, "tsmi_Imp_Echeancier_Click");
                Outils.Clic(e, "btnImprEcheancier_Click");
            });
            // Each piece holds the content of one table row, starting just after its <TR> tag.
            string[] rangs = page.Split(new[] { "<TR>" }, StringSplitOptions.None);
            string rang930 = rangs.Single(r => r.StartsWith("\n<TD>9h30"));
            // The 9h30 row keeps an empty cell where the pause sits, and holds match 4 but not
            // match 5, which the pause pushed to a later row.
            Assert.Contains("<TD></TD>", rang930);
            Assert.Contains("4 - Tour 1/", rang930);
            Assert.DoesNotContain("5 - Tour", rang930);
            // Match 7 is expected in the 10h30 row.
            Assert.Contains("7 - Tour", rangs.Single(r => r.StartsWith("\n<TD>10h30")));
        }

        [Fact]
        public void Convocations()
        {
            string page = Page("convocation.htm", (m, f) =>
            {
                Impression.convocation c = Scenario.Ouvre<Impression.convocation>(m, "tsmi_Imp_Convocations_Click");
                // Venue and signature typed into the form must reach the printed letter.
                Outils.Champ<TextBox>(c, "tbLieu").Text = "Lille";
                Outils.Champ<TextBox>(c, "tbSignature").Text = "Le juge-arbitre";
                Outils.Clic(c, "btnImprconvoc_Click");
            });
            // The club header shows the club name with its code and department number in brackets.
            Assert.Contains("<div class=club>Volants de Lille (VL - 59)</div>", page);
            // &agrave; is the HTML entity for "à".
            Assert.Contains("Fait &agrave; Lille", page);
            Assert.Contains("Le juge-arbitre", page);
            // A page-break div is expected between the letters.
            Assert.Contains("<div class=saut></div>", page);
            Assert.Contains("8h30", page);
        }
    }
}
