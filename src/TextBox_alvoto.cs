/*
 * Text boxes that report every edit to the enclosing ListeBinding, plus three variants that check
 * their text on Validating: integers, decimals written with either '.' or ',', and dates rewritten
 * with a two-digit year. A failed check cancels Validating, so focus stays in the box until the
 * text is corrected or restored.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RondeSuisse.Formulaires;

namespace RondeSuisse
{

    /// <summary>
    /// Any TextChanged, including one from AffectationValeur or from a subclass rewriting its own
    /// text, puts the enclosing binding in the Modification state. Obligatoire only stores the
    /// flag; TestObligatoire performs the check.
    /// </summary>
    public class TextBox_alvoto : TextBox, IObligatoire
    {
        bool bObligatoire;
        #region IObligatoire Membres
        public bool Obligatoire
        {
            get { return bObligatoire; }
            set { bObligatoire = value; }
        }
        #endregion

        public bool TestObligatoire()
        {
            // Whitespace counts as empty, so "  " gives false.
            return this.Text.Trim().Length > 0;
        }
        public void AffectationValeur(string stValeur)
        { this.Text = stValeur; }

        public string RecuperationValeur()
        { return this.Text; }

        public TextBox_alvoto()
        {
            this.TextChanged += new System.EventHandler(this.TextBox_alvoto_TextChanged);
        }
        void TextBox_alvoto_TextChanged(object sender, System.EventArgs e)
        {
            ListeBinding pListeBinding = Globale.Parent_ListeBinding(this);
            // Null when the box is not inside a binding form; the edit is then not tracked.
            if (pListeBinding != null)
                pListeBinding.ModificationEtat(ListeBinding.EtatFiche.Modification);
        }
    }

    public class TextBoxInt_alvoto : TextBox_alvoto
    {
        public TextBoxInt_alvoto()
        {
            // Controle la saisie
            this.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_alvoto_Validating);
        }

        public void AffectationValeurInt(int iValeur)
        { this.Text = iValeur.ToString(); }

        public int RecuperationValeurInt()
        { return Globale.ParseInt(this.Text); }

        private void TextBoxInt_alvoto_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextBoxInt_alvoto)
            {
                // Empty text passes, so an integer field may be left blank.
                if (this.Text.Length > 0)
                {
                    try
                    {
                        int.Parse(this.Text);
                    }
                    catch (FormatException)
                    {
                        Globale.Alerte("Format du nombre entier incorrect!");
                        this.SelectAll();
                        // Cancelling Validating keeps focus in the box, and SelectAll lets the
                        // user overwrite the whole entry.
                        e.Cancel = true;
                    }
                }
            }
        }
    }

    public class TextBoxDecimal_alvoto : TextBox_alvoto
    {
        public TextBoxDecimal_alvoto()
        {
            // Controle la saisie
            this.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxDecimal_alvoto_Validating);
        }
        
        public void AffectationValeurDecimal(decimal iValeur)
        { this.Text = iValeur.ToString(); }

        
        public decimal RecuperationValeurDecimal()
        { return Globale.ParseDecimal(this.Text); }

        private void TextBoxDecimal_alvoto_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextBoxDecimal_alvoto)
            {
                if (this.Text.Length > 0)
                {
                    string stDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                    try
                    {
                        // Both '.' and ',' become the current culture's separator, so with ',' as
                        // separator "2.75" and "2,75" both parse as 2.75. The converted text is
                        // only tested; the box keeps what the user typed.
                        Decimal.Parse(this.Text.Replace(".", stDecimalSeparator).Replace(",", stDecimalSeparator));
                    }
                    catch (FormatException)
                    {
                        Globale.Alerte("Format du nombre décimal incorrect!");
                        this.SelectAll();
                        e.Cancel = true;
                    }
                }
            }
        }
    }

    public class TextBoxDate_alvoto : TextBox_alvoto
    {

        /// <summary>
        /// Empty text counts as valid here, unlike IsValidDate(), which returns false for it.
        /// Unparseable text raises an alert as well as returning false.
        /// </summary>
        public bool Validate_Date()
        {
            if (this.Text.Length == 0)
                return true;

            try
            {
                DateTime.Parse(this.Text);
                return true;
            }
            catch
            {
                Globale.Alerte("La Date n'est pas valide");
                return false;
            }
        }

        // Date numérique min
        private System.DateTime DateMin = new System.DateTime(1899, 12, 31);
        // Ancienne valeur saisie dans le control
        private string stOldTextDate = "";
        // Flag anticyclique du text box
        private bool TextChangedEnCours = false;

        public TextBoxDate_alvoto()
        {
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxDate_alvoto_KeyDown);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxDate_alvoto_Validating);

            // Raz des flag
            TextChangedEnCours = false;
        }

        private void ChangeText(DateTime dtTemp)
        {
            // The '/' in the custom format is replaced by the current culture's date separator,
            // and the year has two digits, so reading the text back relies on the culture's
            // two-digit-year rule.
            this.Text = dtTemp.ToString("dd/MM/yy"); // 03/01/02
        }

        /// <summary>
        /// Writes a parsed date into the box, holding TextChangedEnCours during the write so that a
        /// nested call made while the text is being set does nothing. An empty string just clears
        /// the box.
        /// </summary>
        private void TransformText(string stText)
        {
            // Gestion de l'annticyclisme
                if (!TextChangedEnCours && stText.Length != 0)
                {
                    TextChangedEnCours = true;
                    ChangeText(System.DateTime.Parse(stText));
                    TextChangedEnCours = false;
                }
            else
                    if (stText.Length == 0)
                        this.Text = "";
        }
        private void TextBoxDate_alvoto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (true != this.DesignMode)
            {
                // Only text that differs from the last accepted value is reparsed. An empty box is
                // left as is and is not stored as the accepted value.
                if (stOldTextDate != this.Text)
                {
                    if (this.Text.Length != 0)
                    {
                        try
                        {
                            ChangeText(System.DateTime.Parse(this.Text));
                            stOldTextDate = this.Text;
                        }
                        catch
                        {
                            // An unparseable date reverts to the last accepted text and cancels
                            // validation, so focus stays in the box.
                            this.Text = stOldTextDate;
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        private void TextBoxDate_alvoto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F3 fills in today's date, taken from its short-date string and rewritten in the
            // box's own format.
            if (e.KeyCode == Keys.F3)
                TransformText(System.DateTime.Now.ToShortDateString());
        }
        public DateTime RecuperationDate()
        {
            // Empty or unparseable text yields DateTime.MinValue, so callers test for that value
            // instead of catching an error.
            if (this.Text.Length == 0)
                return DateTime.MinValue;

            try
            {
                return DateTime.Parse(this.Text); 
            }
            catch
            {
                return DateTime.MinValue;
            }
        }
	
		public Boolean IsValidDate()
		{
			if (this.Text.Length == 0)
				return false;

			try
			{				
				DateTime.Parse(this.Text);
				return true;
			}
			catch
			{
				return false;
			}
		}

        // Test la date pass en paramètre
        // valid : retoutne true dans ce cas, dtdate dont la date saisie
        // false : retourne false dans le cas où la date saisie n'est pas une date
        public Boolean IsValidDate(string stDate, out DateTime dtDate)
        {
            try
            {
                dtDate = DateTime.Parse(stDate);
                return true;
            }
            catch
            {
                // On failure the out value is set to the current time, so callers should use it
                // only when the result is true.
                dtDate = DateTime.Now;
                return false;
            }
        }

        // idem
        public Boolean IsValidDate(DateTime dtDate)
        {
            // Formats the date with the current culture and parses it back. The out argument
            // writes only to the local parameter, so the caller's value is unchanged.
            return IsValidDate(dtDate.ToString(), out dtDate);
        }
    }
}
