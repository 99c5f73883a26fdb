/*
 * Places a tournament's matches and pauses into schedules (Echeancier), one per room and day. Load
 * lists every room/day pair and creates any missing schedule. Selecting a pair makes it
 * echeancierEnCours, fills the right list with its matches ordered by Numero_Match, and fills the
 * lower list with tables that still have matches to place. The transfer buttons add one match or a
 * whole round of the selected table, or remove a round and every later round. Monter/Descendre
 * move a row, and editing the four boxes renumbers and retimes every row from the first number,
 * start time and match duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Saisie
{
    public partial class RepartitionMatchs : Form
    {
        /// <summary>
        /// Schedule currently displayed. Only JoursEtSallesSelection sets it, so it stays null
        /// until a room/day row tagged with an Echeancier is selected. The handlers that add,
        /// remove or renumber rows return early while it is null.
        /// </summary>
        private Echeancier echeancierEnCours = null;

        public RepartitionMatchs()
        {
            InitializeComponent();

            lvEcheancier.Columns.Add("Num.", 100);
            // The middle column takes whatever the outer 100-pixel columns leave minus 20 pixels.
            // With the designer width of 445, it is 225 pixels wide.
            lvEcheancier.Columns.Add("Tableau (N° Tour/Nb Tour)", lvEcheancier.Width - 220);
            lvEcheancier.Columns.Add("Heure", 100);

            lvJoursEtSalles.Columns.Add("Salle", 200);
            lvJoursEtSalles.Columns.Add("Jour", 200);

            lvMatchRepartir.Columns.Add("Tableaux", 90);
            lvMatchRepartir.Columns.Add("Matchs Tour", 90);
            lvMatchRepartir.Columns.Add("Matchs Total", 90);
            lvMatchRepartir.Columns.Add("Tours", 90);

            // The room/day list's SelectedIndexChanged is hooked only at the end of the Load
            // handler, after the first row has been selected and loaded explicitly.
            Load += RepartitionMatchs_Load;
            Closing += RepartitionMatchs_Closing;
            btnFermer.Click += (e, i) => Close();
            btnPause.Click += btnPause_Click;
            btnEcheance2RepartirTour.Click += btnEcheance2Repartir_Click;
            btnRepartirTour2Echeance.Click += btnRepartirTour2Echeance_Click;
            btnRepartirMatch2Echeance.Click += btnRepartirMatch2Echeance_Click;
            btnMonter.Click += btnMonter_Click;
            btnDescendre.Click += btnDescendre_Click;

            // Leaving any of the four numeric boxes renumbers every schedule row and recomputes
            // its time.
            tbNumPremierMatch.Validating += (e, i) => ValidationRapideEcheancier();
            tbDureeMatch.Validating += (e, i) => ValidationRapideEcheancier();
            tbHeure.Validating += (e, i) => ValidationRapideEcheancier();
            tbMinute.Validating += (e, i) => ValidationRapideEcheancier();

            // Changing the selection in either list recomputes which transfer and move buttons are
            // enabled.
            lvMatchRepartir.SelectedIndexChanged += (e, i) => MajBoutons();
            lvEcheancier.SelectedIndexChanged += (e, i) => MajBoutons();
            lvEcheancier.KeyDown += lvEcheancier_KeyDown;

            // These two calls run on the global tournament before any schedule is shown. The
            // Closing handler calls Creation_Matchs_Fictifs_NonCalcule before the form goes away.
            Globale.TournoisEnCours.Suppression_Matchs_Fictifs_NonCalcule();
            Globale.TournoisEnCours.Reinitialise_Tableaux();

        }

        /// <summary>
        /// Swaps number and planned time with the next row, then reloads so that the list order,
        /// which follows Numero_Match, shows the match one row lower. MajBoutons disables this
        /// button when the last row is selected.
        /// </summary>
        private void btnDescendre_Click(object sender, EventArgs e)
        {
            if ((lvEcheancier.SelectedIndices == null) || (lvEcheancier.SelectedIndices.Count == 0)) return;
            int numLigne = lvEcheancier.SelectedIndices[0];
            Match matchSelect = (Match)lvEcheancier.Items[numLigne].Tag;
            Match matchCodeDescend = (Match)lvEcheancier.Items[numLigne + 1].Tag;
            // Keeps rounds of one table in order. If the selected row is table 3 round 2 and the
            // next row is table 3 round 3, nothing moves. Rows with Id_Tableau 0 are never
            // blocked.
            if ((matchSelect.Id_Tableau != 0) && (matchSelect.Id_Tableau == matchCodeDescend.Id_Tableau)
                    && (matchSelect.Tour_Jeu < matchCodeDescend.Tour_Jeu)) return;

            int numero = matchSelect.Numero_Match;
            int heure = matchSelect.Heure_Prevue;
            int minute = matchSelect.Minute_Prevue;
            matchSelect.Numero_Match = matchCodeDescend.Numero_Match;
            matchSelect.Heure_Prevue = matchCodeDescend.Heure_Prevue;
            matchSelect.Minute_Prevue = matchCodeDescend.Minute_Prevue;
            matchCodeDescend.Numero_Match = numero;
            matchCodeDescend.Heure_Prevue = heure;
            matchCodeDescend.Minute_Prevue = minute;
            // The reload ends with ValidationRapideEcheancier, which renumbers rows sequentially
            // and recomputes times from the boxes. Only the new order survives, not the swapped
            // time values.
            JoursEtSallesSelection();
            // After the rebuild, the moved match sits one row lower. Selecting it there lets
            // repeated clicks keep moving the same match.
            lvEcheancier.Items[numLigne + 1].Selected = true;
        }

        /// <summary>
        /// Mirror of the Descendre handler, moving the selected match one row up. MajBoutons
        /// disables it when row 0 is selected.
        /// </summary>
        private void btnMonter_Click(object sender, EventArgs e)
        {
            if ((lvEcheancier.SelectedIndices == null) || (lvEcheancier.SelectedIndices.Count == 0)) return;
            int numLigne = lvEcheancier.SelectedIndices[0];
            Match matchSelect = (Match)lvEcheancier.Items[numLigne].Tag;
            Match matchCodeMonte = (Match)lvEcheancier.Items[numLigne - 1].Tag;
            // Refuses to place a later round above an earlier round of the same nonzero table. For
            // example, round 3 cannot move above round 2.
            if ((matchSelect.Id_Tableau != 0) && (matchSelect.Id_Tableau == matchCodeMonte.Id_Tableau)
                    && (matchSelect.Tour_Jeu > matchCodeMonte.Tour_Jeu)) return;

            int numero = matchSelect.Numero_Match;
            int heure = matchSelect.Heure_Prevue;
            int minute = matchSelect.Minute_Prevue;
            matchSelect.Numero_Match = matchCodeMonte.Numero_Match;
            matchSelect.Heure_Prevue = matchCodeMonte.Heure_Prevue;
            matchSelect.Minute_Prevue = matchCodeMonte.Minute_Prevue;
            matchCodeMonte.Numero_Match = numero;
            matchCodeMonte.Heure_Prevue = heure;
            matchCodeMonte.Minute_Prevue = minute;
            JoursEtSallesSelection();
            lvEcheancier.Items[numLigne - 1].Selected = true;
        }

        /// <summary>
        /// Appends one row built from the match: its number, then either "Pause" when no table is
        /// given or the table text with "round/possible rounds" such as "2/5", then its time. The
        /// Match is kept in Tag so the other handlers can read it back.
        /// </summary>
        private void AjouterMatch_Echeancier(Match sMatch, Tableau tableau)
        {
            ListViewItem lvi;
            if (tableau == null)
            {
                lvi = new ListViewItem(new string[] { sMatch.Numero_Match.ToString(),
                                                      "Pause",
                                                      Heure2String(sMatch.Heure_Prevue, sMatch.Minute_Prevue)
                                                    });
            }
            else
            {
                lvi = new ListViewItem(new string[] { sMatch.Numero_Match.ToString(),
                                                      tableau.ToString() + " " + sMatch.Tour_Jeu.ToString() + "/" + tableau.NombreTourPossible().ToString(),
                                                      Heure2String(sMatch.Heure_Prevue, sMatch.Minute_Prevue)
                                                    });
            }
            lvi.Tag = sMatch;
            lvEcheancier.Items.Add(lvi);
        }

        /// <summary>
        /// Pads only the minutes to two digits: (9, 5) gives "9h05" and (14, 30) gives "14h30".
        /// </summary>
        private string Heure2String(int iHeure, int iMinute)
        {
            return iHeure.ToString() + "h" + iMinute.ToString().PadLeft(2, '0');
        }

        private void MajNbMatchEcheancier()
        {
            // The total returned here includes pauses, so the pause count is subtracted. For
            // example, 12 entries with 2 pauses display "10 match(s) prévu(s) + 2 pause(s)".
            int nbMatchPause = echeancierEnCours.GetNombreMatchs();
            int nbPause = echeancierEnCours.GetNombrePauses();
            lblNombreMatchsEcheancier.Text = (nbMatchPause - nbPause).ToString() + " match(s) prévu(s) + "  + nbPause + " pause(s)";
        }

        /// <summary>
        /// Refreshes the three count columns of a table row from its TableauARepartir after a
        /// placement. It then re-evaluates the buttons, because the table's state may have changed.
        /// </summary>
        private void MiseAJourTableauARepartir(ListViewItem lvi)
        {
            TableauARepartir ta = (TableauARepartir)lvi.Tag;
            lvi.SubItems[1].Text = ta.GetMatchsTourActuel();
            lvi.SubItems[2].Text = ta.GetMatchsTotal();
            lvi.SubItems[3].Text = ta.GetTours();
            MajBoutons();
        }

        /// <summary>
        /// Recomputes enable states from both selections.
        /// </summary>
        private void MajBoutons()
        {
            bool tableauSelectionAvecElement = lvMatchRepartir.SelectedItems.Count > 0;
            bool matchSelectionAvecElement = lvEcheancier.SelectedItems.Count > 0;

            TableauARepartir sTableau = null;
            if ((tableauSelectionAvecElement) && (lvMatchRepartir.SelectedItems[0] != null) && (lvMatchRepartir.SelectedItems[0].Tag is TableauARepartir))
                sTableau = (lvMatchRepartir.SelectedItems[0].Tag as TableauARepartir);
            if (sTableau == null)
            {
                btnRepartirMatch2Echeance.Enabled = false;
                btnRepartirTour2Echeance.Enabled = false;
            }
            else
            {
                // One match can be added while the table still has unplaced matches. A whole round
                // additionally requires isTour_Commencer to return false.
                btnRepartirMatch2Echeance.Enabled = tableauSelectionAvecElement && !sTableau.isMatchs_Tous_Positionne();
                btnRepartirTour2Echeance.Enabled = tableauSelectionAvecElement && !sTableau.isMatchs_Tous_Positionne() && !sTableau.isTour_Commencer();
            }
            btnEcheance2RepartirTour.Enabled = matchSelectionAvecElement;
            // SelectedIndices[0] is read only when a row is selected, thanks to the &&
            // short-circuit. This prevents the out-of-range index that an empty selection would
            // cause.
            btnMonter.Enabled = matchSelectionAvecElement && !(lvEcheancier.SelectedIndices[0] == 0);
            btnDescendre.Enabled = matchSelectionAvecElement && !(lvEcheancier.SelectedIndices[0] == (lvEcheancier.Items.Count - 1));
        }

        /// <summary>
        /// Renumbers the rows in list order, starting at the first-match box, and derives each time
        /// from the start time, the duration and the room's number of courts. It then stores the
        /// four box values back into the schedule.
        /// </summary>
        private void ValidationRapideEcheancier()
        {
            if (echeancierEnCours == null) return;
            RondeSuisse.Salle sSalle = Globale.TournoisEnCours.Recherche_Salle(echeancierEnCours.Id_Salle);
            if (sSalle == null) return;

            echeancierEnCours.Premier_Match = tbNumPremierMatch.RecuperationValeurInt();

            int dureeMatchs = tbDureeMatch.RecuperationValeurInt();
            int heureDebut = tbHeure.RecuperationValeurInt();
            int minuteDebut = tbMinute.RecuperationValeurInt();

            int iNumero = echeancierEnCours.Premier_Match;
            foreach (ListViewItem item in lvEcheancier.Items)
            {
                // Rows whose Tag is not a Match are skipped and do not use up a number.
                if ((item.Tag == null) || !(item.Tag is Match)) continue;
                Match match = (item.Tag as Match);
                match.Numero_Match = iNumero++;
                // Matches are grouped in slots of Nb_Terrains, each slot lasting dureeMatchs
                // minutes. Take first number 1, 4 courts, 30 minutes and a 9h00 start: match 6
                // gives (5/4)*30 + 540 = 570, which is 9h30. The % 1440 wraps past midnight, so a
                // 23h00 start plus 120 minutes gives 60, which is 1h00.
                int minuteCalcul = ((((match.Numero_Match - echeancierEnCours.Premier_Match) / sSalle.Nb_Terrains) * dureeMatchs) + (minuteDebut + (heureDebut * 60))) % (60 * 24);
                match.Heure_Prevue = (minuteCalcul / 60) % 24;
                match.Minute_Prevue = minuteCalcul % 60;
                item.Text = match.Numero_Match.ToString();
                item.SubItems[2].Text = Heure2String(match.Heure_Prevue, match.Minute_Prevue);
            }

            // Persists the box values into the schedule, so JoursEtSallesSelection restores them
            // the next time this room/day is selected.
            echeancierEnCours.Premier_Match = tbNumPremierMatch.RecuperationValeurInt();
            echeancierEnCours.Heure = tbHeure.RecuperationValeurInt();
            echeancierEnCours.Minute = tbMinute.RecuperationValeurInt();
            echeancierEnCours.Duree_Match = tbDureeMatch.RecuperationValeurInt();
        }

        /// <summary>
        /// Central reload, called after every structural change. It rebuilds both lists from the
        /// global match and table collections, then renumbers through ValidationRapideEcheancier.
        /// </summary>
        private void JoursEtSallesSelection()
        {
            // Returns when nothing is selected. This happens while the selection in the room/day
            // list is changing.
            if ((lvJoursEtSalles.SelectedItems.Count == 0) || (lvJoursEtSalles.SelectedItems[0].Tag == null) || !(lvJoursEtSalles.SelectedItems[0].Tag is Echeancier)) return;

            echeancierEnCours = (lvJoursEtSalles.SelectedItems[0].Tag as Echeancier);

            RondeSuisse.Salle sSalle = Globale.TournoisEnCours.Recherche_Salle(echeancierEnCours.Id_Salle);
            if (sSalle == null) return;

            // The boxes must be filled before the ValidationRapideEcheancier call at the end,
            // which reads them back.
            tbNumPremierMatch.Text = echeancierEnCours.Premier_Match.ToString();
            tbHeure.Text = echeancierEnCours.Heure.ToString();
            tbMinute.Text = echeancierEnCours.Minute.ToString();
            tbDureeMatch.Text = echeancierEnCours.Duree_Match.ToString();

            lvEcheancier.Items.Clear();
            // Only this schedule's matches are listed, sorted by number. Matches with a negative
            // Id_Equipe2 are excluded.
            var matchsEcheancier = Globale.TournoisEnCours.Matchs.Where(s => (s.Id_Echeancier == echeancierEnCours.Id_Echeancier)
                        && !(s.Id_Equipe2 < 0))
                .OrderBy(s => s.Numero_Match);
            foreach (Match sMatch in matchsEcheancier)
                AjouterMatch_Echeancier(sMatch, Globale.TournoisEnCours.Recherche_Tableau(sMatch.Id_Tableau));
            if (lvEcheancier.Items.Count > 0) lvEcheancier.Items[0].Selected = true;

            lvMatchRepartir.Items.Clear();
            var tableaux = Globale.TournoisEnCours.Tableaux.OrderBy(s => s.Type).ThenBy(s => s.Categorie);
            foreach (Tableau sTableau in tableaux)
            {
                // Tables with no possible round are never offered for placement.
                if (sTableau.NombreTourPossible() == 0) continue;
                TableauARepartir r = new TableauARepartir(sTableau.Id_Tableau);
                if (r == null) continue;
                // Counts this table's matches already placed in any schedule (Id_Echeancier not
                // 0), with the same Id_Equipe2 filter as above.
                int iNb = Globale.TournoisEnCours.Matchs.Where(s =>
                                (s.Id_Tableau == sTableau.Id_Tableau) &&
                                (s.Id_Echeancier != 0) &&
                                !(s.Id_Equipe2 < 0)
                                ).Count();

                r.Initialise(iNb, sTableau);
                // A table is hidden once every match is placed. For example, 12 placed out of 12
                // means no row.
                if (iNb == r.GetNombreMatchTotal()) continue;
                var lvi = new ListViewItem(sTableau.ToString());
                lvi.SubItems.Add(r.GetMatchsTourActuel());
                lvi.SubItems.Add(r.GetMatchsTotal());
                lvi.SubItems.Add(r.GetTours());
                lvi.Tag = r;
                lvMatchRepartir.Items.Add(lvi);
            }
            MajNbMatchEcheancier();
            // Renumbers the freshly loaded rows so that their numbers are consecutive from
            // Premier_Match.
            ValidationRapideEcheancier();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            if (echeancierEnCours == null) return;

            RondeSuisse.Salle sSalle = Globale.TournoisEnCours.Recherche_Salle(echeancierEnCours.Id_Salle);
            if (sSalle == null) return;

            // The schedule creates the pause entry. Passing a null table makes the new row read
            // "Pause".
            Match match = echeancierEnCours.AjouterPause();
            AjouterMatch_Echeancier(match, null);
            MajNbMatchEcheancier();
        }

        private void btnRepartirMatch2Echeance_Click(object sender, EventArgs e)
        {
            if (echeancierEnCours == null) return;

            if (lvMatchRepartir.SelectedItems.Count == 0)
            {
                MessageBox.Show("Veuillez sélectionner une ligne de tableau", "Avertissement",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (lvMatchRepartir.SelectedItems[0].Tag == null)
            {
                MessageBox.Show("Erreur sur le tableau à répartir : Veuillez contacter CallaVan", "Erreur",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TableauARepartir sTarepartir = (TableauARepartir)lvMatchRepartir.SelectedItems[0].Tag;
            Tableau sTableau = Globale.TournoisEnCours.Recherche_Tableau(sTarepartir.Id_Tableau);
            if (sTableau == null) return;
            // AjouterMatch returns the new match with its number, round and time already set, and
            // the row is built from those values.
            Match match = echeancierEnCours.AjouterMatch(sTableau, sTarepartir.GetNumeroTourActuel());
            var lvi = new ListViewItem(new string[] { match.Numero_Match.ToString(),
                       sTableau.ToString() + " " + match.Tour_Jeu.ToString() + "/" + sTableau.NombreTourPossible().ToString(),
                       Heure2String(match.Heure_Prevue, match.Minute_Prevue)
                    });
            lvi.Tag = match;
            lvEcheancier.Items.Add(lvi);
            // Tells the TableauARepartir that one more match is placed, which feeds its
            // current-round and completion checks below.
            sTarepartir.Ajouter_Match_Echeancier();
            if (sTarepartir.isMatchs_Tous_Positionne())
            {
                // A fully placed table leaves the lower list, and the first remaining table is
                // selected so the buttons stay usable.
                lvMatchRepartir.Items.Remove(lvMatchRepartir.SelectedItems[0]);
                if (lvMatchRepartir.Items.Count > 0) lvMatchRepartir.Items[0].Selected = true;
                MajBoutons();
            }
            else MiseAJourTableauARepartir(lvMatchRepartir.SelectedItems[0]);
            MajNbMatchEcheancier();
        }

        /// <summary>
        /// Same flow as adding one match, repeated GetNbRencontreTour times for the selected table.
        /// </summary>
        private void btnRepartirTour2Echeance_Click(object sender, EventArgs e)
        {
            if (echeancierEnCours == null) return;

            if (lvMatchRepartir.SelectedItems.Count == 0)
            {
                MessageBox.Show("Veuillez sélectionner une ligne de tableau", "Avertissement",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (lvMatchRepartir.SelectedItems[0].Tag == null)
            {
                MessageBox.Show("Erreur sur le tableau à répartir : Veuillez contacter CallaVan", "Erreur",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TableauARepartir sTarepartir = (TableauARepartir)lvMatchRepartir.SelectedItems[0].Tag;
            Tableau sTableau = Globale.TournoisEnCours.Recherche_Tableau(sTarepartir.Id_Tableau);
            if (sTableau == null) return;
            for (int i = 0; i < sTableau.GetNbRencontreTour(); i++)
            {
                // GetNumeroTourActuel is read again on each pass, after the previous
                // Ajouter_Match_Echeancier call.
                Match match = echeancierEnCours.AjouterMatch(sTableau, sTarepartir.GetNumeroTourActuel());
                ListViewItem lvi = new ListViewItem(new string[] { match.Numero_Match.ToString(),
                        sTableau.ToString() + " " + match.Tour_Jeu.ToString() + "/" + sTableau.NombreTourPossible().ToString(),
                        Heure2String(match.Heure_Prevue, match.Minute_Prevue)
                        });
                lvi.Tag = match;
                lvEcheancier.Items.Add(lvi);
                sTarepartir.Ajouter_Match_Echeancier();
            }
            if (sTarepartir.isMatchs_Tous_Positionne())
            {
                lvMatchRepartir.Items.Remove(lvMatchRepartir.SelectedItems[0]);
                if (lvMatchRepartir.Items.Count > 0) lvMatchRepartir.Items[0].Selected = true;
                MajBoutons();
            }
            else MiseAJourTableauARepartir(lvMatchRepartir.SelectedItems[0]);
            MajNbMatchEcheancier();
        }

        /// <summary>
        /// Removes the selected row. A row with Id_Tableau 0 is deleted on its own. A table match
        /// takes its whole round and every later round of that table with it.
        /// </summary>
        private void btnEcheance2Repartir_Click(object sender, EventArgs e)
        {
            if (echeancierEnCours == null) return;
            if (lvEcheancier.SelectedItems.Count == 0) return;
            if ((lvEcheancier.SelectedItems[0].Tag != null) && !(lvEcheancier.SelectedItems[0].Tag is Match)) return;

            Match matchEnCours = (lvEcheancier.SelectedItems[0].Tag as Match);
            if (matchEnCours.Id_Tableau == 0)
            {
                // Only the selected match is removed from the global collection. The reload then
                // rebuilds both lists.
                Globale.TournoisEnCours.Matchs.Remove(matchEnCours);
                lvEcheancier.Items.Remove(lvEcheancier.SelectedItems[0]);
                JoursEtSallesSelection();
                return;
            }

            // Any match of this table at this round or later whose state is not NonCalcule blocks
            // the removal entirely.
            var matchsCommences = Globale.TournoisEnCours.Matchs.Where(s => (s.Id_Tableau == matchEnCours.Id_Tableau
                                                        && s.Tour_Jeu >= matchEnCours.Tour_Jeu
                                                        && !(s.Etat == Match.Etat_Match.NonCalcule)));
            if (matchsCommences.Count() > 0)
            {
                System.Windows.Forms.MessageBox.Show("Des matchs ont déjà commencé pour ce tour (ou ils sont calculés).\nVous ne pouvez pas retirer ces matchs de l'échéancier.");
                return;
            }
            DialogResult oui = Globale.OuiNon("Confirmation", "Voulez vous vraiment supprimer tous les matchs de ce tour de tableau et ceux qui suivent ?");
            if (oui == DialogResult.No) return;
            // Deletion is not limited to the current schedule. NonCalcule matches of this table
            // from this round on are removed from every schedule.
            var matchsASupprimer = Globale.TournoisEnCours.Matchs.Where(s => (s.Id_Tableau == matchEnCours.Id_Tableau
                                            && s.Tour_Jeu >= matchEnCours.Tour_Jeu
                                            && s.Etat == Match.Etat_Match.NonCalcule))
            .OrderBy(s => s.Numero_Match);
            int iTot = matchsASupprimer.Count();
            // Removes from the end of the ordered query. matchsASupprimer is evaluated again on each
            // ElementAt, so taking the last element keeps the indexes valid while the list shrinks.
            for (; iTot > 0; iTot--)
                Globale.TournoisEnCours.Matchs.Remove(matchsASupprimer.ElementAt(iTot - 1));
            // Rebuilding makes the table reappear, or update, in the lower list with its new
            // counts.
            JoursEtSallesSelection();
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Calls Creation_Matchs_Fictifs_NonCalcule on the tournament before the form closes. It
        /// then saves through Data_Tournoi.Sauvegarde(false) only when Enreg_Auto is set.
        /// </summary>
        private void RepartitionMatchs_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Globale.TournoisEnCours.Creation_Matchs_Fictifs_NonCalcule();

            if (Globale.TournoisEnCours.Enreg_Auto) Data_Tournoi.Sauvegarde(false);
        }

        /// <summary>
        /// Builds one row per room and day, for i from 0 to Nb_Jours - 1 after Date_Debut. When no
        /// schedule exists for that date, it creates one with Add_Echeancier and the day offset.
        /// Dates use the long "D" format.
        /// </summary>
        private void RepartitionMatchs_Load(object sender, EventArgs e)
        {
            foreach (RondeSuisse.Salle sSalle in Globale.TournoisEnCours.Salles_Tournoi)
            {
                for (int i = 0; i < sSalle.Nb_Jours; i++)
                {
                    Echeancier echeancier = Globale.TournoisEnCours.Recherche_Echeancier(sSalle.Id_Salle, sSalle.Date_Debut.AddDays(i));
                    if (echeancier == null) echeancier = Globale.TournoisEnCours.Add_Echeancier(sSalle.Id_Salle, i);
                    ListViewItem lvi = new ListViewItem(new string[] { sSalle.ToString(), echeancier.GetDate_Echeancier().ToString("D") });
                    lvi.Tag = echeancier;
                    lvJoursEtSalles.Items.Add(lvi);
                }
            }
            if (lvJoursEtSalles.Items.Count > 0)
            {
                lvJoursEtSalles.Items[0].Selected = true;
                JoursEtSallesSelection();
            }
            // Hooked only after the first row has been loaded explicitly above.
            lvJoursEtSalles.SelectedIndexChanged += (y, i) => JoursEtSallesSelection();

        }

        /// <summary>
        /// Refreshes the buttons first. The Delete key then acts as the "&lt;&lt;&lt;" button, but
        /// only when that button is enabled.
        /// </summary>
        private void lvEcheancier_KeyDown(object sender, KeyEventArgs e)
        {
            MajBoutons();
            if ((e.KeyCode == Keys.Delete) && btnEcheance2RepartirTour.Enabled) btnEcheance2RepartirTour.PerformClick();
        }
    }
}
