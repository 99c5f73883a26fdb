using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace RondeSuisse
{
    public class TypeCompositionEquipe
    {
        public string Libelle = "";
        public TypeCompositionEquipe(string Libelle)
        {
            this.Libelle = Libelle;
        }

        public override string ToString()
        {
            return Libelle;
        }

    }

    public class CategorieCompositionEquipe
    {
        private string _Libelle;
        [XmlAttribute("Libelle")]
        public string Libelle
        {
            get { return _Libelle; }
            set { _Libelle = value; }
        }

        [XmlAttribute("LibellePoona")]
        public enumLibellePoona LibellePoona
        {
            get
            {
                return _LibellePoona;
            }
            set
            {
                _LibellePoona = value;
            }
        }
        private enumLibellePoona _LibellePoona = enumLibellePoona.D;

        private CategorieCompositionEquipe()
        {
        }

        public CategorieCompositionEquipe(string Libelle, enumLibellePoona LibellePoona)
        {
            this.Libelle = Libelle;
            this.LibellePoona = LibellePoona;
        }

        public override string ToString()
        {
            return Libelle;
        }

        public enum enumLibellePoona
        {
            N = 0,
            R = 1,
            D = 2,
            P = 3,
            NC = 4,
            Elite = 5,
            Benjamin = 6,
            Cadet = 7,
            Junior = 8,
            Minime = 9,
            Poussin = 10,
            Veteran = 11,
        }
    }

    public class Data_Tournoi
    {
        public static string FileName = "";
        private static List<TypeCompositionEquipe> _Type = null;
        private static List<TypeCompositionEquipe> _TypeSimple = null;
        private static List<TypeCompositionEquipe> _TypeDouble = null;

        public enum Type_Inscription
        {
            Simple = 0,
            Double = 1,
            Mixte = 2,
        }

        public Data_Tournoi()
        {
        }

        public static bool Sauvegarde(bool bDemande)
        {
            return Sauvegarde(bDemande, false);
        }

        public static bool Sauvegarde(bool bDemande, bool bRevenirSurFichierOrig)
        {
            string stFichierOrig = FileName;
            if (bDemande || FileName.Length == 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "alvoto files (*.alvoto)|*.alvoto";
                if (sfd.ShowDialog() != DialogResult.OK)
                    return false;
                FileName = sfd.FileName;
            }
            string stXml = Globale.Serialize_Tournoi(Globale.TournoisEnCours);
            XmlDocument doc = new XmlDocument();
            doc.InnerXml = stXml;
            doc.Save(FileName);
            if (bRevenirSurFichierOrig)
                FileName = stFichierOrig;
            return true;
        }

        public static List<TypeCompositionEquipe> Type
        {
            get
            {
                if (_Type != null)
                    return _Type;
                _Type = new List<TypeCompositionEquipe>();
                _Type.Add(new TypeCompositionEquipe("SH"));
                _Type.Add(new TypeCompositionEquipe("SD"));
                _Type.Add(new TypeCompositionEquipe("DH"));
                _Type.Add(new TypeCompositionEquipe("DD"));
                _Type.Add(new TypeCompositionEquipe("Mx"));
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        public static List<TypeCompositionEquipe> TypeSimple
        {
            get
            {
                if (_TypeSimple != null)
                    return _TypeSimple;
                _TypeSimple = new List<TypeCompositionEquipe>();
                _TypeSimple.Add(new TypeCompositionEquipe("SH"));
                _TypeSimple.Add(new TypeCompositionEquipe("SD"));
                return _TypeSimple;
            }
            set
            {
                _TypeSimple = value;
            }
        }

        public static List<TypeCompositionEquipe> TypeDouble
        {
            get
            {
                if (_TypeDouble != null)
                    return _TypeDouble;
                _TypeDouble = new List<TypeCompositionEquipe>();
                _TypeDouble.Add(new TypeCompositionEquipe("DH"));
                _TypeDouble.Add(new TypeCompositionEquipe("DD"));
                _TypeDouble.Add(new TypeCompositionEquipe("Mx"));
                return _TypeDouble;
            }
            set
            {
                _TypeDouble = value;
            }
        }
    }
}
