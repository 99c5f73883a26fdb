/*
 * Combo box that, whenever its selected index changes (including a change made from code), finds
 * its enclosing ListeBinding through Globale.Parent_ListeBinding and sets it to Modification. If
 * no binding is found, it does nothing.
 */
using System.Windows.Forms;
using RondeSuisse.Formulaires;

namespace RondeSuisse
{

    public class ComboBox_alvoto : ComboBox
    {
        public ComboBox_alvoto()
        {
            this.SelectedIndexChanged += new System.EventHandler(this.ComboBox_alvoto_SelectedIndexChanged);
        }
        void ComboBox_alvoto_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListeBinding pListeBinding = Globale.Parent_ListeBinding(this);
            if (pListeBinding != null)
                pListeBinding.ModificationEtat(ListeBinding.EtatFiche.Modification);
        }
    }    
}
