/*
 * Builds a dialog for pairing a tournament's players into doubles or mixed teams, one draw type
 * and category at a time. A pair moves through three stages: an unpaired player, a proposed pair
 * that exists only as reciprocal partner ids stored on both players, and a definitive pair that is
 * an Equipe in the tournament's team list. Each list is rebuilt from Globale.TournoisEnCours,
 * never edited in place, and the radio buttons and category combo trigger a full rebuild when they
 * change. The buttons move pairs between stages. Closing the form saves the tournament when
 * auto-save is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace RondeSuisse.Saisie
{
    public partial class Paire : Form
    {
        /// <summary>
        /// Only Load and Closing are wired here; the list and button handlers are attached at the
        /// end of Paire_Load, after the default selections are in place.
        /// </summary>
        public Paire()
        {
            InitializeComponent();

            this.Load += new EventHandler(Paire_Load);
            this.Closing += new CancelEventHandler(Paire_Closing);
            this.btnFermer.Click += (e, i) => this.Close();
        }

        /// <summary>
        /// Saves only when the tournament's Enreg_Auto flag is set; the close itself is never
        /// cancelled.
        /// </summary>
        void Paire_Closing(object sender, CancelEventArgs e)
        {
            if (Globale.TournoisEnCours.Enreg_Auto)
                Data_Tournoi.Sauvegarde(false);
        }
        void Paire_Load(object sender, EventArgs e)
        {
            // Recupere les categories
            var c = from s in Globale.TournoisEnCours.Categories
                    orderby s.Libelle
                    select s;
            // Categories are added as objects sorted by Libelle; GetCategorie later compares their
            // ToString text with each player's Insr_Mixte or Insr_Double.
            foreach (CategorieCompositionEquipe cc in c)
                cmbCategorie.Items.Add(cc);

            // These defaults are set before the CheckedChanged and SelectedIndexChanged handlers
            // exist, so they trigger no refresh; the single explicit RafraichirJoueurs call below
            // fills the lists once.
            rbDoubleH.Checked = true;
            if (cmbCategorie.Items.Count > 0) cmbCategorie.SelectedIndex = 0;

            RafraichirJoueurs();

            rbDoubleH.CheckedChanged += (t, i) =>
            {
                RafraichirJoueurs();
            };
            rbDoubleD.CheckedChanged += (x, i) =>
            {
                RafraichirJoueurs();
            };
            rbMixte.CheckedChanged += (y, i) =>
            {
                RafraichirJoueurs();
            };
            cmbCategorie.SelectedIndexChanged += (s, i) =>
            {
                RafraichirJoueurs();
            };
            // The selection handler is not attached yet, so ValidationJoueurSeul is called
            // directly to fill the partner list for the first unpaired player.
            if (lbJoueursSeuls.Items.Count > 0)
            {
                lbJoueursSeuls.SelectedIndex = 0;
                ValidationJoueurSeul();
            }
            lbJoueursSeuls.SelectedIndexChanged += new EventHandler(this.lbJoueursSeuls_SelectedIndexChanged);

            this.btnSeul2Prop.Click += new EventHandler(this.btnSeul2Prop_Click);
            this.btnProp2Seul.Click += new EventHandler(this.btnProp2Seul_Click);
            this.btnDef2Prop.Click += new EventHandler(this.btnDef2Prop_Click);
            this.btnProp2Def.Click += new EventHandler(this.btnProp2Def_Click);
            this.btnProp2DefAll.Click += new EventHandler(this.btnProp2DefAll_Click);
        }

        /// <summary>
        /// When neither DH nor DD is checked, the result is "Mx".
        /// </summary>
        private string GetTypePaire()
        {
            if (rbDoubleH.Checked) return "DH";
            else if (rbDoubleD.Checked) return "DD";
            else return "Mx";
        }
        /// <summary>
        /// Returns "" when no category exists, so only players whose inscription text equals ""
        /// match the filters.
        /// </summary>
        private string GetCategorie()
        {
            if (cmbCategorie.Items.Count == 0) return "";
            else return cmbCategorie.Items[cmbCategorie.SelectedIndex].ToString();
        }

        /// <summary>
        /// Each proposed pair becomes a team with the next team number and the Id_Tableau of the
        /// draw for the current type and category, which Recherche_Creation_Tableau finds or
        /// creates. After the refresh, the proposed list no longer shows these pairs, because
        /// Equipe_Definitive now finds them.
        /// </summary>
        private void btnProp2DefAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbPairesProposees.Items.Count; i++)
            {
                Equipe_proposee ep = (Equipe_proposee)lbPairesProposees.Items[i];
                Equipe eq = new Equipe(ep.Id_Joueur1, ep.Id_Joueur2);
                eq.Id_Tableau = Globale.TournoisEnCours.Recherche_Creation_Tableau(new TypeCompositionEquipe(this.GetTypePaire()), Globale.TournoisEnCours.GetCategorieCompositionEquipe(this.GetCategorie())).Id_Tableau;
                eq.Id_Equipe = Globale.TournoisEnCours.NumeroEquipeSuivant();
                Globale.TournoisEnCours.Equipes_Tournoi.Add(eq);
            }
            RafraichirJoueursProposes();
            RafraichirJoueursDefinitifs();
        }
        /// <summary>
        /// Does the same as the "&gt;&gt;" handler, but for the selected proposed pair only.
        /// </summary>
        private void btnProp2Def_Click(object sender, EventArgs e)
        {
            if (lbPairesProposees.SelectedItems.Count == 0) return;

            Equipe_proposee ep = (Equipe_proposee)lbPairesProposees.SelectedItem;
            Equipe eq = new Equipe(ep.Id_Joueur1, ep.Id_Joueur2);
            eq.Id_Equipe = Globale.TournoisEnCours.NumeroEquipeSuivant();
            eq.Id_Tableau = Globale.TournoisEnCours.Recherche_Creation_Tableau(new TypeCompositionEquipe(this.GetTypePaire()), Globale.TournoisEnCours.GetCategorieCompositionEquipe(this.GetCategorie())).Id_Tableau;
            Globale.TournoisEnCours.Equipes_Tournoi.Add(eq);


            RafraichirJoueursProposes();
            RafraichirJoueursDefinitifs();
        }
        /// <summary>
        /// Removing the team leaves both players' partner ids intact, so the pair reappears in the
        /// proposed list on refresh. The unpaired list needs no refresh. A team that isSupprimable
        /// rejects stays in place.
        /// </summary>
        private void btnDef2Prop_Click(object sender, EventArgs e)
        {
            if (lbPairesDefinitives.SelectedItems.Count == 0) return;

            Equipe ep = (Equipe)lbPairesDefinitives.SelectedItem;
            if (!ep.isSupprimable())
            {
                Globale.Alerte("Cette équipe est déjà programmée dans un match");
                return;
            }
            
            Globale.TournoisEnCours.Equipes_Tournoi.Remove(ep);

            RafraichirJoueursProposes();
            RafraichirJoueursDefinitifs();
        }

        /// <summary>
        /// Clears the partner id on both players, in the mixed field or the doubles field depending
        /// on the draw type, which sends both back to the unpaired list. The definitive list is not
        /// refreshed because no team changed.
        /// </summary>
        private void btnProp2Seul_Click(object sender, EventArgs e)
        {
            if (lbPairesProposees.SelectedItems.Count == 0) return;

            Equipe_proposee ep = (Equipe_proposee)lbPairesProposees.SelectedItem;
            if (rbMixte.Checked)
            {
                Globale.TournoisEnCours.Recherche_Joueur(ep.Id_Joueur1).Partenaire_Mixte = 0;
                Globale.TournoisEnCours.Recherche_Joueur(ep.Id_Joueur2).Partenaire_Mixte = 0;
            }
            else
            {
                Globale.TournoisEnCours.Recherche_Joueur(ep.Id_Joueur1).Partenaire_Double = 0;
                Globale.TournoisEnCours.Recherche_Joueur(ep.Id_Joueur2).Partenaire_Double = 0;
            }
            RafraichirJoueursSeuls();
            RafraichirJoueursProposes();
        }
        private void btnSeul2Prop_Click(object sender, EventArgs e)
        {
            if (lbJoueursSeuls.SelectedItems.Count == 0) return;
            if (lbPartenairesDispos.SelectedItems.Count == 0) return;

            RondeSuisse.Joueur joueur = (RondeSuisse.Joueur)lbJoueursSeuls.SelectedItem;
            RondeSuisse.Joueur partdispo = (RondeSuisse.Joueur)lbPartenairesDispos.SelectedItem;

            // Affecte partenaires
            {
                Equipe_proposee ep = new Equipe_proposee(joueur.Id_Joueur, partdispo.Id_Joueur, this.GetTypePaire());
                lbPairesProposees.Items.Add(ep);
            }
            if (rbMixte.Checked)
            {
                joueur.Partenaire_Mixte = partdispo.Id_Joueur;
                partdispo.Partenaire_Mixte = joueur.Id_Joueur;

            }
            else
            {
                joueur.Partenaire_Double = partdispo.Id_Joueur;
                partdispo.Partenaire_Double = joueur.Id_Joueur;
            }

            RafraichirJoueursSeuls();
            RafraichirJoueursProposes();
        }

        private void lbJoueursSeuls_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidationJoueurSeul();
        }
        /// <summary>
        /// A candidate partner must be another player, have no partner yet in the relevant field,
        /// and be registered in the current category. Mixed requires the opposite sex and doubles
        /// the same sex. The DD and DH tests are identical; the sex split comes from the unpaired
        /// list, which already holds only women or only men.
        /// </summary>
        private void ValidationJoueurSeul()
        {
            if (lbJoueursSeuls.SelectedItems.Count == 0) return;

            RondeSuisse.Joueur j = (RondeSuisse.Joueur)lbJoueursSeuls.SelectedItem;
            string cat = this.GetCategorie();

            lbPartenairesDispos.Items.Clear();
            var c = from s in Globale.TournoisEnCours.Joueurs_Tournoi
                    orderby s.Nom, s.Prenom
                    select s;

            foreach (RondeSuisse.Joueur p in c)
            {
                if (rbMixte.Checked && j.Id_Joueur != p.Id_Joueur && p.Partenaire_Mixte == 0 && p.Insr_Mixte == cat && p.Sexe_Homme != j.Sexe_Homme)
                    lbPartenairesDispos.Items.Add(p);
                else if (rbDoubleD.Checked && j.Id_Joueur != p.Id_Joueur && p.Partenaire_Double == 0 && p.Insr_Double == cat && p.Sexe_Homme == j.Sexe_Homme)
                    lbPartenairesDispos.Items.Add(p);
                else if (rbDoubleH.Checked && j.Id_Joueur != p.Id_Joueur && p.Partenaire_Double == 0 && p.Insr_Double == cat && p.Sexe_Homme == j.Sexe_Homme)
                    lbPartenairesDispos.Items.Add(p);
            }
        }
        /// <summary>
        /// RafraichirJoueursSeuls also empties the partner list, which is refilled only when
        /// ValidationJoueurSeul runs again.
        /// </summary>
        private void RafraichirJoueurs()
        {
            RafraichirJoueursSeuls();
            RafraichirJoueursProposes();
            RafraichirJoueursDefinitifs();

        }
        /// <summary>
        /// True when the tournament already holds a team for these two player ids.
        /// </summary>
        private Boolean Equipe_Definitive(int iJoueur1, int iJoueur2)
        {
            Equipe eq = Globale.TournoisEnCours.Recherche_Equipe(iJoueur1, iJoueur2);
            if (eq == null) return false; else return true;
        }
        /// <summary>
        /// Rebuilds proposals from the partner ids on players. Only the partner with the smaller id
        /// adds the pair, so each pair appears once. Pairs that already have a team are left out.
        /// </summary>
        private void RafraichirJoueursProposes()
        {
            string cat = this.GetCategorie();

            lbPairesProposees.Items.Clear();
            var c = from s in Globale.TournoisEnCours.Joueurs_Tournoi
                    orderby s.Nom, s.Prenom
                    select s;

            foreach (RondeSuisse.Joueur j in c)
            {
                if (rbMixte.Checked)
                {
                    if (j.Partenaire_Mixte != 0 && j.Insr_Mixte == cat && j.Id_Joueur < j.Partenaire_Mixte && !Equipe_Definitive(j.Id_Joueur, j.Partenaire_Mixte))
                        lbPairesProposees.Items.Add(new Equipe_proposee(j.Id_Joueur, j.Partenaire_Mixte, this.GetTypePaire()));
                }
                else if (rbDoubleD.Checked)
                {
                    if (j.Partenaire_Double != 0 && !j.Sexe_Homme && j.Insr_Double == cat && j.Id_Joueur < j.Partenaire_Double && !Equipe_Definitive(j.Id_Joueur, j.Partenaire_Double))
                        lbPairesProposees.Items.Add(new Equipe_proposee(j.Id_Joueur, j.Partenaire_Double, this.GetTypePaire()));
                }
                else if (rbDoubleH.Checked)
                {
                    if (j.Partenaire_Double != 0 && j.Sexe_Homme && j.Insr_Double == cat && j.Id_Joueur < j.Partenaire_Double && !Equipe_Definitive(j.Id_Joueur, j.Partenaire_Double))
                        lbPairesProposees.Items.Add(new Equipe_proposee(j.Id_Joueur, j.Partenaire_Double, this.GetTypePaire()));
                }

            }
            // Selecting the first proposal lets the ">" and "Annuler cette paire" buttons act
            // without a manual click.
            if (lbPairesProposees.Items.Count > 0) lbPairesProposees.SelectedIndex = 0;

        }
        /// <summary>
        /// Does nothing when the team list is null. Teams whose Id_Joueur2 is 0 are skipped. The
        /// remaining teams are listed by team number and filtered on the sexes of both players and
        /// the category of the first player. A team is also kept only when its first player has the
        /// smaller id.
        /// </summary>
        private void RafraichirJoueursDefinitifs()
        {
            if (Globale.TournoisEnCours.Equipes_Tournoi == null) return;
            string cat = this.GetCategorie();

            lbPairesDefinitives.Items.Clear();
            var c = from s in Globale.TournoisEnCours.Equipes_Tournoi
                    where s.Id_Joueur2 != 0
                    orderby s.Id_Equipe
                    select s;

            foreach (Equipe ep in c)
            {
                RondeSuisse.Joueur Joueur1 = Globale.TournoisEnCours.Recherche_Joueur(ep.Id_Joueur1);
                RondeSuisse.Joueur Joueur2 = Globale.TournoisEnCours.Recherche_Joueur(ep.Id_Joueur2);

                if (rbMixte.Checked)
                {
                    if (Joueur1.Sexe_Homme != Joueur2.Sexe_Homme && Joueur1.Insr_Mixte == cat && Joueur1.Id_Joueur < Joueur2.Id_Joueur)
                        lbPairesDefinitives.Items.Add(ep);
                }
                else if (rbDoubleD.Checked)
                {
                    if (Joueur1.Sexe_Homme == false && Joueur2.Sexe_Homme == false && Joueur1.Insr_Double == cat && Joueur1.Id_Joueur < Joueur2.Id_Joueur)
                        lbPairesDefinitives.Items.Add(ep);

                }
                else if (rbDoubleH.Checked)
                {
                    if (Joueur1.Sexe_Homme == true && Joueur2.Sexe_Homme == true && Joueur1.Insr_Double == cat && Joueur1.Id_Joueur < Joueur2.Id_Joueur)
                        lbPairesDefinitives.Items.Add(ep);
                }

            }
            if (lbPairesDefinitives.Items.Count > 0) lbPairesDefinitives.SelectedIndex = 0;
        }
        /// <summary>
        /// Lists players registered in the current category who have no partner in the relevant
        /// field. For doubles, only the sex chosen by DD or DH is listed; for mixed, both sexes are
        /// listed. Nothing is selected afterwards, so the partner list stays empty until the user
        /// picks a player.
        /// </summary>
        private void RafraichirJoueursSeuls()
        {
            string cat = this.GetCategorie();

            lbJoueursSeuls.Items.Clear();
            lbPartenairesDispos.Items.Clear();

            var c = from s in Globale.TournoisEnCours.Joueurs_Tournoi
                    orderby s.Nom, s.Prenom
                    select s;
            foreach (RondeSuisse.Joueur j in c)
            {
                if (rbMixte.Checked)
                {
                    if (j.Partenaire_Mixte == 0 && j.Insr_Mixte == cat) lbJoueursSeuls.Items.Add(j);
                }
                else if (rbDoubleD.Checked)
                {
                    if (j.Partenaire_Double == 0 && j.Sexe_Homme == false && j.Insr_Double == cat) lbJoueursSeuls.Items.Add(j);
                }
                else if (rbDoubleH.Checked)
                {
                    if (j.Partenaire_Double == 0 && j.Sexe_Homme == true && j.Insr_Double == cat) lbJoueursSeuls.Items.Add(j);
                }

            }
        }
    }
}
