/*
 * A panel that draws its background as a partly see-through fill. The window is created with the
 * transparent extended style, and the Opaque control style stops the default background paint.
 * Each paint then fills the client area with BackColor, using an alpha worked out from Opacity,
 * and Opacity changes repaint the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IxteFen
{
    public class ExtendedPanel : Panel
    {

        private const int WS_EX_TRANSPARENT = 0x20;
        private int opacity = 50;

        public ExtendedPanel()
        {
            this.SetStyle(ControlStyles.Opaque, true);
        }

        public int Opacity
        {
            get
            {
                return opacity;
            }
            set
            {
                if (value < 0 || value > 100)
                {
                    throw new ArgumentException("value must be between 0 and 100");
                }
                opacity = value;
                Invalidate();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            // Integer arithmetic maps the 0–100 range onto alpha 0–255, so Opacity 50 gives 50 *
            // 255 / 100 = 127 and 100 gives 255.
            using (SolidBrush b = new SolidBrush(Color.FromArgb(opacity * 255 / 100, this.BackColor)))
            {
                e.Graphics.FillRectangle(b, this.ClientRectangle);
            }

            base.OnPaint(e);
        }
    }
}
