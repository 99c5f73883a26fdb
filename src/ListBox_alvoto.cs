/*
 * List box that, on each selected-index change, finds its enclosing ListeBinding through
 * Globale.Parent_ListeBinding and puts it in the Modification state. If no binding is found, it
 * does nothing.
 */
using System.Windows.Forms;
using RondeSuisse.Formulaires;

namespace RondeSuisse
{
	public class ListBox_alvoto : ListBox
    {
        public ListBox_alvoto()
        {
            this.SelectedIndexChanged += new System.EventHandler(this.ListBox_alvoto_SelectedIndexChanged);
        }
        void ListBox_alvoto_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListeBinding pListeBinding = Globale.Parent_ListeBinding(this);
            if (pListeBinding != null)
                pListeBinding.ModificationEtat(ListeBinding.EtatFiche.Modification);
        }
    }    
}
