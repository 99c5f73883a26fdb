using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RondeSuisse.Tests
{
    public class DemarrageTests
    {
        [Fact]
        public void Le_demarrage_sans_fichier_donne_un_tournoi_vide_et_ouvre_les_fenetres_filles()
        {
            Outils.Ui(() =>
            {
                Globale.TournoisEnCours = null;
                mdiMain main = new mdiMain();
                Outils.Repondre(() => main.Show(), DialogResult.Cancel);
                Assert.NotNull(Globale.TournoisEnCours);
                Assert.Empty(Globale.TournoisEnCours.Joueurs_Tournoi);

                Outils.Clic(main, "tsmi_Salles_Click");
                Assert.IsType<Saisie.Salle>(main.MdiChildren.Single());
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Les_donnees_du_tournoi_sont_montrees_puis_recopiees_sur_OK()
        {
            Outils.Ui(() =>
            {
                Globale.TournoisEnCours = new Tournoi { Libelle = "Open", Nb_Sets_Gagnants = 2, Tarif2Tab3 = 12.5m };
                mdiMain main = new mdiMain();
                string libelleMontre = null, tarifMontre = null;
                Outils.Repondre(() => Outils.Clic(main, "tsmi_DataTournoi_Click"), f =>
                {
                    TextBox_alvoto libelle = Outils.Champ<TextBox_alvoto>(f, "txtLibelle");
                    TextBoxDecimal_alvoto[,] tarifs = Outils.Champ<TextBoxDecimal_alvoto[,]>(f, "txtTarif");
                    libelleMontre = libelle.Text;
                    tarifMontre = tarifs[1, 2].Text;
                    libelle.Text = "Open d'hiver";
                    tarifs[0, 1].Text = "8.5";
                    Outils.Champ<TextBoxInt_alvoto>(f, "txtReposDouble").Text = "25";
                    Outils.Champ<CheckBox_alvoto>(f, "chkEnregAuto").Checked = true;
                }, DialogResult.OK);

                Assert.Equal("Open", libelleMontre);
                Assert.Equal(12.5m, Globale.ParseDecimal(tarifMontre));
                Tournoi t = Globale.TournoisEnCours;
                Assert.Equal("Open d'hiver", t.Libelle);
                Assert.Equal(8.5m, t.Tarif1Tab2);
                Assert.Equal(12.5m, t.Tarif2Tab3);
                Assert.Equal(25, t.Tps_Repos_Double);
                Assert.True(t.Enreg_Auto);
                Assert.Equal(2, t.Nb_Sets_Gagnants);
                Scenario.Ferme(main);
            });
        }
    }
}
