// Stand-in for the Windows-only Jet OLE DB provider ("Microsoft.Jet.OLEDB.4.0", dBase III), which
// Mono does not have. It replaces the System.Data.OleDb classes with the members Fichier_DBF calls
// and does the driver's work for its two statements: CREATE TABLE [file] ( [col] varchar(n), ... )
// writes an empty dBase III file of that name in the Data Source folder, and
// INSERT INTO [file] ([col], ...) VALUES (?, ...) appends one record, the ? markers bound by position.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    public class OleDbConnection : IDisposable
    {
        internal string Dossier;

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            Dossier = m.Groups[1].Value.Trim();
        }

        public void Open()
        {
            if (!Directory.Exists(Dossier)) throw new InvalidOperationException("Dossier introuvable : " + Dossier);
        }

        public void Dispose() { }
    }

    public class OleDbParameter
    {
        public string ParameterName;
        public object Value;

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter> { }

    public class OleDbCommand
    {
        private static readonly Encoding Texte = Encoding.GetEncoding(1252);
        private readonly string sql;

        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string commandText) { sql = commandText; }

        public OleDbCommand(string commandText, OleDbConnection connection) : this(commandText) { Connection = connection; }

        public int ExecuteNonQuery()
        {
            Match create = Regex.Match(sql, @"^\s*CREATE\s+TABLE\s*\[([^\]]+)\]", RegexOptions.IgnoreCase);
            if (create.Success)
            {
                var champs = new List<KeyValuePair<string, int>>();
                foreach (Match c in Regex.Matches(sql.Substring(create.Length), @"\[([^\]]+)\]\s*varchar\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase))
                    champs.Add(new KeyValuePair<string, int>(c.Groups[1].Value, int.Parse(c.Groups[2].Value)));
                Creer(Fichier(create.Groups[1].Value), champs);
                return 0;
            }
            Match insert = Regex.Match(sql, @"^\s*INSERT\s+INTO\s*\[([^\]]+)\]\s*\(([^)]*)\)\s*VALUES", RegexOptions.IgnoreCase);
            if (insert.Success)
            {
                var valeurs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                MatchCollection colonnes = Regex.Matches(insert.Groups[2].Value, @"\[([^\]]+)\]");
                if (colonnes.Count != Parameters.Count) throw new InvalidOperationException("Nombre de paramètres incorrect.");
                for (int i = 0; i < colonnes.Count; i++)
                    valeurs[colonnes[i].Groups[1].Value] = EnTexte(Parameters[i].Value);
                Ajouter(Fichier(insert.Groups[1].Value), valeurs);
                return 1;
            }
            throw new NotSupportedException("Instruction non reconnue : " + sql);
        }

        private string Fichier(string table)
        {
            return Path.Combine(Connection.Dossier, Path.HasExtension(table) ? table : table + ".dbf");
        }

        private static string EnTexte(object valeur)
        {
            if (valeur == null || valeur is DBNull) return "";
            return Convert.ToString(valeur, CultureInfo.InvariantCulture);
        }

        private static void Creer(string fichier, List<KeyValuePair<string, int>> champs)
        {
            if (File.Exists(fichier)) throw new InvalidOperationException("La table existe déjà : " + fichier);
            int longueurEnregistrement = 1;
            foreach (var c in champs) longueurEnregistrement += c.Value;
            using (var w = new BinaryWriter(File.Create(fichier)))
            {
                DateTime d = DateTime.Today;
                w.Write((byte)0x03);
                w.Write((byte)(d.Year - 1900)); w.Write((byte)d.Month); w.Write((byte)d.Day);
                w.Write(0);                                         // nombre d'enregistrements
                w.Write((short)(32 + 32 * champs.Count + 1));       // longueur de l'en-tête
                w.Write((short)longueurEnregistrement);
                w.Write(new byte[17]); w.Write((byte)0x03); w.Write(new byte[2]); // pilote de langue : Windows ANSI
                foreach (var c in champs)
                {
                    byte[] nom = new byte[11];
                    Encoding.ASCII.GetBytes(c.Key.ToUpperInvariant(), 0, Math.Min(10, c.Key.Length), nom, 0);
                    w.Write(nom);
                    w.Write((byte)'C');
                    w.Write(0);
                    w.Write((byte)c.Value);
                    w.Write((byte)0);
                    w.Write(new byte[14]);
                }
                w.Write((byte)0x0D);
                w.Write((byte)0x1A);
            }
        }

        private static void Ajouter(string fichier, Dictionary<string, string> valeurs)
        {
            using (var f = new FileStream(fichier, FileMode.Open, FileAccess.ReadWrite))
            {
                var r = new BinaryReader(f);
                f.Position = 4;
                int nombre = r.ReadInt32();
                int longueurEntete = r.ReadInt16();
                int longueurEnregistrement = r.ReadInt16();
                var enregistrement = new byte[longueurEnregistrement];
                for (int i = 0; i < enregistrement.Length; i++) enregistrement[i] = (byte)' ';
                int position = 1;
                for (int champ = 32; champ < longueurEntete - 1; champ += 32)
                {
                    f.Position = champ;
                    string nom = Encoding.ASCII.GetString(r.ReadBytes(11)).TrimEnd('\0');
                    f.Position = champ + 16;
                    int longueur = r.ReadByte();
                    string valeur;
                    if (valeurs.TryGetValue(nom, out valeur))
                    {
                        byte[] octets = Texte.GetBytes(valeur);
                        Array.Copy(octets, 0, enregistrement, position, Math.Min(longueur, octets.Length));
                    }
                    position += longueur;
                }
                f.Position = longueurEntete + (long)nombre * longueurEnregistrement;
                f.Write(enregistrement, 0, enregistrement.Length);
                f.WriteByte(0x1A);
                f.SetLength(f.Position);
                f.Position = 4;
                new BinaryWriter(f).Write(nombre + 1);
            }
        }
    }
}
