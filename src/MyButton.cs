/*
 * Makes a flat, borderless button with white text on Form1's blue background. It draws its own
 * disabled look: the normal paint runs first, and then the gray fill and dark-gray text are
 * painted over it.
 */
using System.Windows.Forms;
using System.Drawing;


namespace IxteFen
{
    class MyButton : Button
    {
        /// <summary>
        /// This is a public field, so each instance can change it. It is read on every disabled
        /// repaint.
        /// </summary>
        public Color ColorDisabledBackground = Color.LightGray;

        public MyButton()
        {
            this.BackColor = Form1.colorPrivozaBlue;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.ForeColor = Color.White;
            this.Font = new Font("Helvetica", this.Font.Size, FontStyle.Regular);

        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (this.Enabled)
            {
                base.OnPaint(pe);
            }
            else
            {
                base.OnPaint(pe);
                using (SolidBrush background = new SolidBrush(ColorDisabledBackground))
                {
                    // Only the clip rectangle, the area being repainted, is filled.
                    pe.Graphics.FillRectangle(background, pe.ClipRectangle);
                }
                // The text is centred by measured size. For example, a width of 100 and a text
                // width of 40 put the text at x = 30.
                pe.Graphics.DrawString(this.Text,
                    this.Font,
                    Brushes.DarkGray,
                    (this.Width - pe.Graphics.MeasureString(this.Text, this.Font).Width) / 2,
                    (this.Height / 2) - (pe.Graphics.MeasureString(this.Text, this.Font).Height / 2));
            }
        }



    }
}
