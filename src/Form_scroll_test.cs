using System.Windows.Forms;

namespace IxteFen
{
    /// <summary>
    /// This form has been made as a testform only.
    /// </summary>
    public partial class Form_scroll_test : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Form_scroll_test()
        {
            // Only builds the designer layout; this form has no logic of its own.
            InitializeComponent();
        }
    }
}
