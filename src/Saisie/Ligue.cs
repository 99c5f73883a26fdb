/*
 * Edits the tournament's leagues through the ListeBinding form hooks, using ligueEnCours as the
 * league shown in the Sigle and Nom boxes. The constructor lists Ligues_Tournoi in Libelle order.
 * OnCreation prepares a new league that joins Ligues_Tournoi and the list only when it is saved in
 * the creation state. OnSuppression refuses to delete a league that still has clubs.
 * OnEnregistrement copies the boxes back into ligueEnCours after checking that both are filled.
 */
namespace RondeSuisse.Saisie
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using RondeSuisse.Formulaires;

    /// <summary>
    /// Informations ligues.
    /// </summary>
    public partial class Ligue : ListeBinding
    {
        /// <summary>
        /// Ligue en cours.
        /// </summary>
        private RondeSuisse.Ligue ligueEnCours = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ligue"/> class.
        /// </summary>
        public Ligue()
        {
            this.InitializeComponent();

            // One column holds the league label, and each item's Tag holds the league object that
            // OnChargementFiche reads back.
            this.lvFiche.Columns.Add("libellé", 200);

            var ligues = from s in Globale.TournoisEnCours.Ligues_Tournoi
                                   orderby s.Libelle
                                   select s;

            foreach (var element in ligues)
            {
                var item = new ListViewItem(element.Libelle);
                item.Tag = element;
                this.lvFiche.Items.Add(item);
            }

            // Testing the tournament count works because every league was added to lvFiche just
            // above.
            if (Globale.TournoisEnCours.Ligues_Tournoi.Count > 0)
                this.lvFiche.Items[0].Selected = true;

            this.Text = "Informations Ligues";
        }

        /// <summary>
        /// Création.
        /// </summary>
        protected override void OnCreation()
        {
            // The number is taken now, at creation. Sigle starts empty, so OnEnregistrement
            // rejects the league until a sigle is typed.
            this.ligueEnCours = new RondeSuisse.Ligue();
            this.ligueEnCours.Id_Ligue = Globale.TournoisEnCours.NumeroLigueSuivant();
            this.ligueEnCours.Libelle = "Ligue par defaut";
            this.ligueEnCours.Sigle = string.Empty;

            // Affichage ligue en cours.
            this.AfficheEncours();
        }

        /// <summary>
        /// Suppression.
        /// </summary>
        protected override void OnSuppression()
        {
            // Any club whose Ligue_Club equals this league's number blocks the deletion.
            var clubs = from s in Globale.TournoisEnCours.Clubs_Tournoi
                        where s.Ligue_Club == this.ligueEnCours.Id_Ligue
                        select s;

            if (clubs.Count() > 0)
            {
                Globale.Alerte("Suppression impossible.\nIl reste des clubs dans cette ligue");
                return;
            }

            // On enleve de la liste.
            this.lvFiche.Items.Remove(this.lvFiche.SelectedItems[0]);

            // On enleve de la liste.
            Globale.TournoisEnCours.Ligues_Tournoi.Remove(this.ligueEnCours);

            // plus de ligues.
            if (Globale.TournoisEnCours.Ligues_Tournoi.Count == 0)
            {
                // With no league left nothing is shown, and the null ligueEnCours makes
                // OnEnregistrement return false.
                this.ligueEnCours = null;
                this.tbNom.Text = string.Empty;
                this.tbSigle.Text = string.Empty;
                this.ModificationEtat(EtatFiche.Affichage);
            }
            else
                this.lvFiche.Items[0].Selected = true;
        }

        /// <summary>
        /// Chargement fiche.
        /// </summary>
        /// <param name="lvi">Item sélectionné.</param>
        protected override void OnChargementFiche(ListViewItem lvi)
        {
            // Tag holds the league object itself, so the save step edits that object in
            // Ligues_Tournoi directly.
            this.ligueEnCours = (RondeSuisse.Ligue)lvi.Tag;

            // Affichage ligue en cours.
            this.AfficheEncours();
            this.ModificationEtat(EtatFiche.Affichage);
        }

        /// <summary>
        /// Affiche la ligue en cours.
        /// </summary>
        private void AfficheEncours()
        {
            this.tbSigle.Text = this.ligueEnCours.Sigle;
            this.tbNom.Text = this.ligueEnCours.Libelle;
        }

        /// <summary>
        /// Sauvegarde.
        /// </summary>
        /// <returns>Statut sauvegarde.</returns>
        protected override bool OnEnregistrement()
        {
            // No league is current after the last one is deleted.
            if (this.ligueEnCours == null)
                return false;

            // pas de Nom d'edité
            if (this.tbNom.Text.Trim().Length == 0 || this.tbSigle.Text.Trim().Length == 0)
            {
                Globale.Alerte(
                    "Informations incomplètes sur la ligue à modifier ! Champs obligatoires : nom et sigle de la ligue.");
                return false;
            }

            // On ecrit les nouvelles valeurs.
            this.ligueEnCours.Sigle = this.tbSigle.Text;
            // The emptiness check trims the text, but the text is stored untrimmed, so " AB " is
            // kept with its spaces.
            this.ligueEnCours.Libelle = this.tbNom.Text;

            // A new league is appended at the end of lvFiche rather than in Libelle order, and it
            // is selected. In any other state only the selected item's label is refreshed.
            if (this.EtatEnCours == EtatFiche.Creation)
            {
                // On l'ajoute à la liste
                Globale.TournoisEnCours.Ligues_Tournoi.Add(this.ligueEnCours);

                var item = new ListViewItem(this.ligueEnCours.Libelle);
                item.Tag = this.ligueEnCours;
                this.lvFiche.Items.Add(item);
                item.Selected = true;
            }
            else
                this.lvFiche.SelectedItems[0].Text = this.ligueEnCours.Libelle;

            return true;
        }
    }
}
