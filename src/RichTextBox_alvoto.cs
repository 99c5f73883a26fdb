/*
 * Rich text box that, on every TextChanged (including text loaded from code), finds its enclosing
 * ListeBinding and sets it to the Modification state. If no binding is found, it does nothing.
 */
using System.Windows.Forms;
using RondeSuisse.Formulaires;

namespace RondeSuisse
{

    public class RichTextBox_alvoto : RichTextBox
    {
        public RichTextBox_alvoto()
        {
            this.TextChanged += new System.EventHandler(this.RichTextBox_alvoto_TextChanged);
        }
        void RichTextBox_alvoto_TextChanged(object sender, System.EventArgs e)
        {
            ListeBinding pListeBinding = Globale.Parent_ListeBinding(this);
            if (pListeBinding != null)
                pListeBinding.ModificationEtat(ListeBinding.EtatFiche.Modification);
        }
    }
}
