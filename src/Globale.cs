/*
 * Static helpers shared across the program: the tournament being worked on, XML save and load of a
 * Tournoi, entity escaping of accented letters, Windows Forms message boxes, a search up the
 * control tree, small text-file helpers and lenient number parsing. All state is static. The
 * escape table is filled on first use, and TournoisEnCours stays null until something assigns it.
 * Loading and export code report failures through Alerte instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace RondeSuisse
{
    public class Globale
    {

        public enum TEtatFiche { Affichage, Creation, Modification };
        /// <summary>
        /// Maps each accented letter and the euro sign to its named HTML entity; it stays empty
        /// until Normal2CaractSpeciaux first fills it.
        /// </summary>
        public static Hashtable htCaractSpeciaux = new Hashtable();

        private static void RemplitCaractSpeciaux()
        {
            htCaractSpeciaux.Add("É", "&Eacute;");
            htCaractSpeciaux.Add("é", "&eacute;");
            htCaractSpeciaux.Add("è", "&egrave;");
            htCaractSpeciaux.Add("È", "&Egrave;");
            htCaractSpeciaux.Add("ê", "&ecirc;");
            htCaractSpeciaux.Add("Ê", "&Ecirc;");
            htCaractSpeciaux.Add("ë", "&euml;");
            htCaractSpeciaux.Add("Ë", "&Euml;");
            htCaractSpeciaux.Add("ç", "&ccedil;");
            htCaractSpeciaux.Add("Ç", "&Ccedil;");
            htCaractSpeciaux.Add("ù", "&ugrave;");
            htCaractSpeciaux.Add("Ù", "&Ugrave;");
            htCaractSpeciaux.Add("û", "&ucirc;");
            htCaractSpeciaux.Add("Û", "&Ucirc;");
            htCaractSpeciaux.Add("ü", "&uuml;");
            htCaractSpeciaux.Add("Ü", "&Uuml;");
            htCaractSpeciaux.Add("ô", "&ocirc;");
            htCaractSpeciaux.Add("Ô", "&Ocirc;");
            htCaractSpeciaux.Add("à", "&agrave;");
            htCaractSpeciaux.Add("À", "&Agrave;");
            htCaractSpeciaux.Add("â", "&acirc;");
            htCaractSpeciaux.Add("Â", "&Acirc;");
            htCaractSpeciaux.Add("î", "&icirc;");
            htCaractSpeciaux.Add("Î", "&Icirc;");
            htCaractSpeciaux.Add("ï", "&iuml;");
            htCaractSpeciaux.Add("Ï", "&Iuml;");
            htCaractSpeciaux.Add("€", "&euro;");
        }

        /// <summary>
        /// Converti une chaine de caractère normal en caractère spéciaux
        /// </summary>
        /// <param name="stText">Chaine de caractère </param>
        /// <returns>chaine convertie</returns>
        public static string Normal2CaractSpeciaux(string stText)
        {
            // The count check limits filling to the first call; filling again would throw, because
            // Hashtable.Add rejects a key that is already present.
            if (htCaractSpeciaux.Count == 0) { RemplitCaractSpeciaux(); }
            // Ampersands are escaped before the accented letters, because escaping them afterwards
            // would turn the & of each inserted entity into &amp;.
            stText = stText.Replace("&", "&amp;");
            // The replacement order does not matter. Each key is a single non-ASCII character and
            // no entity text contains one, so no replacement can create a new match. For example
            // "Été & co" becomes "&Eacute;t&eacute; &amp; co".
            IEnumerator i = htCaractSpeciaux.GetEnumerator();
            for (int j = 0; j < htCaractSpeciaux.Count; j++)
            {
                i.MoveNext();
                string stCarNormal = ((System.Collections.DictionaryEntry)i.Current).Key.ToString();
                string stCarSpecial = ((System.Collections.DictionaryEntry)i.Current).Value.ToString();
                stText = stText.Replace(stCarNormal, stCarSpecial);
            }
            return stText;
        }

        /// <summary>
        /// The tournament being worked on. It is null until set, and code that reads it, such as
        /// the lookups in Fichier_DBF, assumes it has been set.
        /// </summary>
        public static Tournoi TournoisEnCours = null;

        /// <summary>
        /// Sérialisation des compétitions
        /// </summary>
        /// <param name="ptournois"></param>
        /// <returns></returns>
        public static string Serialize_Tournoi(Tournoi ptournois)
        {
            try
            {
                // new UTF8Encoding() writes no byte-order mark, so the returned string starts
                // directly with the XML. An error is written to the console and yields an empty
                // string instead of an exception.
                UTF8Encoding encoding = new UTF8Encoding();
                MemoryStream memStream = new MemoryStream();
                XmlSerializer xmlstream = new XmlSerializer(typeof(Tournoi));
                XmlTextWriter xmltxtwriter = new XmlTextWriter(memStream, encoding);

                xmlstream.Serialize(xmltxtwriter, ptournois);

                return encoding.GetString(memStream.ToArray());
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "";
            }
        }
        /// <summary>
        /// Dé-sérialisation des compétitions
        /// </summary>
        /// <param name="pXml"></param>
        /// <returns></returns>
        public static Tournoi Deserialize_Tournoi(string pXml)
        {
            try
            {
                UTF8Encoding encoding = new UTF8Encoding();
                XmlSerializer xs = new XmlSerializer(typeof(Tournoi));
                MemoryStream memStream = new MemoryStream(encoding.GetBytes(pXml));
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is forbidden and no resolver is set, so loading cannot pull in
                // external entities or documents.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                Tournoi ret = (Tournoi)xs.Deserialize(XmlReader.Create(memStream, settings));

                // A file with no categories gets one for each value of enumLibellePoona, each
                // labelled with that value's name.
                if (ret.Categories.Count == 0)
                {
                    //pour charger les catégories
                    foreach (CategorieCompositionEquipe.enumLibellePoona i in Enum.GetValues(typeof(CategorieCompositionEquipe.enumLibellePoona)))
                        ret.Categories.Add(new CategorieCompositionEquipe(i.ToString(), i));
                }

                return ret;
            }
            catch
            {
                // Any failure, including malformed XML, shows an alert and returns null, so
                // callers must check the result.
                Globale.Alerte("Erreur de chargement du fichier");
                return null;
            }
        }

        #region Boites de dialogue

        /// <summary>
        /// Affichage d'un Question avec les Boutons Oui Non
        /// </summary>
        /// <param name="pTitre"></param>
        /// <param name="pMessage"></param>
        /// <returns></returns>
        public static DialogResult OuiNon(string pTitre, string pMessage)
        {
            return MessageBox.Show(pMessage, pTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Affichage d''un Question avec les Boutons Oui Non Annuler
        /// </summary>
        /// <param name="pTitre"></param>
        /// <param name="pMessage"></param>
        /// <returns></returns>
        public static DialogResult OuiNonAnnuler(string pTitre, string pMessage)
        {
            return MessageBox.Show(pMessage, pTitre, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Affichage d'une information
        /// </summary>
        /// <param name="pMessage"></param>
        /// <returns></returns>
        public static DialogResult Information(string pMessage)
        {
            return MessageBox.Show(pMessage, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Affichage d'un message d'erreur
        /// </summary>
        /// <param name="pMessage"></param>
        /// <returns></returns>
        public static DialogResult Alerte(string pMessage)
        {

            return MessageBox.Show(pMessage, "Alerte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }

        #endregion Boites de dialogue

        /// <summary>
        /// Retourne le controle ListeBinding d'un Controle
        /// </summary>
        /// <param name="myControl"></param>
        /// <returns></returns>

        public static RondeSuisse.Formulaires.ListeBinding Parent_ListeBinding(Control myControl)
        {
            // Starts with the control itself and then follows Parent links upward. The type test
            // comes first and is false for null, so reaching the top returns null.
            for (Control myParentControl = myControl; ; myParentControl = myParentControl.Parent)
            {
                if (myParentControl is RondeSuisse.Formulaires.ListeBinding)
                    return (RondeSuisse.Formulaires.ListeBinding)myParentControl;
                if (myParentControl == null)
                    return null;
            }
        }

        public static string ReadFile(string stFile)
        {
            // StreamReader detects the encoding from a byte-order mark and otherwise reads UTF-8.
            using (TextReader tr = new StreamReader(stFile))
                return tr.ReadToEnd();
        }
        public static void WriteAppendFile(string stFile, string stChaine)
        {
            StreamWriter ts;
            // Appends stChaine and a line break to an existing file, or creates the file when it
            // is absent.
            if (System.IO.File.Exists(stFile))
            {
                ts = new System.IO.StreamWriter(stFile, true);
            }
            else
            {
                ts = System.IO.File.CreateText(stFile);
            }
            if (ts != null)
            {
                using (ts)
                {
                    ts.WriteLine(stChaine);
                }
            }
        }
        public static bool WriteCreateFile(string stFile, string stChaine)
        {
            // CreateText replaces any existing content with stChaine and a line break.
            StreamWriter ts = System.IO.File.CreateText(stFile);
            if (ts != null)
            {
                using (ts)
                {
                    ts.WriteLine(stChaine);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string Heure2String(int iHeure, int iMinute)
        {
            // The hour is not padded and the minutes are, so 9 and 5 give "9h05".
            return iHeure.ToString() + "h" + iMinute.ToString().PadLeft(2, '0');
        }

        public static int ParseInt(string stText)
        {
            int iNombre;
            // Null, malformed or out-of-range text gives 0, so a result of 0 cannot be told apart
            // from bad input.
            try{iNombre = int.Parse(stText);}
            catch{iNombre=0;}
            return iNombre;
        }
        public static decimal ParseDecimal(string stText)
        {
            decimal dNombre;
            string stSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; 
            // Both '.' and ',' become the current culture's decimal separator, so "3.5" and "3,5"
            // both give 3.5. Text containing both, such as "1,234.5", then holds two separators
            // and falls back to 0, as null does.
            try{dNombre = decimal.Parse(stText.Replace(".",stSep).Replace(",",stSep));}
            catch{dNombre=0;}
            return dNombre;
        }
        public static int Max(int i1,int i2)
        {
            if (i1 > i2)
            {return i1;}
            else
            {return i2;}
        }
    }
}
