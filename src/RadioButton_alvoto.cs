/*
 * Radio button that sets its enclosing ListeBinding to Modification on each CheckedChanged.
 * Picking one button in a group also unchecks another, so both raise the event.
 */
using System.Windows.Forms;
using RondeSuisse.Formulaires;

namespace RondeSuisse
{
    public class RadioButton_alvoto : RadioButton
    {
        public RadioButton_alvoto()
        {
            this.CheckedChanged += new System.EventHandler(this.RadioButton_alvoto_CheckedChanged);
        }
        void RadioButton_alvoto_CheckedChanged(object sender, System.EventArgs e)
        {
            ListeBinding pListeBinding = Globale.Parent_ListeBinding(this);
            if (pListeBinding != null)
                pListeBinding.ModificationEtat(ListeBinding.EtatFiche.Modification);
        }
    }    
}
