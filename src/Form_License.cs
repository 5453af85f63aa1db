using System.Windows.Forms;

namespace IxteFen
{
    /// <summary>
    /// Form containing the license agreement.
    /// </summary>
    public partial class Form_License : Form
    {
        /// <summary>
        /// Constructor. Sets the license text.
        /// </summary>
        public Form_License()
        {
            InitializeComponent();
            // Assigning SelectedRtf inserts the resource as formatted RTF into the still empty box
            // instead of as raw text.
            richTextBox_licence.SelectedRtf = IxteFen.Properties.Resources.agreement_B;
        }
    }
}
