using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxteFen
{
    /// <summary>
    /// Store and Cancel buttons for the parameter rows on the panels in the list. The events carry
    /// this control as sender, so one handler serves every instance through its panels.
    /// </summary>
    public partial class UserControl_StoreButton : UserControl
    {
        public List<Panel> panels = new List<Panel>();

        public event EventHandler ev_Store;
        public event EventHandler ev_Cancel;

        public UserControl_StoreButton()
        {
            InitializeComponent();
        }

        public void Enable(bool enable)
        {
            myButton_Store.Enabled = enable;
            myButton_Cancel.Enabled = enable;
        }

        private void myButton_Store_Click(object sender, EventArgs e)
        {
            if (ev_Store != null)
                ev_Store(this, e);
        }

        private void myButton_Cancel_Click(object sender, EventArgs e)
        {
            if (ev_Cancel != null)
                ev_Cancel(this, e);
        }
    }
}
