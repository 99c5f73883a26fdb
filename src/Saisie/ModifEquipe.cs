/*
 * Lets the user replace one player of an existing pair. Load fills the categories and calls
 * RafraichirJoueurs, which lists the teams that match the chosen pair type and category. Picking a
 * team runs ValidationEquipe, which puts its two players in cmbJoueurs. Picking the player who
 * stays runs cmbJoueurs_SelectedIndexChanged, which lists eligible new partners. The button then
 * rewrites the selected team's player ids and the players' partner fields in place, and closing
 * saves the tournament when automatic saving is on.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace RondeSuisse.Saisie
{
    public partial class ModifEquipe : Form
    {
        public ModifEquipe()
        {
            InitializeComponent();

            this.Load += ModifEquipe_Load;
            this.Closing += new CancelEventHandler(ModifEquipe_Closing);
            this.btnFermer.Click += (e, i) => this.Close();
        }

        void ModifEquipe_Closing(object sender, CancelEventArgs e)
        {
            // Sauvegarde la base du tournoi
            if (Globale.TournoisEnCours.Enreg_Auto)
                Data_Tournoi.Sauvegarde(false);
        }

        private void ModifEquipe_Load(object sender, EventArgs e)
        {
            var lst = Globale.TournoisEnCours.Categories.OrderBy(s => s.Libelle);
            foreach (var item in lst)
                cmbCategorie.Items.Add(item);
            // DH is checked and the first category is selected before the change handlers below
            // are attached, so this setup triggers only the single explicit refresh that follows.
            rbDoubleH.Checked = true;
            if (cmbCategorie.Items.Count > 0)
                cmbCategorie.SelectedIndex = 0;

            RafraichirJoueurs();

            this.rbDoubleH.CheckedChanged += (t, i) => { RafraichirJoueurs(); };
            this.rbDoubleD.CheckedChanged += (x, i) => { RafraichirJoueurs(); };
            this.rbMixte.CheckedChanged += (y, i) => { RafraichirJoueurs(); };
            this.cmbCategorie.SelectedIndexChanged += (s, i) => { RafraichirJoueurs(); };

            this.lbPairesDefinitives.SelectedIndexChanged += (by, i) => ValidationEquipe();
            this.cmbJoueurs.SelectedIndexChanged += new EventHandler(cmbJoueurs_SelectedIndexChanged);

            this.btnAffecteNlleEquipe.Click += new EventHandler(btnAffecteNlleEquipe_Click);

            // Selecting the first team fires the handler attached above, which goes through
            // ValidationEquipe and cmbJoueurs_SelectedIndexChanged to fill both player lists.
            if (lbPairesDefinitives.Items.Count > 0)
                lbPairesDefinitives.SelectedIndex = 0;
        }

        private string GetTypePaire()
        {
            if (rbDoubleH.Checked)
                return "DH";
            else if (rbDoubleD.Checked)
                return "DD";
            else // (rbMixte.Checked)
                return "Mx";
        }

        private string GetCategorie()
        {
            // With no categories an empty string is returned instead of indexing the list.
            if (cmbCategorie.Items.Count == 0)
                return "";
            else
                return cmbCategorie.Items[cmbCategorie.SelectedIndex].ToString();
        }

        void btnAffecteNlleEquipe_Click(object sender, EventArgs e)
        {
            // Nothing is done without a selected team and a selected new partner.
            if (lbPairesDefinitives.SelectedItems.Count == 0 || lbPartenairesDispos.SelectedItems.Count == 0)
                return;

            int index = lbPairesDefinitives.SelectedIndex;
            RondeSuisse.Joueur jRest = (RondeSuisse.Joueur)cmbJoueurs.SelectedItem;
            RondeSuisse.Joueur jPart = (RondeSuisse.Joueur)lbPartenairesDispos.SelectedItem;
            Equipe eq = (Equipe)lbPairesDefinitives.SelectedItem;
            // jSortant is the team member other than the one who stays: for team (4, 9) with jRest
            // id 9, it is player 4.
            var jSortant = Globale.TournoisEnCours.Recherche_Joueur(eq.Id_Joueur1 == jRest.Id_Joueur ? eq.Id_Joueur2 : eq.Id_Joueur1);
            // After the swap the lower id is player 1, as the team lists expect.
            eq.Id_Joueur1 = Math.Min(jRest.Id_Joueur, jPart.Id_Joueur);
            eq.Id_Joueur2 = Math.Max(jRest.Id_Joueur, jPart.Id_Joueur);
            // Only the partner field of the chosen pair type changes. The outgoing player's field
            // is reset to 0, and the staying and new players point to each other's ids. With new
            // partner 2 in the example above, the team becomes (2, 9).
            if (rbMixte.Checked)
            {
                jSortant.Partenaire_Mixte = 0;

                jRest.Partenaire_Mixte = jPart.Id_Joueur;
                jPart.Partenaire_Mixte = jRest.Id_Joueur;
            }
            else // rbDoubleH.Checked || rbDoubleD.Checked
            {
                jSortant.Partenaire_Double = 0;

                jRest.Partenaire_Double = jPart.Id_Joueur;
                jPart.Partenaire_Double = jRest.Id_Joueur;
            }
            // Reassigning the item puts the modified team back at the same position in the list.
            lbPairesDefinitives.Items[index] = eq;
        }

        void ValidationEquipe()
        {
            if (lbPairesDefinitives.SelectedItems.Count == 0)
                return;

            Equipe eq = (Equipe)lbPairesDefinitives.SelectedItem;

            // The list is rebuilt with exactly the selected team's two players, and choosing index
            // 0 fires cmbJoueurs_SelectedIndexChanged for player 1.
            cmbJoueurs.Items.Clear();
            // Joueurs sélectionnable

            // Joueur 1
            RondeSuisse.Joueur j = Globale.TournoisEnCours.Recherche_Joueur(eq.Id_Joueur1);
            cmbJoueurs.Items.Add(j);

            // Joueur 2
            j = Globale.TournoisEnCours.Recherche_Joueur(eq.Id_Joueur2);
            cmbJoueurs.Items.Add(j);

            if (cmbJoueurs.Items.Count > 0)
                cmbJoueurs.SelectedIndex = 0;
        }

        void cmbJoueurs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Permet de faire le rappel des partenaires potentiels
            RondeSuisse.Joueur jPartPot = (RondeSuisse.Joueur)cmbJoueurs.SelectedItem;
            Equipe eq = (Equipe)lbPairesDefinitives.SelectedItem;
            // index defaults to 0, so the first candidate is selected when the loop never meets
            // the current partner.
            int index = 0;

            // Joueurs non encore apparié en double pour faire la paire
            lbPartenairesDispos.Items.Clear();
            if (rbMixte.Checked)
            {
                // Sélection des partenaires mixtes potentiels
                var lst = Globale.TournoisEnCours.Joueurs_Tournoi.OrderBy(s => s.Prenom).ThenBy(s => s.Nom);
                foreach (var item in lst)
                {
                    // A mixte candidate must be another player of the opposite sex, not already a
                    // partner of the kept player according to isDejaUnPartenaire, and entered in
                    // the same mixte category.
                    if (item.Id_Joueur != jPartPot.Id_Joueur &&
                        item.Sexe_Homme != jPartPot.Sexe_Homme &&
                        !item.isDejaUnPartenaire(Data_Tournoi.Type_Inscription.Mixte, jPartPot) &&
                        item.Insr_Mixte == jPartPot.Insr_Mixte)
                        lbPartenairesDispos.Items.Add(item);

                    // This is checked for every player, listed or not. When the loop reaches the
                    // current partner, index takes the position of the last entry added so far,
                    // which is the partner itself if it passed the filter just above.
                    if (
                        (eq.Id_Joueur1 == jPartPot.Id_Joueur && eq.Id_Joueur2 == item.Id_Joueur)
                        || (eq.Id_Joueur2 == jPartPot.Id_Joueur && eq.Id_Joueur1 == item.Id_Joueur)
                        )
                        index = lbPartenairesDispos.Items.Count - 1;
                }
            }
            else
            {
                var lst = Globale.TournoisEnCours.Joueurs_Tournoi.OrderBy(s => s.Prenom).ThenBy(s => s.Nom);
                foreach (var item in lst)
                {
                    // Doubles use the same rule, except that the candidate must share the kept
                    // player's sex and double inscription category.
                    if (item.Id_Joueur != jPartPot.Id_Joueur &&
                        item.Sexe_Homme == jPartPot.Sexe_Homme &&
                        !item.isDejaUnPartenaire(Data_Tournoi.Type_Inscription.Double, jPartPot) &&
                        item.Insr_Double == jPartPot.Insr_Double)
                        lbPartenairesDispos.Items.Add(item);

                    if (
                        (eq.Id_Joueur1 == jPartPot.Id_Joueur && eq.Id_Joueur2 == item.Id_Joueur)
                        || (eq.Id_Joueur2 == jPartPot.Id_Joueur && eq.Id_Joueur1 == item.Id_Joueur)
                        )
                        index = lbPartenairesDispos.Items.Count - 1;
                }
            }

            // An empty list of partners keeps no selection.
            lbPartenairesDispos.SelectedIndex = lbPartenairesDispos.Items.Count > 0 ? index : -1;
        }

        /// <summary>
        /// Défini la liste des équipes pour lesquels l'affectation n'est pas terminée
        /// </summary>
        void RafraichirJoueurs()
        {
            // Clearing all three lists leaves no team selected, so after a type or category change
            // the user must pick a team again.
            string libCat = GetCategorie();
            lbPairesDefinitives.Items.Clear();
            cmbJoueurs.Items.Clear();
            lbPartenairesDispos.Items.Clear();

            var lstEquipes = from s in Globale.TournoisEnCours.Equipes_Tournoi
                             where s.Id_Joueur2 != 0
                             orderby s.Id_Equipe
                             select s;
            foreach (Equipe eq in lstEquipes)
            {
                RondeSuisse.Joueur jAff = Globale.TournoisEnCours.Recherche_Joueur(eq.Id_Joueur1);
                RondeSuisse.Joueur jPart = Globale.TournoisEnCours.Recherche_Joueur(eq.Id_Joueur2);

                if (rbMixte.Checked)
                {
                    // Category is checked on player 1 only, and Id_Joueur1 < Id_Joueur2 is
                    // required, matching the min/max order the button writes. A mixed-sex team (3,
                    // 8) in the selected mixte category appears; one stored as (8, 3) does not.
                    if (jAff.Sexe_Homme != jPart.Sexe_Homme && jAff.Insr_Mixte == libCat && jAff.Id_Joueur < jPart.Id_Joueur)
                        lbPairesDefinitives.Items.Add(eq);
                }
                else if (rbDoubleD.Checked)
                {
                    if (!jAff.Sexe_Homme && !jPart.Sexe_Homme && jAff.Insr_Double == libCat && jAff.Id_Joueur < jPart.Id_Joueur)
                        lbPairesDefinitives.Items.Add(eq);
                }
                else if (rbDoubleH.Checked)
                {
                    if (jAff.Sexe_Homme && jPart.Sexe_Homme && jAff.Insr_Double == libCat && jAff.Id_Joueur < jPart.Id_Joueur)
                        lbPairesDefinitives.Items.Add(eq);
                }
            }

        }
    }
}
