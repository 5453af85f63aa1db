using System.Linq;
using System.Windows.Forms;

namespace IxteFen
{
    class MyComboBox : ComboBox
    {
        public MyComboBox()
        {
        }


        // Disable key presses - needed to prevent user from typing a new (non-existing) string in a select list
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Handled keys are dropped, so only items already in the list can be selected.
            e.Handled = true;
        }
    }
}
