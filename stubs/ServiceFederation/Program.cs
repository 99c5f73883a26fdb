// Stand-in for the badminton federation's outside servers, on this machine:
// - its REST web service (the licence look-up of serviceweb): GET /rest/?AuthJson=...&QueryJson=...
//   answers ws_getrankingallbyarrayoflicencedate and ws_getinstancedetailbyinstance from
//   Donnees/federation.xml, with an empty body for a licence or instance it does not hold;
//   the login is not checked (no sign-in service is rebuilt);
// - its download site of club and player files (Importation): GET .../<name>.xml serves that file
//   from Donnees/.
// Usage: mono ServiceFederation.exe [prefix], prefix http://127.0.0.1:8765/ by default.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ServiceFederation
{
    static class Program
    {
        static readonly string Donnees = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Donnees");

        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8765/");
            listener.Start();
            Console.WriteLine("ServiceFederation: " + listener.Prefixes.First());
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Repondre(ctx); }
                catch (Exception e) { Console.Error.WriteLine(e); ctx.Response.StatusCode = 500; }
                ctx.Response.Close();
            }
        }

        static void Repondre(HttpListenerContext ctx)
        {
            string chemin = ctx.Request.Url.AbsolutePath;
            byte[] corps;
            if (chemin.TrimEnd('/').EndsWith("/rest"))
            {
                ctx.Response.ContentType = "application/json; charset=utf-8";
                corps = Encoding.UTF8.GetBytes(Requete(ctx.Request.QueryString["QueryJson"] ?? ""));
            }
            else
            {
                string fichier = Path.Combine(Donnees, Path.GetFileName(chemin));
                if (!fichier.EndsWith(".xml") || !File.Exists(fichier)) { ctx.Response.StatusCode = 404; return; }
                ctx.Response.ContentType = "text/xml";
                corps = File.ReadAllBytes(fichier);
            }
            ctx.Response.OutputStream.Write(corps, 0, corps.Length);
        }

        static string Requete(string query)
        {
            XElement federation = XElement.Load(Path.Combine(Donnees, "federation.xml"));
            string fonction = Regex.Match(query, "\"Function\"\\s*:\\s*\"([^\"]*)\"").Groups[1].Value;
            if (fonction == "ws_getrankingallbyarrayoflicencedate")
            {
                string licence = Regex.Match(query, "\"Param1\"\\s*:\\s*\\[\\s*\"([^\"]*)\"").Groups[1].Value;
                XElement j = federation.Elements("joueur").FirstOrDefault(x => (string)x.Attribute("licence") == licence);
                XElement club = j == null ? null : Instance(federation, (string)j.Attribute("club"));
                if (club == null) return "";
                return "{\"Retour\":[" + Json(
                    "PER_NOM", j, "nom", "PER_PRENOM", j, "prenom", "PER_PES_ID", j, "sexe", "JOC_NOM_COURT", j, "categorie",
                    "SIMPLE_NOM", j, "simple", "DOUBLE_NOM", j, "double", "MIXTE_NOM", j, "mixte",
                    "SIMPLE_COTE_FFBAD", j, "coteSimple", "DOUBLE_COTE_FFBAD", j, "coteDouble", "MIXTE_COTE_FFBAD", j, "coteMixte",
                    "INS_ID", club, "id", "INS_SIGLE", club, "sigle", "INS_NOM", club, "nom", "INS_NUMERO_DEPT", club, "dept") + "]}";
            }
            if (fonction == "ws_getinstancedetailbyinstance")
            {
                XElement i = Instance(federation, Regex.Match(query, "\"ID_Instance\"\\s*:\\s*\"([^\"]*)\"").Groups[1].Value);
                if (i == null) return "";
                return "{\"Retour\":" + Json("INS_ID", i, "id", "INS_SIGLE", i, "sigle", "INS_NOM", i, "nom", "INS_TEL", i, "tel",
                    "INS_MAIL", i, "mail", "INS_VILLE", i, "ville", "INS_SITE_WEB", i, "web", "INS_INS_ID_LIGUE", i, "ligue") + "}";
            }
            return "";
        }

        static XElement Instance(XElement federation, string id)
        {
            return federation.Elements("instance").FirstOrDefault(x => (string)x.Attribute("id") == id);
        }

        /// <summary>Compact JSON object; each key is followed by the element and attribute it takes its value from.</summary>
        static string Json(params object[] cles)
        {
            StringBuilder sb = new StringBuilder("{");
            for (int i = 0; i < cles.Length; i += 3)
            {
                string valeur = (string)((XElement)cles[i + 1]).Attribute((string)cles[i + 2]) ?? "";
                if (i > 0) sb.Append(',');
                sb.Append('"').Append(cles[i]).Append("\":\"").Append(valeur.Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
            }
            return sb.Append('}').ToString();
        }
    }
}
