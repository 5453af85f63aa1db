using System;
using System.Windows.Forms;

namespace IxteFen
{
    /// <summary>
    /// Support text and the button that shows the licence agreement.
    /// </summary>
    public partial class UserControl_Support : UserControl
    {
        public UserControl_Support()
        {
            InitializeComponent();
        }

        private void myButton_License_Click(object sender, EventArgs e)
        {
            new Form_License().Show();
        }
    }
}
