/*
 * Builds the pairings of the next round for one tableau of the tournament held in
 * Globale.TournoisEnCours, either by hand or by a recursive backtracking search, then writes them
 * into the empty matches already planned for that round. Selecting a tableau in lvTableau
 * recomputes team points, drops pending proposals and fills equipe_restante from the finished
 * results of the current round. The buttons that change pairings edit equipe_restante and
 * matchs_Proposes, then call RafraichirJoueurs and RafraichirMatchProposes to redraw the lists
 * from them. Nothing reaches Globale.TournoisEnCours.Matchs until btnValiderTour_Click copies the
 * proposals into free slots and advances Tour_Jeu, and btnDevaliderTour_Click clears the latest
 * round and steps Tour_Jeu back. An odd team count is handled with a fictive opponent whose id is
 * the negated tableau id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Saisie
{
    public class CalculRencontre : Form
    {
        private Label_alvoto lblMatch;
        private Button btnValiderMatch;
        private Button btnDevaliderMatch;
        private Button btnValiderTour;
        private Button btnCalculAuto;
        private Button btnQuitter;
        private ListView_alvoto lvJoueurs;
        private ListView_alvoto lvAdversaires;
        private ListView_alvoto lvMatchs;
        private ListView_alvoto lvTableau;
        private Button btnDevaliderTour;

        /// <summary>
        /// Teams of the selected tableau that are not yet in any proposal; lvJoueurs is always
        /// redrawn from this list.
        /// </summary>
        private List<Equipe> equipe_restante = new List<Equipe>();
        /// <summary>
        /// Pairings waiting for validation; they live only in this form and are lost when the
        /// tableau selection changes or the form closes.
        /// </summary>
        private List<Match_Propose> matchs_Proposes = new List<Match_Propose>();

        private System.ComponentModel.IContainer components = null;

        public CalculRencontre()
        {
            InitializeComponent();

            // Init des entêtes des listViews
            lvJoueurs.Columns.Add("Joueurs", lvJoueurs.Width - 20);
            // Each column is 20 pixels narrower than its list.
            lvAdversaires.Columns.Add("Adversaires", lvAdversaires.Width - 20);
            lvMatchs.Columns.Add("Matchs", lvMatchs.Width - 20);
            lvTableau.Columns.Add("Tableaux", lvTableau.Width - 20);

            // Ajout des tournois à choisir
            foreach (Tableau sTableau in Globale.TournoisEnCours.Tableaux.OrderByDescending(s => s.Type).ThenBy(s => s.Categorie))
            {
                // on n'ajoute que les tableaux qui possèdent des matchs
                if (Globale.TournoisEnCours.Matchs.Where(s => s.Id_Tableau == sTableau.Id_Tableau).Count() == 0)
                    continue;

                // The Tableau object rides in the Tag so that GetTableau can get it back from the
                // selection.
                ListViewItem itemListView = new ListViewItem(sTableau.ToString());
                itemListView.Tag = sTableau;
                lvTableau.Items.Add(itemListView);
            }

            // The tableau handler is attached before the first tableau is selected by default.
            lvTableau.SelectedIndexChanged += new EventHandler(lvTableau_SelectedIndexChanged);
            if (lvTableau.Items.Count > 0) lvTableau.Items[0].Selected = true;


            // Gestion des events onChange des listViews
            lvJoueurs.SelectedIndexChanged += new EventHandler(lvJoueurs_SelectedIndexChanged);

            // Gestion de l'affichage et de la validation des rencontres
            btnQuitter.Click += (s, er) => this.Close();
            btnValiderMatch.Click += new EventHandler(btnValiderMatch_Click);
            btnDevaliderMatch.Click += new EventHandler(btnDevaliderMatch_Click);
            btnCalculAuto.Click += new EventHandler(btnCalculAuto_Click);
            btnValiderTour.Click += new EventHandler(btnValiderTour_Click);
            btnDevaliderTour.Click += new EventHandler(btnDevaliderTour_Click);

            // Runs however the form is closed, including through btnQuitter.
            this.Closing += CalculRencontre_Closing;

        }

        /// <summary>
        /// Calcul_Premier_Tour ends up true as soon as one tableau has played at least one round
        /// (Tour_Jeu &gt; 0), false otherwise.
        /// </summary>
        private void CalculRencontre_Closing(object sender, CancelEventArgs e)
        {
            // il faut recalculers si un tableau est commencé ou non
            Globale.TournoisEnCours.Calcul_Premier_Tour = Globale.TournoisEnCours.Tableaux.Where(t => t.Tour_Jeu > 0).Count() > 0;
        }

        /// <summary>
        /// Chargement des équipes restantes non encore affectées à des rencontres (tour 0)
        /// ou chargement des équipes en fonction du résultat du match précédent (tour > 0)
        /// </summary>
        /// <param name="tab"></param>
        private void ChargementEquipes_Restantes(Tableau tab)
        {
            // Reinit des variables du formulaire
            equipe_restante.Clear();

            // Ids of the teams that played in the current round, used as the filter for rounds
            // after the first.
            List<int> listeEquipeAjouer = new List<int>();

            // équipes issues du résultat du match précédent
            if (tab.Tour_Jeu > 0)
            {
                // Joueurs en fonction du résultat du match précédent
                IEnumerable<Match> matchsPrecedents = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Tableau == tab.Id_Tableau && s.Tour_Jeu == tab.Tour_Jeu);

                // All matches of the current round must be finished: the first unfinished one
                // returns early and leaves equipe_restante empty, so no pairing is offered until
                // every result is in.
                foreach (Match s in matchsPrecedents)
                {
                    if (s.Etat != Match.Etat_Match.Termine)
                        return;

                    listeEquipeAjouer.Add(s.Id_Equipe1);
                    // An Id_Equipe2 of 0 means no second team, so it is not added; a negative bye
                    // id is added but no real team carries it.
                    if (s.Id_Equipe2 != 0) listeEquipeAjouer.Add(s.Id_Equipe2);
                }
            }

            // pas d'équipe issu du résultat du match précédent
            if (tab.Tour_Jeu < tab.NombreTourPossible())
            {
                // In round 0 every team of the tableau is taken; later, only teams found in the
                // current round's matches. Once Tour_Jeu reaches NombreTourPossible() the list
                // stays empty.
                var equipeFiltree = Globale.TournoisEnCours.Equipes_Tournoi.Where(
                    s => s.Id_Tableau == tab.Id_Tableau && (tab.Tour_Jeu == 0 || listeEquipeAjouer.IndexOf(s.Id_Equipe) != -1));

                foreach (Equipe s in equipeFiltree)
                    equipe_restante.Add(s);
            }

        }

        /// <summary>
        /// Next-round slot with no team on either side, taken in Id_Match order. Each slot filled
        /// by btnValiderTour_Click gets a nonzero Id_Equipe1 and drops out of this filter, so
        /// repeated calls return successive slots.
        /// </summary>
        private Match RetourneMatchTourSuivantVide(Tableau tab)
        {
            var matchFiltre = Globale.TournoisEnCours.Matchs.Where(s =>
                s.Id_Tableau == tab.Id_Tableau && s.Tour_Jeu == tab.Tour_Jeu + 1 && s.Id_Equipe1 == 0 && s.Id_Equipe2 == 0);

            return matchFiltre.OrderBy(s => s.Id_Match).FirstOrDefault();
        }

        /// <summary>
        /// Same search for a slot planned as a bye: no first team yet and a negative second id.
        /// </summary>
        private Match RetourneMatchTourSuivantVide_Avec_Equipe_Fictive(Tableau tab)
        {
            var matchFiltre = Globale.TournoisEnCours.Matchs.Where(s =>
                s.Id_Tableau == tab.Id_Tableau && s.Tour_Jeu == tab.Tour_Jeu + 1 && s.Id_Equipe1 == 0 && s.Id_Equipe2 < 0);

            return matchFiltre.OrderBy(s => s.Id_Match).FirstOrDefault();
        }


        /// <summary>
        /// Writes every proposal into the planned matches of round Tour_Jeu + 1, then moves the
        /// tableau to that round.
        /// </summary>
        private void btnValiderTour_Click(object sender, EventArgs e)
        {
            // pas de validation si il reste des équipes non sélectionnées, même sans adversaire possible
            if (lvJoueurs.Items.Count > 0)
            {
                // Refused while any team is still listed in lvJoueurs, even one that has no
                // possible opponent.
                Globale.Alerte("Il reste des joueurs/équipes à valider avant de lancer les matchs");
                return;
            }


            Tableau tab = GetTableau();
            if (tab == null) return;
            // Validation du tout le tour de matchs
            foreach (Match_Propose match in matchs_Proposes)
            {
                if (match.Id_Equipe2 < 0)
                {
                    // A negative Id_Equipe2 marks a pairing against the fictive team, which needs
                    // a bye slot.
                    Match trouveMatch = RetourneMatchTourSuivantVide_Avec_Equipe_Fictive(tab); 

                    // With no bye slot left, the error is shown and the loop carries on with the
                    // next proposal.
                    if (trouveMatch == null)
                        System.Windows.Forms.MessageBox.Show("Nombre de matchs insuffisant (cas match fictif) : Veuillez contacter CallaVan", 
                            "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        trouveMatch.Id_Equipe1 = match.Id_Equipe1;
                        // The real team is given Nb_Sets_Gagnants sets won 21 to 0, numbered from
                        // 1; with 2 winning sets it gets sets 1 and 2, both 21-0.
                        for (int n = 0; n < Globale.TournoisEnCours.Nb_Sets_Gagnants; n++)
                            trouveMatch.Sets_Match.Add(new Set { Eq1_Points = 21, Eq2_Points = 0, Id_Set = (n + 1) });
                        trouveMatch.Etat = Match.Etat_Match.Termine;
                    }
                }
                else
                {
                    // A normal pairing takes the next slot with both sides empty.
                    Match trouveMatch = RetourneMatchTourSuivantVide(tab);
                    if (trouveMatch == null)
                    {
                        // The return happens before Tour_Jeu is incremented, so the tableau stays
                        // in its current round.
                        Globale.Alerte("Erreur : Pas de match de prévu suffisant pour valider ce tour");
                        return;
                    }

                    trouveMatch.Id_Equipe1 = match.Id_Equipe1;
                    trouveMatch.Id_Equipe2 = match.Id_Equipe2;
                }
            }

            // From here Tour_Jeu names the round just filled, whose results
            // ChargementEquipes_Restantes waits for.
            tab.Tour_Jeu++;
            tab.Etat = Tableau.Etat_Tableau.Commence;

            // Both lists are emptied because the new round's matches must be played before the
            // next pairing.
            equipe_restante.Clear();
            matchs_Proposes.Clear();
            RafraichirJoueurs();
            RafraichirMatchProposes();

            // Only saved when automatic saving is on.
            if (Globale.TournoisEnCours.Enreg_Auto) 
                Data_Tournoi.Sauvegarde(false);
        }

        /// <summary>
        /// Undoes the latest round: its matches lose their teams and results, and the tableau goes
        /// back one round.
        /// </summary>
        private void btnDevaliderTour_Click(object sender, EventArgs e)
        {
            Tableau tab = GetTableau();
            if (tab == null) return;

            // Round 0 has no earlier round to return to.
            if (tab.Tour_Jeu == 0) {
                Globale.Alerte("Impossible de dévalider le premier tour de jeu");
                return;
            }

            // Only matches not in the NonCalcule state are reset and counted. OrderBy buffers the
            // matches before the loop, so SetEtatMatch changing Etat inside the loop does not
            // change which matches are visited.
            var match_du_tour = Globale.TournoisEnCours.Matchs.Where(
                m => m.Id_Tableau == tab.Id_Tableau && m.Tour_Jeu == tab.Tour_Jeu && m.Etat != Match.Etat_Match.NonCalcule).
                OrderBy(m => m.Id_Match);

            string message = "ATTENTION : En dévalidant ce tour de jeu, vous réinitialiserez " +
                match_du_tour.Count().ToString() + " Matchs qui devront être rejoué";

            // Nothing is changed unless the user answers Yes.
            if (Globale.OuiNon("Confirmation", message) != System.Windows.Forms.DialogResult.Yes)
                return;

            foreach (Match match in match_du_tour)
            {
                match.Id_Equipe1 = 0;
                // A negative Id_Equipe2 is kept, so a bye slot still matches
                // RetourneMatchTourSuivantVide_Avec_Equipe_Fictive when the round is validated
                // again.
                if (match.Id_Equipe2 > 0)
                    match.Id_Equipe2 = 0;
                match.Sets_Match.Clear();
                match.SetEtatMatch();
            }

            // Points are recomputed after the step back, then the remaining teams are reloaded
            // from the results of the round now current.
            tab.Tour_Jeu--;
            tab.RecalculPointsEquipesTableau();

            matchs_Proposes.Clear();
            ChargementEquipes_Restantes(tab);
            RafraichirJoueurs();
            RafraichirMatchProposes();

            if (Globale.TournoisEnCours.Enreg_Auto)
                Data_Tournoi.Sauvegarde(false);
        }


        /// <summary>
        /// Returns the first team of the sorted list that equipe1 has not met and that is not
        /// forbidden at this search level, or null when none is left.
        /// </summary>
        private Equipe TrouveEquipeAdverse(Equipe equipeEnRecherche,
            List<Equipe> equipesRestantesTries, List<Equipe> equipesDejaRencontrees,
            List<Equipe> equipesInterdites)
        {
            foreach (Equipe s in equipesRestantesTries)
            {
                if (equipesDejaRencontrees.Contains(s))
                    continue;
                if (equipesInterdites.Contains(s))
                    continue;

                return s;
            }
            return null;
        }

        /// <summary>
        /// Insertion sort through InsertEquipeTri; it builds a new list and leaves the argument
        /// unchanged.
        /// </summary>
        private List<Equipe> TriListe(List<Equipe> listEquipe)
        {
            List<Equipe> new_listEquipe = new List<Equipe>();
            for (int n = 0; n < listEquipe.Count; n++)
                new_listEquipe = InsertEquipeTri(listEquipe[n], new_listEquipe);

            return new_listEquipe;
        }

        /// <summary>
        /// Backtracking search: the best team is paired with the best team it can still face and
        /// the rest is solved recursively; if the rest fails, that opponent is forbidden and the
        /// next is tried. bOK tells the caller whether the returned matches cover the whole list.
        /// Example with A &gt; B &gt; C &gt; D where B has met D: A-B is tried first, [C, D] gives
        /// C-D, so the result is A-B, C-D; if C had met D instead, A-B fails, A-C is tried and [B,
        /// D] gives B-D.
        /// </summary>
        private List<Match> DetermineNouvelleRencontre(List<Equipe> equipesTries, 
            ref bool bOK, ref Equipe equipeAInterdire)
        {
            bOK = false;
            equipeAInterdire = null;

            List<Match> matchs = new List<Match>();

            // cas de condition d'arrêt
            if (equipesTries.Count < 2)
            {
                // Zero or one team left counts as success with no match; btnCalculAuto_Click adds
                // the fictive team so that the count is even.
                bOK = true;
                return matchs;
            }



            // equipesTries is expected sorted best first, so equipe1 is the strongest team still
            // unpaired.
            Equipe equipe1 = equipesTries[0];
            Equipe equipe2 = new Equipe();

            // Equipes déjà rencontrées
            List<Equipe> equipesDejaRencontrees = new List<Equipe>();
            // Opponents are searched in all matches of the tournament, in any tableau and any
            // round.
            IEnumerable<Match> matchsPrecedents = Globale.TournoisEnCours.Matchs.Where(s => s.Id_Equipe1 == equipe1.Id_Equipe || s.Id_Equipe2 == equipe1.Id_Equipe);
            foreach (Match match in matchsPrecedents)
            {
                if (match.Id_Equipe1 == equipe1.Id_Equipe)
                    equipesDejaRencontrees.Add(Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe2));
                else if (match.Id_Equipe2 == equipe1.Id_Equipe)
                    equipesDejaRencontrees.Add(Globale.TournoisEnCours.Recherche_Equipe(match.Id_Equipe1));
            }


            // interdits colles callés sur l'ajout d'un nouveau match
            List<Equipe> equipeInterdites = new List<Equipe>();

            // sous boucle qui arrête lorsqu'une solution est trouvée
            while (bOK == false)
            {
                // TriListe returns a new list, so this level edits its own copy and the caller's
                // list is never changed by the recursive call.
                equipesTries = TriListe(equipesTries);

                equipesTries.Remove(equipe1);
                equipe2 = TrouveEquipeAdverse(equipe1, equipesTries, equipesDejaRencontrees, equipeInterdites);
                // No opponent left: this level fails with an empty list and the caller forbids its
                // own choice and tries another.
                if (equipe2 == null)
                {
                    bOK = false;
                    equipesTries.Add(equipe1);
                    return matchs;
                }

                // on s'assure que l'équipe adverse trouvée n'est pas d'abord mise dans
                // la liste de ceux qu'on va réessayer
                if (equipesTries.IndexOf(equipe2) != -1)
                    equipesTries.Remove(equipe2);

                // The remaining teams, without equipe1 and equipe2, are solved by the same method.
                List<Match> matchsObtenus = DetermineNouvelleRencontre(equipesTries, ref bOK, ref equipeAInterdire);
                if (bOK)
                {
                    var mch = new Match();
                    mch.Id_Equipe1 = equipe1.Id_Equipe;
                    mch.Id_Equipe2 = equipe2.Id_Equipe;
                    matchs.Add(mch);
                    foreach (Match s in matchsObtenus) matchs.Add(s);
                    return matchs;
                }
                else
                {
                    // The failed opponent goes back into the pool but is forbidden at this level,
                    // so the next turn of the loop tries the next candidate.
                    equipeInterdites.Add(equipe2);
                    equipesTries.Add(equipe2);
                }
            }
            // ne peut jamais arrive mais c'est pour cool pour le compilateur
            return matchs;
        }

        /// <summary>
        /// Returns a new list with the team placed before the first team it strictly beats,
        /// comparing Average_Match, then Average_Set, then Average_Point, highest first. A team
        /// equal on all three goes after the existing one; one that beats no team goes last.
        /// Example: [A with 3, B with 1] and C with 2 on Average_Match gives [A, C, B].
        /// </summary>
        private List<Equipe> InsertEquipeTri(Equipe equipe, List<Equipe> listEquipe)
        {
            List<Equipe> newliste = new List<Equipe>();

            bool bInsere = false;
            for (int n = 0; n < listEquipe.Count; n++)
            {
                Equipe s = listEquipe[n];
                if (!bInsere)
                {
                    if (equipe.Average_Match > s.Average_Match
                        || (equipe.Average_Match == s.Average_Match && equipe.Average_Set > s.Average_Set)
                        || (equipe.Average_Match == s.Average_Match && equipe.Average_Set == s.Average_Set &&
                            equipe.Average_Point > s.Average_Point))
                    {
                        newliste.Add(equipe);
                        bInsere = true;
                    }
                    newliste.Add(s);
                }
                else
                    newliste.Add(s);
            }

            if (!bInsere)
                newliste.Add(equipe);

            return newliste;
        }

        #region Évoluer : Calcul automatique des rencontres du premier tour

        // non trivial : Rappel des règles : pas rencontrer l'équipe précedente
        // il faut trouver une solution gagnante pour valider le premier tour
        // réalisé à l'aide d'une fonction recurive cherchant la solution
 
        private bool EquipeDansMatchsProposes(List<Match_Propose> matchs_Proposes, Equipe equipe)
        {
            // True when the team is on either side of a proposal.
            return matchs_Proposes.Where(mp => mp.Id_Equipe1 == equipe.Id_Equipe || mp.Id_Equipe2 == equipe.Id_Equipe).Count() > 0;
        }

        /// <summary>
        /// Replaces all pending proposals with a complete pairing computed by
        /// DetermineNouvelleRencontre for the teams still in lvJoueurs.
        /// </summary>
        private void btnCalculAuto_Click(object sender, EventArgs e)
        {
            Tableau tab = GetTableau();
            if (tab == null) return;

            // Trie des équipes
            var equipeTriee = new List<Equipe>();
            // The teams are read from the lvJoueurs items, which RafraichirJoueurs fills from
            // equipe_restante.
            for (int n = 0; n < lvJoueurs.Items.Count; n++)
                equipeTriee = InsertEquipeTri((Equipe)lvJoueurs.Items[n].Tag, equipeTriee);


            // gestion du cas équipe impaire
            var equipeFictive = new Equipe { Id_Equipe = -tab.Id_Tableau };
            // For an odd count, the fictive team, whose id is the negated tableau id, joins the
            // pool and whoever it is paired with gets the bye.
            if ((equipeTriee.Count % 2) == 1)
            {
                Globale.TournoisEnCours.Equipes_Tournoi.Add(equipeFictive); // obliger car algo recherche sur liste équipe complète
                equipeTriee.Add(equipeFictive);
             }

            try {

                bool bOK = false;
                Equipe equipeAInterdire = null;
                // The top-level list is sorted once again at the start of the search, so the
                // fictive team appended last is placed by its averages like any other team.
                List<Match> FirstScenario = DetermineNouvelleRencontre(equipeTriee, ref bOK, ref equipeAInterdire);

                // An empty result means no pairing covers all teams; zero or one team in lvJoueurs
                // also ends here.
                if (FirstScenario.Count == 0)
                {
                    Globale.Alerte("Pas de rencontre globale possible");
                    return;
                }

                // Manual proposals made before are dropped with the old list.
                equipe_restante = new List<Equipe>();
                matchs_Proposes = new List<Match_Propose>();
                foreach (Match mch in FirstScenario)
                    matchs_Proposes.Add(new Match_Propose(mch.Id_Equipe1, mch.Id_Equipe2));
            }
            finally  {
                // The finally block takes the fictive team out of Equipes_Tournoi on every path,
                // including the early return.
                Globale.TournoisEnCours.Equipes_Tournoi.Remove(equipeFictive);  // obliger car algo recherche sur liste équipe complète
            }


            // Constitution de la liste équipes non confirmées
            var listeEquipe = Globale.TournoisEnCours.Equipes_Tournoi.Where(
                s => s.Id_Tableau == tab.Id_Tableau && !EquipeDansMatchsProposes(matchs_Proposes, s));

            // Rebuilt from every team of the tableau absent from the new proposals, so teams from
            // discarded manual proposals appear again as unpaired.
            foreach (Equipe s in listeEquipe)
                equipe_restante.Add(s);

            // Proposition match :
            RafraichirJoueurs();
            RafraichirMatchProposes();
        }
        #endregion 


        /// <summary>
        /// Takes the selected proposal back, returning its teams to equipe_restante; a negative
        /// second id is the fictive team and is not returned.
        /// </summary>
        private void btnDevaliderMatch_Click(object sender, EventArgs e)
        {
            if (lvMatchs.SelectedIndices.Count == 0) return;

            Tableau tab = GetTableau();
            if (tab == null) return;

            Match_Propose matchSelect = (Match_Propose)lvMatchs.SelectedItems[0].Tag;
            equipe_restante.Add(Globale.TournoisEnCours.Recherche_Equipe(matchSelect.Id_Equipe1));
            if (matchSelect.Id_Equipe2 > 0) equipe_restante.Add(Globale.TournoisEnCours.Recherche_Equipe(matchSelect.Id_Equipe2));

            matchs_Proposes.Remove(matchSelect);

            RafraichirJoueurs();
            RafraichirMatchProposes();
        }

        /// <summary>
        /// Turns the teams selected in lvJoueurs and lvAdversaires into a proposal.
        /// </summary>
        private void btnValiderMatch_Click(object sender, EventArgs e)
        {
            Tableau tab = GetTableau();
            if (tab == null) return;

            if (lvJoueurs.SelectedIndices.Count == 0 || lvAdversaires.SelectedIndices.Count == 0) return;

            Equipe equipe = (Equipe)lvJoueurs.SelectedItems[0].Tag;

            // Defaults to the fictive opponent; the "Equipe fictive" item has no Tag, so only a
            // real team in the Tag replaces this id.
            int equipeadverse = -tab.Id_Tableau;
            Equipe equipeadversaire = null;
            if (lvAdversaires.SelectedItems[0].Tag != null && lvAdversaires.SelectedItems[0].Tag is Equipe)
            {
                equipeadversaire = (Equipe)lvAdversaires.SelectedItems[0].Tag;
                equipeadverse = equipeadversaire.Id_Equipe;
            }

            matchs_Proposes.Add(new Match_Propose(equipe.Id_Equipe, equipeadverse));

            equipe_restante.Remove(equipe);
            // The fictive opponent is not in equipe_restante, so only a real opponent is removed.
            if (equipeadverse > 0) equipe_restante.Remove(equipeadversaire);

            RafraichirJoueurs();
            RafraichirMatchProposes();

            if (Globale.TournoisEnCours.Enreg_Auto) 
                Data_Tournoi.Sauvegarde(false);
        }

        /// <summary>
        /// True when any match of the tournament holds these two teams, in either order.
        /// </summary>
        private bool DejaRencontre(Equipe equipe1, Equipe equipe2)
        {
            IEnumerable<Match> matchsTrouves = Globale.TournoisEnCours.Matchs.Where(s =>
                (s.Id_Equipe1 == equipe1.Id_Equipe && s.Id_Equipe2 == equipe2.Id_Equipe) ||
                    (s.Id_Equipe2 == equipe1.Id_Equipe && s.Id_Equipe1 == equipe2.Id_Equipe));

            return matchsTrouves.Count() > 0;
        }

        /// <summary>
        /// Lists the possible opponents of the selected team, best first: the other remaining teams
        /// it has never met.
        /// </summary>
        private void lvJoueurs_SelectedIndexChanged(object sender, EventArgs e)
        {
            Tableau tab = GetTableau();
            if (tab == null) return;

            if (lvJoueurs.SelectedIndices.Count == 0) return;
            Equipe equipe = (Equipe)lvJoueurs.SelectedItems[0].Tag;

            lvAdversaires.Items.Clear();
            var equipeSelect = equipe_restante.Where(s => s.Id_Equipe != equipe.Id_Equipe && !DejaRencontre(equipe, s)).OrderByDescending(s => s.Average_Match).ThenByDescending(s => s.Average_Set).ThenByDescending(s => s.Average_Point);
            foreach (Equipe s in equipeSelect)
            {
                var itemListView = new ListViewItem(s.ToStringAvecCPP());
                itemListView.Tag = s;
                lvAdversaires.Items.Add(itemListView);
            }

            // With an odd number of remaining teams, the fictive opponent is offered unless a
            // proposal already uses it, so at most one bye is proposed per round.
            if (equipe_restante.Count() % 2 == 1)
            {
                var mat = matchs_Proposes.Where(m => m.Id_Equipe2 == -tab.Id_Tableau);
                if (mat.Count() == 0)
                    lvAdversaires.Items.Add(new ListViewItem("Equipe fictive"));
            }

            if (lvAdversaires.Items.Count > 0) lvAdversaires.Items[0].Selected = true;
        }

        /// <summary>
        /// Redraws lvMatchs from matchs_Proposes, keeping each proposal in its item's Tag for
        /// btnDevaliderMatch_Click.
        /// </summary>
        private void RafraichirMatchProposes()
        {
            Tableau tab = GetTableau();
            if (tab == null) return;

            lvMatchs.Items.Clear();
            foreach (Match_Propose s in matchs_Proposes)
            {
                ListViewItem itemListView = new ListViewItem(s.ToString());
                itemListView.Tag = s;
                lvMatchs.Items.Add(itemListView);
            }
            if (lvMatchs.Items.Count > 0) lvMatchs.Items[0].Selected = true;
        }

        /// <summary>
        /// Redraws lvJoueurs from equipe_restante, best first by Average_Match, Average_Set and
        /// Average_Point; lvAdversaires is emptied and refilled by selection of a team.
        /// </summary>
        private void RafraichirJoueurs()
        {
            Tableau tab = GetTableau();
            if (tab == null) return;

            // Je suis obligé de clear ici, sinon les équipes avec CPP ne son plus
            // actualisées correctement
            lvJoueurs.Items.Clear();
            lvAdversaires.Items.Clear();

            var equipeNonAffect = equipe_restante.OrderByDescending(s => s.Average_Match).ThenByDescending(s => s.Average_Set).ThenByDescending(s => s.Average_Point);

            // Équipes
            foreach (Equipe s in equipeNonAffect)
            {
                ListViewItem itemListView = new ListViewItem(s.ToStringAvecCPP());
                itemListView.Tag = s;
                lvJoueurs.Items.Add(itemListView);
            }
            if (lvJoueurs.Items.Count > 0) lvJoueurs.Items[0].Selected = true;
            if (lvAdversaires.Items.Count > 0) lvAdversaires.Items[0].Selected = true;
        }

        /// <summary>
        /// Returns the selected tableau, or null when nothing is selected or the Tag is not a
        /// Tableau; every handler stops on null.
        /// </summary>
        private Tableau GetTableau()
        {
            if (lvTableau.SelectedItems.Count == 0 || lvTableau.SelectedItems[0].Tag == null
                || !(lvTableau.SelectedItems[0].Tag is Tableau))
                return null;

            return (Tableau) lvTableau.SelectedItems[0].Tag;
        }

        /// <summary>
        /// Changing tableau drops the pending proposals and rebuilds the remaining teams for the
        /// new tableau.
        /// </summary>
        private void lvTableau_SelectedIndexChanged(object sender, EventArgs e)
        {
            Tableau tab = GetTableau();
            if (tab == null) return;

            // Points are recomputed first, before the lists ordered by the averages are rebuilt.
            tab.RecalculPointsEquipesTableau();
            matchs_Proposes.Clear();
            ChargementEquipes_Restantes(tab);
            RafraichirJoueurs();
            RafraichirMatchProposes();
        }



        /// <summary>
        /// Disposes the designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        
        /// <summary>
        /// Designer layout: creates the controls, sets their position, size and text, and adds them
        /// to the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnValiderMatch = new System.Windows.Forms.Button();
            this.btnDevaliderMatch = new System.Windows.Forms.Button();
            this.btnValiderTour = new System.Windows.Forms.Button();
            this.btnCalculAuto = new System.Windows.Forms.Button();
            this.btnQuitter = new System.Windows.Forms.Button();
            this.lblMatch = new RondeSuisse.Label_alvoto();
            this.lvJoueurs = new RondeSuisse.ListView_alvoto();
            this.lvAdversaires = new RondeSuisse.ListView_alvoto();
            this.lvMatchs = new RondeSuisse.ListView_alvoto();
            this.lvTableau = new RondeSuisse.ListView_alvoto();
            this.btnDevaliderTour = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnValiderMatch
            // 
            this.btnValiderMatch.Location = new System.Drawing.Point(406, 178);
            this.btnValiderMatch.Name = "btnValiderMatch";
            this.btnValiderMatch.Size = new System.Drawing.Size(185, 24);
            this.btnValiderMatch.TabIndex = 17;
            this.btnValiderMatch.Text = "Proposer ce match";
            this.btnValiderMatch.UseVisualStyleBackColor = true;
            // 
            // btnDevaliderMatch
            // 
            this.btnDevaliderMatch.Location = new System.Drawing.Point(687, 178);
            this.btnDevaliderMatch.Name = "btnDevaliderMatch";
            this.btnDevaliderMatch.Size = new System.Drawing.Size(185, 24);
            this.btnDevaliderMatch.TabIndex = 18;
            this.btnDevaliderMatch.Text = "Dévalider ce match";
            this.btnDevaliderMatch.UseVisualStyleBackColor = true;
            // 
            // btnValiderTour
            // 
            this.btnValiderTour.Location = new System.Drawing.Point(246, 404);
            this.btnValiderTour.Name = "btnValiderTour";
            this.btnValiderTour.Size = new System.Drawing.Size(198, 24);
            this.btnValiderTour.TabIndex = 20;
            this.btnValiderTour.Text = "Valider ce tour de jeu";
            this.btnValiderTour.UseVisualStyleBackColor = true;
            // 
            // btnCalculAuto
            // 
            this.btnCalculAuto.Location = new System.Drawing.Point(246, 374);
            this.btnCalculAuto.Name = "btnCalculAuto";
            this.btnCalculAuto.Size = new System.Drawing.Size(626, 24);
            this.btnCalculAuto.TabIndex = 19;
            this.btnCalculAuto.Text = "Calcul Automatique des matchs";
            this.btnCalculAuto.UseVisualStyleBackColor = true;
            // 
            // btnQuitter
            // 
            this.btnQuitter.Location = new System.Drawing.Point(671, 404);
            this.btnQuitter.Name = "btnQuitter";
            this.btnQuitter.Size = new System.Drawing.Size(201, 22);
            this.btnQuitter.TabIndex = 21;
            this.btnQuitter.Text = "Quitter sans valider";
            this.btnQuitter.UseVisualStyleBackColor = true;
            // 
            // lblMatch
            // 
            this.lblMatch.Location = new System.Drawing.Point(243, 179);
            this.lblMatch.Name = "lblMatch";
            this.lblMatch.Size = new System.Drawing.Size(73, 23);
            this.lblMatch.TabIndex = 15;
            this.lblMatch.Text = "Match(s)";
            this.lblMatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvJoueurs
            // 
            this.lvJoueurs.AllowColumnReorder = true;
            this.lvJoueurs.FullRowSelect = true;
            this.lvJoueurs.HideSelection = false;
            this.lvJoueurs.Location = new System.Drawing.Point(243, 8);
            this.lvJoueurs.MultiSelect = false;
            this.lvJoueurs.Name = "lvJoueurs";
            this.lvJoueurs.Size = new System.Drawing.Size(308, 168);
            this.lvJoueurs.TabIndex = 22;
            this.lvJoueurs.UseCompatibleStateImageBehavior = false;
            this.lvJoueurs.View = System.Windows.Forms.View.Details;
            // 
            // lvAdversaires
            // 
            this.lvAdversaires.AllowColumnReorder = true;
            this.lvAdversaires.FullRowSelect = true;
            this.lvAdversaires.HideSelection = false;
            this.lvAdversaires.Location = new System.Drawing.Point(564, 12);
            this.lvAdversaires.MultiSelect = false;
            this.lvAdversaires.Name = "lvAdversaires";
            this.lvAdversaires.Size = new System.Drawing.Size(308, 164);
            this.lvAdversaires.TabIndex = 23;
            this.lvAdversaires.UseCompatibleStateImageBehavior = false;
            this.lvAdversaires.View = System.Windows.Forms.View.Details;
            // 
            // lvMatchs
            // 
            this.lvMatchs.AllowColumnReorder = true;
            this.lvMatchs.FullRowSelect = true;
            this.lvMatchs.HideSelection = false;
            this.lvMatchs.Location = new System.Drawing.Point(246, 208);
            this.lvMatchs.MultiSelect = false;
            this.lvMatchs.Name = "lvMatchs";
            this.lvMatchs.Size = new System.Drawing.Size(626, 165);
            this.lvMatchs.TabIndex = 24;
            this.lvMatchs.UseCompatibleStateImageBehavior = false;
            this.lvMatchs.View = System.Windows.Forms.View.Details;
            // 
            // lvTableau
            // 
            this.lvTableau.AllowColumnReorder = true;
            this.lvTableau.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvTableau.FullRowSelect = true;
            this.lvTableau.HideSelection = false;
            this.lvTableau.Location = new System.Drawing.Point(0, 0);
            this.lvTableau.MultiSelect = false;
            this.lvTableau.Name = "lvTableau";
            this.lvTableau.Size = new System.Drawing.Size(237, 434);
            this.lvTableau.TabIndex = 25;
            this.lvTableau.UseCompatibleStateImageBehavior = false;
            this.lvTableau.View = System.Windows.Forms.View.Details;
            // 
            // btnDevaliderTour
            // 
            this.btnDevaliderTour.Location = new System.Drawing.Point(467, 403);
            this.btnDevaliderTour.Name = "btnDevalider";
            this.btnDevaliderTour.Size = new System.Drawing.Size(163, 24);
            this.btnDevaliderTour.TabIndex = 26;
            this.btnDevaliderTour.Text = "Dévalider le tour précédent";
            this.btnDevaliderTour.UseVisualStyleBackColor = true;
            // 
            // CalculRencontre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 434);
            this.Controls.Add(this.btnDevaliderTour);
            this.Controls.Add(this.lvTableau);
            this.Controls.Add(this.lvMatchs);
            this.Controls.Add(this.lvAdversaires);
            this.Controls.Add(this.lvJoueurs);
            this.Controls.Add(this.btnQuitter);
            this.Controls.Add(this.btnValiderTour);
            this.Controls.Add(this.btnCalculAuto);
            this.Controls.Add(this.btnDevaliderMatch);
            this.Controls.Add(this.btnValiderMatch);
            this.Controls.Add(this.lblMatch);
            this.Name = "CalculRencontre";
            this.Text = "Calcul des Rencontres";
            this.ResumeLayout(false);

        }
        

        #endregion
    }
}
