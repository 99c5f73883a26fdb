using System.Windows.Forms;

namespace RondeSuisse
{
    /// <summary>
    /// Plain label; unlike the other _alvoto controls it never flags a record as modified.
    /// </summary>
    public class Label_alvoto : Label
    {
        public Label_alvoto()
        {
        }
    }    
}
