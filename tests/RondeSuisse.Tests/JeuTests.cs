/*
 * Covers the round cycle of a Swiss tournament, from timetable to standings. Most tests drive the
 * real forms on the UI thread through Outils.Ui and Scenario, in order: Saisie, then Repartition
 * for the timetable, then Lancement, which computes round 1, then scores and later rounds. They
 * assert on the matches held by the shared tournament. The last three tests use no form: each
 * replaces Globale.TournoisEnCours with a new Tournoi and checks rules directly (set end, match
 * winner, M/S/P averages and slot placement). Byes collects a draw's byes in round order, and
 * SeSontRencontrees compares matches as unordered team pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RondeSuisse.Tests
{
    /// <summary>Match schedule, round pairing, match launch and scores, team replacement, and the rules under them.</summary>
    public class JeuTests
    {
        /// <summary>
        /// Read on each use, so it returns whichever tournament Globale holds, including the new
        /// ones built by the rule tests.
        /// </summary>
        static Tournoi T { get { return Globale.TournoisEnCours; } }

        static List<Match> Byes(Tableau t)
        {
            // A negative second team marks a bye. Sorting by round makes index 0 the round-1 bye.
            return T.Matchs.Where(m => m.Id_Tableau == t.Id_Tableau && m.Id_Equipe2 < 0).OrderBy(m => m.Tour_Jeu).ToList();
        }

        static bool SeSontRencontrees(Match a, Match b)
        {
            // Sorting both id pairs makes 3-vs-5 equal 5-vs-3, so a rematch is found whichever
            // side each team played.
            return new[] { a.Id_Equipe1, a.Id_Equipe2 }.OrderBy(x => x).SequenceEqual(new[] { b.Id_Equipe1, b.Id_Equipe2 }.OrderBy(x => x));
        }

        [Fact]
        public void La_repartition_place_les_tours_avec_heures_et_numeros_et_un_forfait_par_tour_impair()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                Scenario.Repartition(main);
                // Day 0 and day 1 each need exactly one timetable, or Single throws.
                Echeancier jour1 = T.Echeanciers.Single(e => e.Jour == 0), jour2 = T.Echeanciers.Single(e => e.Jour == 1);
                // Only real matches are kept (second team not negative), ordered by number.
                List<Match> j1 = T.Matchs.Where(m => m.Id_Echeancier == jour1.Id_Echeancier && m.Id_Equipe2 >= 0).OrderBy(m => m.Numero_Match).ToList();
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, j1.Select(m => m.Numero_Match));
                // Two matches start at each half-hour from 9h00, and all six belong to round 1.
                Assert.Equal(new[] { "9h00", "9h00", "9h30", "9h30", "10h00", "10h00" }, j1.Select(m => Globale.Heure2String(m.Heure_Prevue, m.Minute_Prevue)));
                Assert.All(j1, m => Assert.Equal(1, m.Tour_Jeu));
                // Numbering on the second day starts at 101 instead of continuing from day one.
                Assert.Equal(101, T.Matchs.Where(m => m.Id_Echeancier == jour2.Id_Echeancier && m.Id_Equipe2 >= 0).Min(m => m.Numero_Match));

                // 3 teams: 2 rounds, one bye each, on the day the round is played; 4 teams: none.
                List<Match> byes = Byes(Scenario.Tableau("SD"));
                // SD has three teams: one bye in each of its two rounds, on day one and day two in
                // turn.
                Assert.Equal(new[] { 1, 2 }, byes.Select(m => m.Tour_Jeu));
                Assert.Equal(new[] { jour1.Id_Echeancier, jour2.Id_Echeancier }, byes.Select(m => m.Id_Echeancier));
                Assert.Empty(Byes(Scenario.Tableau("SH")));
                // SH has four teams: three rounds of two matches, 3 * 2 = 6.
                Assert.Equal(3 * 2, T.Matchs.Count(m => m.Id_Tableau == Scenario.Tableau("SH").Id_Tableau));
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Le_premier_tour_est_calcule_a_l_ouverture_de_la_gestion_des_matchs()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                Scenario.Repartition(main);
                Scenario.Lancement(main);
                Assert.True(T.Calcul_Premier_Tour);
                List<Match> sh = T.Matchs.Where(m => m.Id_Tableau == Scenario.Tableau("SH").Id_Tableau && m.Tour_Jeu == 1).ToList();
                // Four distinct positive team ids fill SH round 1, so every team has a match.
                Assert.Equal(4, sh.SelectMany(m => new[] { m.Id_Equipe1, m.Id_Equipe2 }).Distinct().Count(id => id > 0));
                Match bye = Byes(Scenario.Tableau("SD"))[0];
                // The bye is already given to a team and already finished, before any score is
                // entered.
                Assert.True(bye.Id_Equipe1 > 0);
                Assert.Equal(Match.Etat_Match.Termine, bye.Etat);
                Assert.Equal(1, Scenario.Tableau("SD").Tour_Jeu);
                // Play has started: the venue screen no longer saves.
                Saisie.Salle salle = Scenario.Ouvre<Saisie.Salle>(main, "tsmi_Salles_Click");
                // Once play has started, the venue form's save button is disabled.
                Assert.False(Outils.Champ<Button>(salle, "btnEnregistrer").Enabled);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void La_saisie_des_scores_termine_le_match_et_refuse_un_score_impossible()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                Scenario.Repartition(main);
                Saisie.Lancement f = Scenario.Lancement(main);
                Match m = Scenario.Matchs(Scenario.Tableau("SH"), 1)[0];

                // 21-20 does not end a set, so the match is refused and stays unfinished.
                Assert.Equal("Score non valide", Scenario.Score(f, m, false, "21-15", "21-20"));
                Assert.NotEqual(Match.Etat_Match.Termine, m.Etat);

                // An empty return means no message. Sets 21-15, 18-21 and 23-21 give team 1 two
                // sets to one.
                Assert.Equal("", Scenario.Score(f, m, false, "21-15", "18-21", "23-21"));
                Assert.Equal(Match.Etat_Match.Termine, m.Etat);
                Assert.Equal(3, m.Sets_Match.Count);
                Label vainqueur = Outils.Champ<Label>(f, "lblVainqueur");
                Assert.Equal(T.Recherche_Equipe(m.Id_Equipe1).ToString(), vainqueur.Text);

                Match wo = Scenario.Matchs(Scenario.Tableau("SH"), 1)[1];
                // The true flag records team 1's walkover, so 0-21 0-21 makes team 2 the winner
                // shown in the label.
                Scenario.Score(f, wo, true, "0-21", "0-21");
                Assert.Equal(Match.Etat_Match.Termine, wo.Etat);
                Assert.True(wo.Eq1_WO);
                Assert.Equal(T.Recherche_Equipe(wo.Id_Equipe2).ToString(), vainqueur.Text);

                // An end time past 23h59 refuses the save and leaves the match as it was.
                Match tard = Scenario.Matchs(Scenario.Tableau("DH"), 1)[0];
                Scenario.Selectionne(f, tard);
                foreach (int i in new[] { 0, 1 })
                {
                    Outils.Champ<TextBox_alvoto[]>(f, "tbSetsEq1")[i].Text = "21";
                    Outils.Champ<TextBox_alvoto[]>(f, "tbSetsEq2")[i].Text = "10";
                }
                // Hour 25 is out of range for the end time typed with valid sets.
                Outils.Champ<TextBox>(f, "tbHeure").Text = "25";
                // Repondre answers the single message box, and Messages keeps its text for the
                // check below.
                Outils.Repondre(() => Outils.Clic(f, "btnEnregMatch_Click"));
                Assert.Equal("Heure de fin du match non valide", Outils.Messages.Single());
                Assert.NotEqual(Match.Etat_Match.Termine, tard.Etat);
                // No set was stored, so the hour is checked before the sets are saved.
                Assert.Empty(tard.Sets_Match);

                Match ab = Scenario.Matchs(Scenario.Tableau("SD"), 1)[0];
                // "ab1" marks team 1 retiring in the second set. With 2 sets needed to win,
                // EquipeGagnante then returns team 2.
                Scenario.Score(f, ab, false, "21-10", "10-5 ab1");
                string res = "";
                Assert.Equal(2, ab.EquipeGagnante(2, ref res));
                Assert.True(ab.isAbandon());
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Les_tours_suivants_sont_calcules_sans_revanche_jusqu_au_dernier()
        {
            Outils.Ui(() =>
            {
                mdiMain main;
                Saisie.Lancement f = Scenario.Joue(out main);
                Tableau sh = Scenario.Tableau("SH"), sd = Scenario.Tableau("SD");
                // Rounds 2 and 3 complete SH, where four teams can each meet the other three.
                for (int tour = 2; tour <= 3; tour++)
                {
                    Scenario.ToursSuivants(f);
                    Assert.Equal(tour, sh.Tour_Jeu);
                    List<Match> matchs = Scenario.Matchs(sh, tour);
                    Assert.Equal(2, matchs.Count);
                    foreach (Match m in matchs)
                    {
                        Assert.True(m.Id_Equipe1 > 0 && m.Id_Equipe2 > 0);
                        // No new pairing may repeat a pairing from an earlier round.
                        Assert.DoesNotContain(T.Matchs.Where(x => x.Tour_Jeu < tour && x.Id_Tableau == sh.Id_Tableau), x => SeSontRencontrees(x, m));
                        // Round 2 scores 21-12 21-12 and round 3 scores 21-13 21-12, so sets and
                        // points differ between rounds.
                        Scenario.Score(f, m, false, "21-" + (10 + tour), "21-12");
                    }
                    // SD, with three teams, reaches its last round after the first computation.
                    if (tour == 2)
                    {
                        Assert.Equal(2, sd.Tour_Jeu);
                        // Three teams give one real match plus one bye.
                        Match sd2 = Scenario.Matchs(sd, 2).Single();
                        Assert.DoesNotContain(Scenario.Matchs(sd, 1), x => SeSontRencontrees(x, sd2));
                        List<Match> byes = Byes(sd);
                        // Round 2's bye goes to a different team than round 1's.
                        Assert.NotEqual(byes[0].Id_Equipe1, byes[1].Id_Equipe1);
                        Scenario.Score(f, sd2, false, "21-19", "21-19");
                    }
                }
                // Every team of SH has met the three others; the standings follow M, then S, then P.
                List<Equipe> classement = T.Equipes_Tournoi.Where(e => e.Id_Tableau == sh.Id_Tableau)
                    .OrderByDescending(e => e.Average_Match).ThenByDescending(e => e.Average_Set).ThenByDescending(e => e.Average_Point).ToList();
                Assert.Equal(3, T.Matchs.Count(m => m.Id_Tableau == sh.Id_Tableau && (m.Id_Equipe1 == classement[0].Id_Equipe || m.Id_Equipe2 == classement[0].Id_Equipe)));
                Assert.True(classement[0].Average_Match >= classement[1].Average_Match);
                // A further computation after each draw's last round changes nothing: SH stays at
                // 3 and SD at 2.
                Scenario.ToursSuivants(f);
                Assert.Equal(3, sh.Tour_Jeu);
                Assert.Equal(2, sd.Tour_Jeu);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Un_tour_ne_se_valide_pas_tant_qu_une_equipe_reste_sans_adversaire()
        {
            Outils.Ui(() =>
            {
                mdiMain main;
                Saisie.Lancement f = Scenario.Joue(out main);
                Tableau sd = Scenario.Tableau("SD");
                Equipe exempte = T.Recherche_Equipe(Byes(sd)[0].Id_Equipe1);
                int adversaires = -1;
                // The team that had the bye takes the bye again: the two others have already met.
                Outils.Repondre(() => Outils.Clic(f, "btnValiderEtCalcul_Click"), calcul =>
                {
                    Outils.Champ<ListView>(calcul, "lvTableau").Items.Cast<ListViewItem>().Single(i => i.Tag == sd).Selected = true;
                    Outils.Champ<ListView>(calcul, "lvJoueurs").Items.Cast<ListViewItem>().Single(i => i.Tag == exempte).Selected = true;
                    // The item with a null tag stands for no opponent, so choosing it gives the
                    // selected team the bye again.
                    Outils.Champ<ListView>(calcul, "lvAdversaires").Items.Cast<ListViewItem>().Single(i => i.Tag == null).Selected = true;
                    Outils.Clic(calcul, "btnValiderMatch_Click");
                    // After that pairing no opponent is left for the other two teams, because they
                    // already met in round 1.
                    adversaires = Outils.Champ<ListView>(calcul, "lvAdversaires").Items.Count;
                    Outils.Clic(calcul, "btnValiderTour_Click");
                    calcul.Close();
                });
                Assert.Equal(0, adversaires);
                Assert.Contains("Il reste des joueurs/équipes à valider avant de lancer les matchs", Outils.Messages);
                // The refusal leaves SD at round 1.
                Assert.Equal(1, sd.Tour_Jeu);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Le_remplacement_d_equipe_donne_ses_matchs_a_une_equipe_sans_match()
        {
            Outils.Ui(() =>
            {
                mdiMain main;
                Scenario.Joue(out main);
                Tableau dh = Scenario.Tableau("DH");
                Joueur h1 = T.Joueurs_Tournoi.Single(j => j.Nom == "H1"), h3 = T.Joueurs_Tournoi.Single(j => j.Nom == "H3");
                // A new DH team (H1 with H3) gets the next free id and has no match yet.
                Equipe nouvelle = new Equipe(h1.Id_Joueur, h3.Id_Joueur) { Id_Equipe = T.NumeroEquipeSuivant(), Id_Tableau = dh.Id_Tableau };
                T.Equipes_Tournoi.Add(nouvelle);
                Match m = Scenario.Matchs(dh, 1).Single();
                Equipe ancienne = T.Recherche_Equipe(m.Id_Equipe1);
                int points = ancienne.Average_Point;

                Outils.Repondre(() => Outils.Clic(main, "tsmi_ModifMatch_Click"), f =>
                {
                    ListBox aRemplacer = Outils.Champ<ListBox>(f, "lbPairesARemplacer");
                    aRemplacer.SelectedItem = ancienne;
                    ListBox dispos = Outils.Champ<ListBox>(f, "lbPartenairesDispos");
                    // Only the new team, the one without a match, is offered as replacement.
                    Assert.Equal(new[] { nouvelle }, dispos.Items.Cast<Equipe>());
                    Outils.Clic(f, "btnAffecteNlleEquipe_Click");
                });
                Assert.Equal(nouvelle.Id_Equipe, m.Id_Equipe1);
                Assert.Equal(points, nouvelle.Average_Point);
                // The replaced team's points move to the new one, and the old team drops to 0.
                Assert.Equal(0, ancienne.Average_Point);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Regles_de_fin_de_set_et_de_vainqueur_du_match()
        {
            // A fresh tournament is needed because the set rules read its Verif_Score flag.
            Globale.TournoisEnCours = new Tournoi();
            // 21-19 ends a set but 21-20 does not. Past 20-all a two-point lead ends it (23-21),
            // while 24-21 cannot happen. 30-29 ends at the cap, and 31-29 is beyond it.
            Assert.True(Set.isSetTermine(21, 19));
            Assert.False(Set.isSetTermine(21, 20));
            Assert.True(Set.isSetTermine(23, 21));
            Assert.False(Set.isSetTermine(24, 21));
            Assert.True(Set.isSetTermine(30, 29));
            Assert.False(Set.isSetTermine(31, 29));
            Assert.Equal(2, Set.EquipeGagnante(19, 21));
            // A tied set has no winner, shown as 0.
            Assert.Equal(0, Set.EquipeGagnante(20, 20));
            T.Verif_Score = false;
            // With score checking off, 5-3 already counts as a finished set.
            Assert.True(Set.isSetTermine(5, 3));
            T.Verif_Score = true;

            string message = "";
            Func<Match> match = () => new Match();
            Match m = match();
            m.Sets_Match.Add(new Set { Eq1_Points = 21, Eq2_Points = 10 });
            Assert.Equal(0, m.EquipeGagnante(2, ref message));
            Assert.Equal("Veuillez saisir au moins 2 sets", message);
            m.Sets_Match.Add(new Set { Eq1_Points = 10, Eq2_Points = 21 });
            Assert.Equal(0, m.EquipeGagnante(2, ref message));
            Assert.Equal("Aucun Vainqueur", message);
            m.Sets_Match.Add(new Set { Eq1_Points = 21, Eq2_Points = 19 });
            Assert.Equal(1, m.EquipeGagnante(2, ref message));
            // A 21-5 set inserted first makes 3-1 in sets, which is too many for a best of three.
            m.Sets_Match.Insert(0, new Set { Eq1_Points = 21, Eq2_Points = 5 });
            Assert.Equal(0, m.EquipeGagnante(2, ref message));
            Assert.Equal("Le nombre de sets est faux", message);

            m = match();
            m.Sets_Match.Add(new Set { Eq1_Points = 21, Eq2_Points = 3 });
            // Team 1 retires in the second set, so team 2 wins despite losing the first set.
            m.Sets_Match.Add(new Set { Eq1_Points = 2, Eq2_Points = 0, Eq1_Abandon = true });
            Assert.Equal(2, m.EquipeGagnante(2, ref message));
            m = match();
            // Team 2's walkover gives team 1 the match, even with no set entered.
            m.Eq2_WO = true;
            Assert.Equal(1, m.EquipeGagnante(2, ref message));
        }

        [Fact]
        public void Les_moyennes_MSP_comptent_sets_abandon_et_forfait()
        {
            Globale.TournoisEnCours = new Tournoi();
            Equipe a = new Equipe(1, 0) { Id_Equipe = 1 }, b = new Equipe(2, 0) { Id_Equipe = 2 };
            T.Equipes_Tournoi.AddRange(new[] { a, b });
            Match m1 = new Match { Id_Match = 1, Id_Equipe1 = 1, Id_Equipe2 = 2 };
            m1.Sets_Match.Add(new Set { Eq1_Points = 21, Eq2_Points = 15 });
            m1.Sets_Match.Add(new Set { Eq1_Points = 8, Eq2_Points = 5, Eq1_Abandon = true });
            // In m2 team 2 plays as Eq1 and forfeits, losing 0-21 0-21.
            Match m2 = new Match { Id_Match = 2, Id_Equipe1 = 2, Id_Equipe2 = 1, Eq1_WO = true };
            m2.Sets_Match.Add(new Set { Eq1_Points = 0, Eq2_Points = 21 });
            m2.Sets_Match.Add(new Set { Eq1_Points = 0, Eq2_Points = 21 });
            // Match 3 has no sets.
            T.Matchs.AddRange(new[] { m1, m2, new Match { Id_Match = 3, Id_Equipe1 = 1, Id_Equipe2 = 2 } });

            a.RecalculPointsEquipe();
            b.RecalculPointsEquipe();
            // m1: one set each (the retirement counts as a set lost by team 1), so no match won.
            Assert.Equal(1, a.Average_Match);
            // Sets: m1 is 1-1 (0) and m2 is 2-0 (+2).
            Assert.Equal(0 + 2, a.Average_Set);
            // Points: 21-15 gives +6, the 8-5 retirement set gives +3, and the walkover gives 21 +
            // 21.
            Assert.Equal(6 + 3 + 42, a.Average_Point);
            Assert.Equal(0, b.Average_Match);
            Assert.Equal(-2, b.Average_Set);
            // b mirrors a: -(6 + 3 + 42) = -51.
            Assert.Equal(-51, b.Average_Point);
        }

        [Fact]
        public void Les_creneaux_suivent_terrains_duree_et_premier_numero()
        {
            Globale.TournoisEnCours = new Tournoi();
            // Three courts, so three matches share each slot.
            T.Salles_Tournoi.Add(new Salle { Id_Salle = 1, Nb_Terrains = 3, Date_Debut = DateTime.Today });
            Echeancier e = T.Add_Echeancier(1, 0);
            // First match number 10, start at 8h45, 40-minute matches.
            e.Premier_Match = 10; e.Heure = 8; e.Minute = 45; e.Duree_Match = 40;
            Tableau t = new Tableau { Id_Tableau = 1 };
            List<Match> m = Enumerable.Range(0, 7).Select(i => e.AjouterMatch(t, 1)).ToList();
            Assert.Equal(new[] { 10, 11, 12, 13, 14, 15, 16 }, m.Select(x => x.Numero_Match));
            // Slots every 40 minutes: three matches at 8h45, three at 9h25, then 10h05 for the
            // seventh.
            Assert.Equal(new[] { "8h45", "8h45", "8h45", "9h25", "9h25", "9h25", "10h05" }, m.Select(x => Globale.Heure2String(x.Heure_Prevue, x.Minute_Prevue)));
            Match pause = e.AjouterPause();
            // The pause takes the next number, 17. It has no draw (table 0) and is counted by
            // GetNombrePauses.
            Assert.Equal(17, pause.Numero_Match);
            Assert.Equal(0, pause.Id_Tableau);
            Assert.Equal(1, e.GetNombrePauses());
        }
    }
}
