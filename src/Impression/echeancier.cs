/*
 * Lists every room-and-day schedule of the current tournament and, on request, prints the selected
 * one. Load rebuilds the list, tagging each row with its schedule object. The click handler reads
 * that tag back, fills an HTML template with the day's matches laid out as one row per time slot
 * and one column per court, writes the page to the user's documents folder and opens it in a
 * preview window. The click handler is only attached once Load has run.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Impression
{
    public partial class echeancier : Form
    {
        public echeancier()
        {
            InitializeComponent();
            lvJoursEtSalles.Columns.Add("Salle",200);
            lvJoursEtSalles.Columns.Add("Jour", 200);
            Load += new EventHandler(echeancier_Load);
        }
        /// <summary>
        /// Walks each room day by day from its start date over Nb_Jours days; days without a
        /// schedule get no row.
        /// </summary>
        private void echeancier_Load(object sender, EventArgs e)
        {
            lvJoursEtSalles.Items.Clear();
            foreach (Salle s in Globale.TournoisEnCours.Salles_Tournoi)
            {
                for(int j=0;j < s.Nb_Jours;j++)
                {
                    Echeancier ech = Globale.TournoisEnCours.Recherche_Echeancier(s.Id_Salle,s.Date_Debut.AddDays(j));
                    if (ech == null) continue;
                    ListViewItem lvi = new ListViewItem(new string[] {s.ToString(), ech.GetDate_Echeancier().ToString("D")});
                    // The click handler reads the schedule back from this tag.
                    lvi.Tag = ech;
                    lvJoursEtSalles.Items.Add(lvi);
                }
            }
            // Preselects the first row so printing works without the user choosing a row.
            if (lvJoursEtSalles.Items.Count > 0) lvJoursEtSalles.Items[0].Selected = true;
            btnImprEcheancier.Click += new EventHandler(btnImprEcheancier_Click);
        }
        private void btnImprEcheancier_Click(object sender, EventArgs e)
        {
            if(lvJoursEtSalles.SelectedItems.Count == 0) return;
            if (!(lvJoursEtSalles.SelectedItems[0].Tag is Echeancier)) return;
            Echeancier ech_Sel = lvJoursEtSalles.SelectedItems[0].Tag as Echeancier;
            Salle salle_sel = Globale.TournoisEnCours.Recherche_Salle(ech_Sel.Id_Salle);
            // Jour is a day offset from the room's start date, e.g. start Saturday with Jour 1
            // gives Sunday.
            DateTime date_sel = salle_sel.Date_Debut.AddDays(ech_Sel.Jour);
            string nomfich = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\echeancier.htm";
            string nommodele = Application.StartupPath + "\\Modeles\\echeancier.htm";
            string lecture = Globale.ReadFile(nommodele);
            lecture = Impression.AfficheImpression(lecture, "TITREECHEANCIER", salle_sel.ToString() + " le " + date_sel.ToShortDateString());
            string ligneterrain = "";
            int colonne = 1;
            // Only matches whose second team id is 0 or more are printed, in match-number order.
            var query = from s in Globale.TournoisEnCours.Matchs
                        where s.Id_Echeancier == ech_Sel.Id_Echeancier && s.Id_Equipe2 >= 0
                        orderby s.Numero_Match
                        select s;
            foreach (Match m_en_cours in query)
            {
                // The first match of each row supplies the time shown for that slot.
                if (colonne == 1) ligneterrain += "<TR>\n<TD>" + Globale.Heure2String(m_en_cours.Heure_Prevue, m_en_cours.Minute_Prevue) + "</TD>\n";
                Tableau t = Globale.TournoisEnCours.Recherche_Tableau(m_en_cours.Id_Tableau);
                // A pause (no event) takes its court column with an empty cell.
                if (t == null) ligneterrain += "<TD></TD>\n";
                else ligneterrain += "<TD>" + m_en_cours.Numero_Match.ToString() + " - Tour " + m_en_cours.Tour_Jeu + "/" + t.NombreTourPossible() + "<BR/>" + t.ToString() + "</TD>\n";
                colonne++;
                // With 3 courts, matches 1 to 3 fill a row and match 4 opens the next one.
                if (colonne > salle_sel.Nb_Terrains)
                {
                    ligneterrain += "</TR>\n";
                    colonne = 1;
                }
            }
            lecture = Impression.AfficheImpression(lecture, "LIGNETERRAIN", ligneterrain);

            // If the file can't be written, the user is alerted and no preview opens.
            if (!Globale.WriteCreateFile(nomfich, lecture))
            {
                Globale.Alerte("Erreur lors de la création du fichier " + nomfich);
                return;
            }
            ImprWeb f = new ImprWeb("Echéancier", nomfich);
            f.ShowDialog();
        }
        }
}
