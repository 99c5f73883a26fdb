using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace RondeSuisse.Tests
{
    /// <summary>Fichier > Exportation DBF and XML, Extra > Exportation, on the played tournament.</summary>
    public class ExportTests
    {
        static Tournoi T { get { return Globale.TournoisEnCours; } }

        /// <summary>Reads a dBase III file back: field names, then each record's values.</summary>
        static List<Dictionary<string, string>> LitDbf(string fichier, out List<string> champs)
        {
            byte[] b = File.ReadAllBytes(fichier);
            Assert.Equal(0x03, b[0]);
            int nombre = BitConverter.ToInt32(b, 4), entete = BitConverter.ToInt16(b, 8), longueur = BitConverter.ToInt16(b, 10);
            Assert.Equal(0x0D, b[entete - 1]);
            Assert.Equal(0x1A, b[entete + nombre * longueur]);
            Assert.Equal(entete + nombre * longueur + 1, b.Length);
            champs = new List<string>();
            var longueurs = new List<int>();
            for (int p = 32; p < entete - 1; p += 32)
            {
                champs.Add(Encoding.ASCII.GetString(b, p, 11).TrimEnd('\0'));
                Assert.Equal((byte)'C', b[p + 11]);
                longueurs.Add(b[p + 16]);
            }
            var lignes = new List<Dictionary<string, string>>();
            for (int r = 0; r < nombre; r++)
            {
                int p = entete + r * longueur;
                Assert.Equal((byte)' ', b[p++]);
                var ligne = new Dictionary<string, string>();
                for (int c = 0; c < champs.Count; p += longueurs[c], c++)
                    ligne[champs[c]] = Encoding.GetEncoding(1252).GetString(b, p, longueurs[c]).TrimEnd();
                lignes.Add(ligne);
            }
            return lignes;
        }

        [Fact]
        public void Exportation_DBF_des_matchs_termines()
        {
            string fichier = Path.Combine(Path.GetTempPath(), "resultats.dbf");
            File.Delete(fichier);
            List<Match> termines = null;
            Outils.Ui(() =>
            {
                mdiMain main;
                Scenario.Joue(out main);
                // A winner whose club is not found gets an empty club and department 0.
                Joueur sansClub = T.Recherche_Joueur(T.Recherche_Equipe(Scenario.Matchs(Scenario.Tableau("SH"), 1)[1].Id_Equipe1).Id_Joueur1);
                sansClub.Id_Club = 99;
                termines = T.Matchs.Where(m => m.Etat == Match.Etat_Match.Termine && m.Id_Equipe2 >= 0)
                    .OrderBy(m => m.Id_Tableau).ThenBy(m => m.Tour_Jeu).ThenBy(m => m.Numero_Match).ToList();
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Export_DBF_Click"), f => Outils.Fichier(f, fichier));
                Assert.Equal("Exportation terminée.", Outils.Messages.Last());
                List<string> champs;
                List<Dictionary<string, string>> lignes = LitDbf(fichier, out champs);
                Assert.Equal(58, champs.Count);
                Assert.Equal("DATE", champs[0]);
                Assert.Equal("RES", champs[57]);
                Assert.Equal(termines.Select(m => m.Numero_Match.ToString()), lignes.Select(l => l["IDMATCH"]));
                for (int i = 0; i < termines.Count; i++)
                {
                    string r = "";
                    Match m = termines[i];
                    Equipe g = T.Recherche_Equipe(m.EquipeGagnante(2, ref r) == 1 ? m.Id_Equipe1 : m.Id_Equipe2);
                    Assert.Equal(T.Recherche_Joueur(g.Id_Joueur1).Num_Licence, lignes[i]["NUG"]);
                    Assert.Equal(DateTime.Today.ToString("yyMMdd"), lignes[i]["DATE"]);
                }
                Assert.Equal("59", lignes[0]["DEPG"]);
                Dictionary<string, string> ligneSansClub = lignes.Single(l => l["NUG"] == sansClub.Num_Licence);
                Assert.Equal("", ligneSansClub["CLUG"]);
                Assert.Equal("0", ligneSansClub["DEPG"]);
                Scenario.Ferme(main);
            });
            Assert.Equal(6, termines.Count);
        }

        [Fact]
        public void Exportation_XML_des_resultats()
        {
            string fichier = Path.Combine(Path.GetTempPath(), "resultats.xml");
            File.Delete(fichier);
            Outils.Ui(() =>
            {
                mdiMain main;
                Saisie.Lancement lancement = Scenario.Joue(out main);
                Scenario.Score(lancement, Scenario.Matchs(Scenario.Tableau("DH"), 1)[0], false, "21-19", "15-21", "21-17");
                T.Joueurs_Tournoi.Single(j => j.Nom == "H1").Cpp_Simple = 1234.5m;
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Export_XML_Click"), f => Outils.Fichier(f, fichier));
                Assert.Equal("Exportation terminée.", Outils.Messages.Last());
                Scenario.Ferme(main);
            });
            XElement resultats = XElement.Load(fichier);
            Assert.Equal("RESULTS", resultats.Name.LocalName);
            Assert.Equal(2, resultats.Descendants("CLUB").Count());
            Assert.Equal(8, resultats.Descendants("PERSON").Count());
            Assert.Contains(resultats.Descendants("CLASS_SINGLE"), c => (string)c.Attribute("CPPH") == "1234.50");
            XElement mixte = resultats.Descendants("EVENT").Single(e => e.Descendants("MATCH").Any(m => (string)m.Attribute("DISCIPLINE") == "DX"));
            Assert.Equal("Mx", (string)mixte.Attribute("DISC_EVENT") ?? mixte.Elements().First(x => x.Name.LocalName == "DISC_EVENT").Value);
            Assert.DoesNotContain(resultats.Descendants("MATCH"), m => (string)m.Attribute("DISCIPLINE") == "Mx");
            // The three-set DH match: every set on both pairs, the winner on the first.
            List<XElement> paires = resultats.Descendants("MATCH").Single(m => (string)m.Attribute("DISCIPLINE") == "DH").Elements("PAIR").ToList();
            Assert.Equal("SET1=\"21\" SET2=\"15\" SET3=\"21\"", string.Join(" ", paires[0].Element("SCORING").Attributes()));
            Assert.Equal("SET1=\"19\" SET2=\"21\" SET3=\"17\"", string.Join(" ", paires[1].Element("SCORING").Attributes()));
            Assert.Equal("1", (string)paires[0].Attribute("WINNER"));
            // Six played matches and the two byes (won 21-0 21-0) of the odd draws.
            Assert.Equal(8, resultats.Descendants("MATCH").Count());
            // Each draw's first round has its own id.
            List<string> tours = resultats.Descendants("ROUND").Select(r => (string)r.Attribute("IDROUND")).ToList();
            Assert.Equal(5, tours.Distinct().Count());
            Assert.Equal(5, tours.Count);
        }

        [Fact]
        public void Une_licence_vide_ou_nulle_refuse_l_exportation_et_nomme_le_joueur()
        {
            Outils.Ui(() =>
            {
                mdiMain main = Scenario.Saisie();
                T.Joueurs_Tournoi.Single(j => j.Nom == "H2").Num_Licence = "0000 ";
                T.Joueurs_Tournoi.Single(j => j.Nom == "F3").Num_Licence = "";
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Export_XML_Click"));
                string alerte = Outils.Messages.Single();
                Assert.Contains("Paul H2", alerte);
                Assert.Contains("Lea F3", alerte);
                Assert.DoesNotContain("Paul H1", alerte);
                Scenario.Ferme(main);
            });
        }

        [Fact]
        public void Extra_exportation_classe_les_equipes_de_chaque_tableau()
        {
            string fichier = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ficheres.xml");
            File.Delete(fichier);
            Outils.Ui(() =>
            {
                mdiMain main;
                Scenario.Joue(out main);
                Outils.Repondre(() => Outils.Clic(main, "tsmi_Exportation_Click"));
                Scenario.Ferme(main);
            });
            XElement res = XElement.Load(fichier);
            List<XElement> sd = res.Elements("resultat").Where(r => (string)r.Element("type") == "SD" && (string)r.Element("categorie") == "A").ToList();
            Assert.Equal(new[] { "1", "2", "3" }, sd.Select(r => (string)r.Element("place")));
            Assert.Equal("06500007", (string)sd[0].Element("licence1"));
            Assert.Equal(15, res.Elements("resultat").Count());
            Assert.Equal(2, res.Elements("resultat").Count(r => r.Element("licence2") != null && (string)r.Element("type") == "DH"));
        }
    }
}
