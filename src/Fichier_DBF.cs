/*
 * Collects the current tournament's match results in an in-memory table, one row per match, and
 * writes that table out as a dBase III file through the Jet OLE DB provider. The constructor
 * defines the 58 columns. AjouteLigne looks up the match's schedule entry, hall, draw, teams and
 * players through Globale.TournoisEnCours and fills one row, handing each of the four player
 * blocks to AjouteInfomationJoueur. ExportDBF runs after the rows are added: it recreates the file
 * and inserts every row collected so far. Rows are never removed, so a second export writes them
 * all again.
 */
namespace RondeSuisse
{
	using System;
	using System.IO;
	using System.Data;
	using System.Data.OleDb;

	/// <summary>
	/// Description résumée de Fichier_DBF.
	/// </summary>
	public class Fichier_DBF
	{
		//Nom de colonnes
		private const string COL_DATE="DATE";
		/// <summary>
		/// Each name serves as the DataTable column, as the OleDbParameter name and as the key used
		/// to read the row back; the CREATE TABLE and INSERT texts spell the same names by hand and
		/// must be kept in step with these constants.
		/// </summary>
		private const string COL_NATURE="NATURE";
		private const string COL_NIVTOURN="NIVTOURN";
		private const string COL_ZONE="ZONE";
		private const string COL_DIVISION="DIVISION";
		private const string COL_POULE="POULE";
		private const string COL_TOURNOI="TOURNOI";
		private const string COL_IDRENC="IDRENC";
		private const string COL_IDMATCH="IDMATCH";
		private const string COL_STADE="STADE";
		private const string COL_DISCIPLI="DISCIPLI";
		private const string COL_NIVEAU="NIVEAU";
		private const string COL_CAT="CAT";
		/// <summary>
		/// The four player blocks share one eleven-column layout, told apart by the suffixes G, PG,
		/// P and PP; each block is filled by one call to AjouteInfomationJoueur.
		/// </summary>
		private const string COL_NUG="NUG";
		private const string COL_VG="VG";
		private const string COL_NG="NG";
		private const string COL_PG="PG";
		private const string COL_SG="SG";
		private const string COL_ANG="ANG";
		private const string COL_CPPPG="CPPPG";
		private const string COL_ECLAG="ECLAG";
		private const string COL_CLUG="CLUG";
		private const string COL_DEPG="DEPG";
		private const string COL_CLAG="CLAG";
		private const string COL_NUPG="NUPG";
		private const string COL_VPG="VPG";
		private const string COL_NPG="NPG";
		private const string COL_PPG="PPG";
		private const string COL_SPG="SPG";
		private const string COL_ANPG="ANPG";
		private const string COL_CPPPPG="CPPPPG";
		private const string COL_ECLAPG="ECLAPG";
		private const string COL_CLUPG="CLUPG";
		private const string COL_DEPPG="DEPPG";
		private const string COL_CLAPG="CLAPG";
		private const string COL_NUP="NUP";
		private const string COL_VP="VP";
		private const string COL_NP="NP";
		private const string COL_PP="PP";
		private const string COL_SP="SP";
		private const string COL_ANP="ANP";
		private const string COL_CPPPP="CPPPP";
		private const string COL_ECLAP="ECLAP";
		private const string COL_CLUP="CLUP";
		private const string COL_DEPP="DEPP";
		private const string COL_CLAP="CLAP";
		private const string COL_NUPP="NUPP";
		private const string COL_VPP="VPP";
		private const string COL_NPP="NPP";
		private const string COL_PPP="PPP";
		private const string COL_SPP="SPP";
		private const string COL_ANPP="ANPP";
		private const string COL_CPPPPP="CPPPPP";
		private const string COL_ECLAPP="ECLAPP";
		private const string COL_CLUPP="CLUPP";
		private const string COL_DEPPP="DEPPP";
		private const string COL_CLAPP="CLAPP";
		private const string COL_RES="RES";

		/// <summary>
		/// ds only holds dt; ExportDBF reads the rows back through ds.Tables[0], which is this same
		/// table.
		/// </summary>
		private DataSet ds=new DataSet();
		private DataTable dt=new DataTable("Fichier_DBF");

		public Fichier_DBF()
		{
			// Columns added without a type default to string. IDMATCH and the four DEP columns are
			// decimal, and all the others are string. Export reads values by name, so the order
			// here only shapes the in-memory table.
			ds.Tables.Add(dt);

			dt.Columns.Add(COL_DATE);
			dt.Columns.Add(COL_NATURE);
			dt.Columns.Add(COL_NIVTOURN,typeof(string));
			dt.Columns.Add(COL_ZONE,typeof(string));
			dt.Columns.Add(COL_DIVISION,typeof(string));
			dt.Columns.Add(COL_POULE,typeof(string));
			dt.Columns.Add(COL_TOURNOI,typeof(string));
			dt.Columns.Add(COL_IDRENC,typeof(string));
			// AjouteLigne stores Numero_Match as a string, and the decimal column converts it when
			// the row value is set.
			dt.Columns.Add(COL_IDMATCH,typeof(decimal));
			dt.Columns.Add(COL_STADE,typeof(string));
			dt.Columns.Add(COL_DISCIPLI,typeof(string));
			dt.Columns.Add(COL_NIVEAU,typeof(string));
			dt.Columns.Add(COL_CAT,typeof(string));
			dt.Columns.Add(COL_NUG,typeof(string));
			dt.Columns.Add(COL_VG,typeof(string));
			dt.Columns.Add(COL_NG,typeof(string));
			dt.Columns.Add(COL_PG,typeof(string));
			dt.Columns.Add(COL_SG,typeof(string));
			dt.Columns.Add(COL_ANG,typeof(string));
			dt.Columns.Add(COL_CPPPG,typeof(string));
			dt.Columns.Add(COL_ECLAG,typeof(string));
			dt.Columns.Add(COL_CLUG,typeof(string));
			dt.Columns.Add(COL_DEPG,typeof(decimal));
			dt.Columns.Add(COL_CLAG,typeof(string));
			dt.Columns.Add(COL_NUPG,typeof(string));
			dt.Columns.Add(COL_VPG,typeof(string));
			dt.Columns.Add(COL_NPG,typeof(string));
			dt.Columns.Add(COL_PPG,typeof(string));
			dt.Columns.Add(COL_SPG,typeof(string));
			dt.Columns.Add(COL_ANPG,typeof(string));
			dt.Columns.Add(COL_CPPPPG,typeof(string));
			dt.Columns.Add(COL_ECLAPG,typeof(string));
			dt.Columns.Add(COL_CLUPG,typeof(string));
			dt.Columns.Add(COL_DEPPG,typeof(decimal));
			dt.Columns.Add(COL_CLAPG,typeof(string));
			dt.Columns.Add(COL_NUP,typeof(string));
			dt.Columns.Add(COL_VP,typeof(string));
			dt.Columns.Add(COL_NP,typeof(string));
			dt.Columns.Add(COL_PP,typeof(string));
			dt.Columns.Add(COL_SP,typeof(string));
			dt.Columns.Add(COL_ANP,typeof(string));
			dt.Columns.Add(COL_CPPPP,typeof(string));
			dt.Columns.Add(COL_ECLAP,typeof(string));
			dt.Columns.Add(COL_CLUP,typeof(string));
			dt.Columns.Add(COL_DEPP,typeof(decimal));
			dt.Columns.Add(COL_CLAP,typeof(string));
			dt.Columns.Add(COL_NUPP,typeof(string));
			dt.Columns.Add(COL_VPP,typeof(string));
			dt.Columns.Add(COL_NPP,typeof(string));
			dt.Columns.Add(COL_PPP,typeof(string));
			dt.Columns.Add(COL_SPP,typeof(string));
			dt.Columns.Add(COL_ANPP,typeof(string));
			dt.Columns.Add(COL_CPPPPP,typeof(string));
			dt.Columns.Add(COL_ECLAPP,typeof(string));
			dt.Columns.Add(COL_CLUPP,typeof(string));
			dt.Columns.Add(COL_DEPPP,typeof(decimal));
			dt.Columns.Add(COL_CLAPP,typeof(string));
			dt.Columns.Add(COL_RES,typeof(string));
		}

		/// <summary>
		/// Adds one row for sMatch, or nothing at all. If the schedule entry, its hall, the draw,
		/// either team or either team's first player cannot be found, it returns before any row is
		/// created and shows no message.
		/// </summary>
		public void AjouteLigne(Match sMatch)
		{
			Echeancier e=Globale.TournoisEnCours.Recherche_Echeancier(sMatch.Id_Echeancier);
			if(e==null){return;}
			Salle s=Globale.TournoisEnCours.Recherche_Salle(e.Id_Salle);
			if(s==null){return;}
			Tableau t=Globale.TournoisEnCours.Recherche_Tableau(sMatch.Id_Tableau);if(t==null){return;}
			// The match date is the hall's start date plus the schedule entry's day offset.
			DateTime dt=s.Date_Debut.AddDays(e.Jour);
			// Builds YYMMDD text. Only four-digit years are accepted, and any other year skips the
			// match. Characters 2 and 3 of the year are kept, and the month and day are padded to
			// two digits.
			string stDateTmp=dt.Year.ToString();if(stDateTmp.Length!=4){return;}
			string stDate=stDateTmp.Substring(2,2);
			stDateTmp=dt.Month.ToString();if(stDateTmp.Length==1){stDateTmp="0"+stDateTmp;}
			stDate+=stDateTmp;
			stDateTmp=dt.Day.ToString();if(stDateTmp.Length==1){stDateTmp="0"+stDateTmp;}
			stDate+=stDateTmp;

			int i=0;
			// GetResultatDBF returns the text stored in RES and, through i, chooses the side. When
			// i is 1, team 1's players fill the G and PG blocks and team 2's fill P and PP; any
			// other value swaps the two teams.
			string stVic=sMatch.GetResultatDBF(ref i);

			Equipe e1=Globale.TournoisEnCours.Recherche_Equipe(sMatch.Id_Equipe1);if(e1==null){return;}
			Equipe e2=Globale.TournoisEnCours.Recherche_Equipe(sMatch.Id_Equipe2);if(e2==null){return;}
			Joueur j1; Joueur j2;Joueur j3;Joueur j4;
			if(i==1)
			{
				// Only each team's first player is required; second players may be null, and a
				// null player produces an empty block.
				j1=Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur1);if(j1==null){return;}
				j2=Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur1);if(j2==null){return;}
				j3=Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur2);
				j4=Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur2);
			}
			else
			{
				j1=Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur1);if(j1==null){return;}
				j2=Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur1);if(j2==null){return;}
				j3=Globale.TournoisEnCours.Recherche_Joueur(e2.Id_Joueur2);
				j4=Globale.TournoisEnCours.Recherche_Joueur(e1.Id_Joueur2);
			}

			// this.dt is required here because the local DateTime named dt above hides the field.
			DataRow dr = this.dt.NewRow();
			dr[Fichier_DBF.COL_DATE]=stDate;
			dr[Fichier_DBF.COL_NATURE]="TOURN";
			dr[Fichier_DBF.COL_NIVTOURN]="DEP";
			dr[Fichier_DBF.COL_ZONE]="";
			dr[Fichier_DBF.COL_DIVISION]="";
			dr[Fichier_DBF.COL_POULE]="";
			// The tournament label comes from the global current tournament; ZONE, DIVISION,
			// POULE, IDRENC and STADE stay empty.
			dr[Fichier_DBF.COL_TOURNOI]=Globale.TournoisEnCours.Libelle;
			dr[Fichier_DBF.COL_IDRENC]="";
			dr[Fichier_DBF.COL_IDMATCH]=sMatch.Numero_Match.ToString();
			dr[Fichier_DBF.COL_STADE]="";
			// The discipline, level and category all come from the draw, through its own
			// conversion methods.
			dr[Fichier_DBF.COL_DISCIPLI]=t.GetTypeDBF();
			dr[Fichier_DBF.COL_NIVEAU]=t.Categorie;
			dr[Fichier_DBF.COL_CAT]=t.GetCatDBF();

			// j1 and its partner j3 come first, then j2 and its partner j4, so each side's two
			// players sit side by side in the file.
			AjouteInfomationJoueur(j1,t,dr,
				Fichier_DBF.COL_NUG,
				Fichier_DBF.COL_VG,
				Fichier_DBF.COL_NG,
				Fichier_DBF.COL_PG,
				Fichier_DBF.COL_SG,
				Fichier_DBF.COL_ANG,
				Fichier_DBF.COL_CPPPG,
				Fichier_DBF.COL_ECLAG,
				Fichier_DBF.COL_CLUG,
				Fichier_DBF.COL_DEPG,
				Fichier_DBF.COL_CLAG);
			AjouteInfomationJoueur(j3,t,dr,
				Fichier_DBF.COL_NUPG,
				Fichier_DBF.COL_VPG,
				Fichier_DBF.COL_NPG,
				Fichier_DBF.COL_PPG,
				Fichier_DBF.COL_SPG,
				Fichier_DBF.COL_ANPG,
				Fichier_DBF.COL_CPPPPG,
				Fichier_DBF.COL_ECLAPG,
				Fichier_DBF.COL_CLUPG,
				Fichier_DBF.COL_DEPPG,
				Fichier_DBF.COL_CLAPG);
			AjouteInfomationJoueur(j2,t,dr,
				Fichier_DBF.COL_NUP,
				Fichier_DBF.COL_VP,
				Fichier_DBF.COL_NP,
				Fichier_DBF.COL_PP,
				Fichier_DBF.COL_SP,
				Fichier_DBF.COL_ANP,
				Fichier_DBF.COL_CPPPP,
				Fichier_DBF.COL_ECLAP,
				Fichier_DBF.COL_CLUP,
				Fichier_DBF.COL_DEPP,
				Fichier_DBF.COL_CLAP);
			AjouteInfomationJoueur(j4,t,dr,
				Fichier_DBF.COL_NUPP,
				Fichier_DBF.COL_VPP,
				Fichier_DBF.COL_NPP,
				Fichier_DBF.COL_PPP,
				Fichier_DBF.COL_SPP,
				Fichier_DBF.COL_ANPP,
				Fichier_DBF.COL_CPPPPP,
				Fichier_DBF.COL_ECLAPP,
				Fichier_DBF.COL_CLUPP,
				Fichier_DBF.COL_DEPPP,
				Fichier_DBF.COL_CLAPP);

			dr[Fichier_DBF.COL_RES]=stVic;
			// The row joins the table only after every column is set, so an exception while
			// filling it leaves dt unchanged.
			this.dt.Rows.Add(dr);
		}

		/// <summary>
		/// Writes one player's eleven columns, whose names are passed in, so that the same code
		/// serves all four blocks. c1 to c4 are always written empty.
		/// </summary>
		private void AjouteInfomationJoueur(Joueur joueur,Tableau tableau,DataRow dr
			,string Licence,string c1,string Nom,string Prenom,string Sexe,string c2,string c3,string c4,string Club,string Dep,string Classement)
		{
			if(joueur!=null)
			{
				var c=Globale.TournoisEnCours.Recherche_Club(joueur.Id_Club);
				dr[Licence]=joueur.Num_Licence;
				dr[c1]="";
				dr[Nom]=joueur.Nom;
				dr[Prenom]=joueur.Prenom;
				dr[Sexe]=joueur.Sexe_Homme?"M":"F";
				dr[c2]="";
				dr[c3]="";
				dr[c4]="";
				// A player whose club is not found gets an empty club code and department 0, as an
				// absent player does: the DEP columns are decimal.
				dr[Club]=c==null?"":c.Sigle;
				dr[Dep]=c==null?0m:c.Departement;
				// The ranking is the player's singles, mixed or doubles value, chosen by the draw
				// kind; a draw that is neither singles nor mixed counts as doubles.
				if(tableau.isSimple()){dr[Classement]=joueur.Insr_Simple;}
				else
				{
					if(tableau.isMixte()){dr[Classement]=joueur.Insr_Mixte;}
					else{dr[Classement]=joueur.Insr_Double;}
				}
			}
			else
			{
				dr[Licence]="";
				dr[c1]="";
				dr[Nom]="";
				dr[Prenom]="";
				dr[Sexe]="";
				dr[c2]="";
				dr[c3]="";
				dr[c4]="";
				dr[Club]="";
				dr[Dep]=0m;
				dr[Classement]="";
			}
		}

		/// <summary>
		/// Recreates stFileName as a dBase table and inserts every row collected so far. A failure
		/// at any step, from deleting the old file to an insert, is shown with Globale.Alerte and
		/// not rethrown. Rows inserted before the failure stay in the file.
		/// </summary>
		public void ExportDBF(string stFileName)
		{
			try
			{
				FileInfo fi=new FileInfo(stFileName);
				// The old file is deleted first, because CREATE TABLE fails on a table that
				// already exists.
				if(File.Exists(stFileName)){File.Delete(stFileName);}
				// With the dBase driver the connection points at the folder and each file in it is
				// a table, so the table name is the file name. Brackets are stripped out because
				// one inside the name would end the quoted name early.
				string stTable="["+fi.Name.Replace("[","").Replace("]","")+"]";
				using(OleDbConnection MyConnection = new OleDbConnection(
							"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fi.Directory + ";Extended Properties=dBase III"
					)
				)
				{
					MyConnection.Open();
					// Every column is created as varchar(50), so the decimal IDMATCH and DEP
					// values are written as text.
					string createstatement = " CREATE TABLE " + stTable + " ( " +
						"[DATE] varchar(50), " + 
						" [NATURE] varchar(50), " + 
						"[NIVTOURN] varchar(50), " + 
						"[ZONE] varchar(50), " + 
						"[DIVISION] varchar(50), " + 
						" [POULE] varchar(50), " + 
						"[TOURNOI] varchar(50), " + 
						"[IDRENC] varchar(50), " + 
						"[IDMATCH] varchar(50), " + 
						" [STADE] varchar(50), " + 
						"[DISCIPLI] varchar(50), " + 
						"[NIVEAU] varchar(50), " + 
						"[CAT] varchar(50), " + 
						" [NUG] varchar(50), " + 
						"[VG] varchar(50), " + 
						"[NG] varchar(50), " + 
						"[PG] varchar(50), " + 
						"[SG] varchar(50), " + 
						" [ANG] varchar(50), " + 
						"[CPPPG] varchar(50), " + 
						"[ECLAG] varchar(50), " + 
						"[CLUG] varchar(50), " + 
						"[DEPG] varchar(50), " + 
						"[CLAG] varchar(50), " + 
						" [NUPG] varchar(50), " + 
						"[VPG] varchar(50), " + 
						"[NPG] varchar(50), " + 
						"[PPG] varchar(50), " + 
						"[SPG] varchar(50), " + 
						" [ANPG] varchar(50), " + 
						"[CPPPPG] varchar(50), " + 
						"[ECLAPG] varchar(50), " + 
						"[CLUPG] varchar(50), " + 
						"[DEPPG] varchar(50), " + 
						"[CLAPG] varchar(50), " + 
						" [NUP] varchar(50), " + 
						"[VP] varchar(50), " + 
						"[NP] varchar(50), " + 
						"[PP] varchar(50), " + 
						"[SP] varchar(50), " + 
						" [ANP] varchar(50), " + 
						"[CPPPP] varchar(50), " + 
						"[ECLAP] varchar(50), " + 
						"[CLUP] varchar(50), " + 
						"[DEPP] varchar(50), " + 
						"[CLAP] varchar(50), " + 
						" [NUPP] varchar(50), " + 
						"[VPP] varchar(50), " + 
						"[NPP] varchar(50), " + 
						"[PPP] varchar(50), " + 
						"[SPP] varchar(50), " + 
						" [ANPP] varchar(50), " + 
						"[CPPPPP] varchar(50), " + 
						"[ECLAPP] varchar(50), " + 
						"[CLUPP] varchar(50), " + 
						"[DEPPP] varchar(50), " + 
						"[CLAPP] varchar(50), " + 
						" [RES] varchar(50) )";
					OleDbCommand createcommand = new OleDbCommand(createstatement);
					createcommand.Connection=MyConnection;
					createcommand.ExecuteNonQuery();

					// lstCol must list the columns in the same order as the INSERT statement,
					// because OLE DB ? placeholders are bound by position and the parameter names
					// play no part.
					string[] lstCol={COL_DATE,COL_NATURE,COL_NIVTOURN,COL_ZONE,COL_DIVISION,COL_POULE,COL_TOURNOI,COL_IDRENC,COL_IDMATCH,COL_STADE,COL_DISCIPLI,COL_NIVEAU,COL_CAT
										,COL_NUG,COL_VG,COL_NG,COL_PG,COL_SG,COL_ANG,COL_CPPPG,COL_ECLAG,COL_CLUG,COL_DEPG,COL_CLAG
										,COL_NUPG,COL_VPG,COL_NPG,COL_PPG,COL_SPG,COL_ANPG,COL_CPPPPG,COL_ECLAPG,COL_CLUPG,COL_DEPPG,COL_CLAPG
										,COL_NUP,COL_VP,COL_NP,COL_PP,COL_SP,COL_ANP,COL_CPPPP,COL_ECLAP,COL_CLUP,COL_DEPP,COL_CLAP
										,COL_NUPP,COL_VPP,COL_NPP,COL_PPP,COL_SPP,COL_ANPP,COL_CPPPPP,COL_ECLAPP,COL_CLUPP,COL_DEPPP,COL_CLAPP,COL_RES};

					// There are 58 columns and 58 placeholders. Adding a column means changing the
					// constants, the constructor, CREATE TABLE, this statement and lstCol
					// together.
					string statement = "INSERT INTO " + stTable + 
						" ([DATE],[NATURE],[NIVTOURN],[ZONE],[DIVISION],[POULE],[TOURNOI],[IDRENC],[IDMATCH],[STADE],[DISCIPLI],[NIVEAU],[CAT]" +
						",[NUG],[VG],[NG],[PG],[SG],[ANG],[CPPPG],[ECLAG],[CLUG],[DEPG],[CLAG]" +
						",[NUPG],[VPG],[NPG],[PPG],[SPG],[ANPG],[CPPPPG],[ECLAPG],[CLUPG],[DEPPG],[CLAPG]" +
						",[NUP],[VP],[NP],[PP],[SP],[ANP],[CPPPP],[ECLAP],[CLUP],[DEPP],[CLAP]" +
						",[NUPP],[VPP],[NPP],[PPP],[SPP],[ANPP],[CPPPPP],[ECLAPP],[CLUPP],[DEPPP],[CLAPP]" +
						",[RES]" +
						") VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

					foreach(DataRow dr in ds.Tables[0].Rows)
					{
						// A new command is built for each row so it gets its own 58 parameters;
						// each value is read from the row by column name.
						OleDbCommand updatecommand = new OleDbCommand(statement, MyConnection);					
						foreach(string st in lstCol)
						{
							OleDbParameter param = new OleDbParameter(st, dr[st]);
							updatecommand.Parameters.Add(param);
						}
						updatecommand.ExecuteNonQuery();
					}
				}
			}
			catch(Exception Ex)
			{
				Globale.Alerte(Ex.Message);
			}
		}
	}
}
