/*
 * Checkbox that, on every check change (including one set from code), finds its enclosing
 * ListeBinding through Globale.Parent_ListeBinding and puts it in the Modification state. If no
 * binding is found, it does nothing.
 */
using System.Windows.Forms;
using RondeSuisse.Formulaires;

namespace RondeSuisse
{

    public class CheckBox_alvoto : CheckBox
    {
        public CheckBox_alvoto()
        {
            this.CheckedChanged += new System.EventHandler(this.CheckBox_alvoto_CheckedChanged);
        }
        void CheckBox_alvoto_CheckedChanged(object sender, System.EventArgs e)
        {
            ListeBinding pListeBinding = Globale.Parent_ListeBinding(this);
            if (pListeBinding != null)
                pListeBinding.ModificationEtat(ListeBinding.EtatFiche.Modification);
        }
    }
}
