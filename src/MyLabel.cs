/*
 * Makes a label with Form1's blue text colour and a regular Helvetica font at the default size.
 */
using System.Windows.Forms;
using System.Drawing;


namespace IxteFen
{
    class MyLabel : Label
    {

        public MyLabel()
        {
            this.ForeColor = Form1.colorPrivozaBlue;

            this.Font = new Font("Helvetica", this.Font.Size, FontStyle.Regular);
        }
    }
}
