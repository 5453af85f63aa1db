/*
 * Turns clicks on the four tab buttons into separate events that carry this control as sender, and
 * recolours the buttons when TabSelect is called, so the highlight follows the state passed in
 * rather than the button that was clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxteFen
{
    /// <summary>
    /// Top bar with the tab buttons. A button raises its event; Form1 answers with TabSelect,
    /// which marks the selected tab. The Connection tab has no button: only a disconnect leads
    /// back to it, and there the tab buttons are hidden.
    /// </summary>
    public partial class UserControl_Top : UserControl
    {
        public enum TabState
        {
            tab_Connection,
            tab_Device,
            tab_Configuration,
            tab_MeassurementAndSimulation,
            tab_Support
        };

        public event EventHandler ev_Tab_Device;
        public event EventHandler ev_Tab_Configuration;
        public event EventHandler ev_Tab_MeasurementAndSimulation;
        public event EventHandler ev_Tab_Support;

        public UserControl_Top()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the button-to-state map on each call and walks all four buttons: the one whose
        /// state equals index gets the dark blue and the rest the lighter blue. For tab_Connection
        /// no button matches and all four are hidden; any other value shows them, so
        /// TabSelect(TabState.tab_Support) leaves all four visible with only Support dark.
        /// </summary>
        public void TabSelect(TabState index)
        {
            var tabs = new Dictionary<MyButton, TabState>
            {
                { myButton_Device, TabState.tab_Device },
                { myButton_Configuration, TabState.tab_Configuration },
                { myButton_MeasurementAndSimulation, TabState.tab_MeassurementAndSimulation },
                { myButton_Support, TabState.tab_Support },
            };
            foreach (var tab in tabs)
            {
                tab.Key.Visible = index != TabState.tab_Connection;
                tab.Key.BackColor = (tab.Value == index) ? Form1.colorPrivozaDarkBlue : Form1.colorPrivozaBlue;
            }
        }

        /// <summary>
        /// A click with no subscriber does nothing, and handlers receive this control, not the
        /// button, as sender.
        /// </summary>
        private void myButton_Device_Click(object sender, EventArgs e)
        {
            if (ev_Tab_Device != null)
                ev_Tab_Device(this, e);
        }

        private void myButton_Configuration_Click(object sender, EventArgs e)
        {
            if (ev_Tab_Configuration != null)
                ev_Tab_Configuration(this, e);
        }

        private void myButton_MeasurementAndSimulation_Click(object sender, EventArgs e)
        {
            if (ev_Tab_MeasurementAndSimulation != null)
                ev_Tab_MeasurementAndSimulation(this, e);
        }

        private void myButton_Support_Click(object sender, EventArgs e)
        {
            if (ev_Tab_Support != null)
                ev_Tab_Support(this, e);
        }
    }
}
