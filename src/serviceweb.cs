/*
 * Fetches a player's licence data from a remote JSON service over HTTP GET.
 * Appel_Web_Service_FFBaD builds one request URL from the credentials, a function name and the
 * Param body, and returns the raw reply. Get_Information_Licence chains three calls: ranking by
 * licence and date, then the club instance, then the league instance whose ID comes from the club
 * reply. It picks each field out with a substring search, not a JSON parser.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace RondeSuisse
{
	internal class serviceweb
	{
			
		/// <summary>
		/// Sent, JSON-escaped, in the AuthJson parameter of every request.
		/// </summary>
		public String Login = "<login>";
		public String PassWord = "<password>";

		
		public String Appel_Web_Service_FFBaD(string stFonction, String Parametres)
		{
			// Stays empty only when the service answers with an empty body; a failed request
			// throws instead.
			String buffer = "";
			// Parametres is the inside of the Param object, without braces. For example, function
			// F with "\"A\":\"1\"" yields QueryJson={"Function":"F","Param":{"A":"1"}}. Both JSON
			// texts are escaped for the query string, so '&', '+' or '#' in a value stays in it.
			String FFBAD = Properties.Settings.Default.Adresse_Service_Web + "?AuthJson=" + Uri.EscapeDataString(@"{""Login"":""" + Echappement_JSON(Login) + @""",""Password"":""" + Echappement_JSON(PassWord) + @"""}") + "&QueryJson=" + Uri.EscapeDataString(@"{""Function"":""" + stFonction + @""",""Param"":{" + Parametres + "}}");

			HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(FFBAD);

			try
			{
				// Recupération de la réponse du service web de la FFbad
				WebResponse httpResponse = httpRequest.GetResponse();
				using (Stream httpResponseStream = httpResponse.GetResponseStream())
				{
					StreamReader sr = new StreamReader(httpResponseStream, System.Text.Encoding.UTF8);
					buffer = sr.ReadToEnd();
				}
			}
			catch (WebException ex)
			{
				// Recupération du message d'erreur
				WebResponse httpResponse = ex.Response;
				// Response is null when no HTTP reply arrived, for example on a connection
				// failure. Otherwise the body of the error reply is shown to the user before the
				// exception is rethrown to the caller.
				if (httpResponse != null)
				{
					using (Stream httpResponseStream = httpResponse.GetResponseStream())
					{
						StreamReader reader = new StreamReader(httpResponseStream, System.Text.Encoding.GetEncoding("utf-8"));
						MessageBox.Show(reader.ReadToEnd());
					}
				}
				throw;
			}

			return buffer;
		}

		/// <summary>
		/// A value placed inside a JSON string: backslashes and double quotes are escaped.
		/// </summary>
		private static String Echappement_JSON(string pValeur)
		{
			return pValeur.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}

		/// <summary>
		/// Finds the first "key":" in the text and returns everything up to the next double quote;
		/// for {"A":"xy","B":2}, key A gives xy. A missing key, or one whose value is not a quoted
		/// string (such as B), gives an empty string.
		/// </summary>
		private String Recuperation_JSON_Element(string pContenu, string pCle)
		{
			string suff = "\"" + pCle + "\":\"";
			int Indice_Debut = pContenu.IndexOf(suff);
			if (Indice_Debut == -1)
				return string.Empty;
			String str = pContenu.Substring(Indice_Debut + suff.Length);
			Indice_Debut = str.IndexOf("\"");
			return str.Substring(0 , Indice_Debut);
		}

		public decimal String2Decimal(string p)
		{
			decimal retour;

			string stDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

			// Both '.' and ',' become the culture's separator, so "12.5" parses as 12.5 whatever
			// the culture. Empty or unparseable text gives 0.
			string s = p.Replace(".", stDecimalSeparator).Replace(",", stDecimalSeparator);
			if (!decimal.TryParse(s, out retour))
				return 0;
			else
				return retour;
		}


		public Service_Web_Info_Joueur Get_Information_Licence(string stNumLicence, DateTime dt)
		{
			Service_Web_Info_Joueur pMonJoueur = new Service_Web_Info_Joueur();

			// Param1 holds a one-element array with the licence and Param2 the date as yyyy-MM-dd.
			// An empty reply returns null before any field is read.
			string Reponse = Appel_Web_Service_FFBaD("ws_getrankingallbyarrayoflicencedate", "\"Param1\":[\"" + Echappement_JSON(stNumLicence) + "\"],\"Param2\":\"" + dt.ToString("yyyy-MM-dd") + "\"");
			if (Reponse == "")
				return null;

            pMonJoueur.Joueur_Nom = Recuperation_JSON_Element(Reponse, "PER_NOM");
			pMonJoueur.Joueur_Prenom =Recuperation_JSON_Element(Reponse, "PER_PRENOM");
			pMonJoueur.Joueur_Licence = stNumLicence;
			// True only when PER_PES_ID is exactly "1"; any other or missing value gives false.
			pMonJoueur.Joueur_Sexe_Homme = Recuperation_JSON_Element(Reponse, "PER_PES_ID") == "1";
			pMonJoueur.Joueur_Categorie = Recuperation_JSON_Element(Reponse, "JOC_NOM_COURT");
			pMonJoueur.Joueur_Class_Simple = Recuperation_JSON_Element(Reponse, "SIMPLE_NOM");
			pMonJoueur.Joueur_Class_Double = Recuperation_JSON_Element(Reponse, "DOUBLE_NOM");
			pMonJoueur.Joueur_Class_Mixte = Recuperation_JSON_Element(Reponse, "MIXTE_NOM");
			pMonJoueur.Joueur_Moy_Simple = String2Decimal(Recuperation_JSON_Element(Reponse, "SIMPLE_COTE_FFBAD"));
			pMonJoueur.Joueur_Moy_Double = String2Decimal(Recuperation_JSON_Element(Reponse, "DOUBLE_COTE_FFBAD"));
			pMonJoueur.Joueur_Moy_Mixte = String2Decimal(Recuperation_JSON_Element(Reponse, "MIXTE_COTE_FFBAD"));

			// Recupération des infirmations du Lique et du club
			string INS_ID = Recuperation_JSON_Element(Reponse, "INS_ID");
			string InfoInstance = Appel_Web_Service_FFBaD("ws_getinstancedetailbyinstance", "\"ID_Instance\":\"" + Echappement_JSON(INS_ID) + "\"");
			if (InfoInstance == "")
				return null;

			// Club sigle, name and department come from the ranking reply, while the web site,
			// phone, mail and city below come from the instance detail.
			pMonJoueur.Club_Sigle = Recuperation_JSON_Element(Reponse, "INS_SIGLE");
			pMonJoueur.Club_Libelle = Recuperation_JSON_Element(Reponse, "INS_NOM");
			pMonJoueur.Club_Departement = Recuperation_JSON_Element(Reponse, "INS_NUMERO_DEPT");

			pMonJoueur.Club_Web = Recuperation_JSON_Element(InfoInstance, "INS_SITE_WEB");
			pMonJoueur.Club_Tel = Recuperation_JSON_Element(InfoInstance, "INS_TEL");
			pMonJoueur.Club_Mail = Recuperation_JSON_Element(InfoInstance, "INS_MAIL");
			pMonJoueur.Club_Ville = Recuperation_JSON_Element(InfoInstance, "INS_VILLE");


			// La Ligue est un club, on s'en sert donc de l'ID de la ligue pour faire une nouvelle demande d'info
			string INS_INS_ID_LIGUE = Recuperation_JSON_Element(InfoInstance, "INS_INS_ID_LIGUE");
			// The league is looked up as an instance, using the ID given in the club detail. An
			// empty reply to this third call still returns null and discards the fields already
			// filled.
			string InfoLigue = Appel_Web_Service_FFBaD("ws_getinstancedetailbyinstance", "\"ID_Instance\":\"" + Echappement_JSON(INS_INS_ID_LIGUE) + "\"");
			if (InfoLigue == "")
				return null;

            pMonJoueur.Ligue_Sigle = Recuperation_JSON_Element(InfoLigue, "INS_SIGLE");
            pMonJoueur.Ligue_Libelle = Recuperation_JSON_Element(InfoLigue, "INS_NOM");

			return pMonJoueur;
		}

	}


}
