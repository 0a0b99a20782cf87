/*
 * Scales a form's child controls along with the window. On Load it records the client size and,
 * walking the whole control tree, each control's bounds and font. On every Resize it multiplies
 * those recorded values by the ratio of new to recorded client size. Only controls present at Load
 * are tracked.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENRIVIO
{
    public class AutoResizeForm : Form
    {
        /// <summary>
        /// Filled once on Load and not changed afterwards, so each resize scales from load-time
        /// values instead of compounding earlier resizes.
        /// </summary>
        private Dictionary<Control, Rectangle> originalRects = new Dictionary<Control, Rectangle>();
        private Dictionary<Control, Font> originalFonts = new Dictionary<Control, Font>();
        /// <summary>
        /// Holds the font created for each control on the previous resize, so it can be disposed
        /// once replaced.
        /// </summary>
        private Dictionary<Control, Font> scaledFonts = new Dictionary<Control, Font>();
        private Size originalSize;

        public AutoResizeForm()
        {
            Load += (s, e) =>
            {
                originalSize = ClientSize;
                StoreOriginalSizes(this);
            };
            Resize += Form_Resize;
        }

        private void StoreOriginalSizes(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                originalRects[ctrl] = new Rectangle(ctrl.Left, ctrl.Top, ctrl.Width, ctrl.Height);
                originalFonts[ctrl] = ctrl.Font;
                if (ctrl.Controls.Count > 0) StoreOriginalSizes(ctrl);
            }
        }

        private void Form_Resize(object sender, System.EventArgs e)
        {
            // A minimised window has no client area, and a font cannot be scaled to nothing.
            if (originalSize.Width == 0 || originalSize.Height == 0 || ClientSize.Width == 0 || ClientSize.Height == 0) return;

            // Example: a form loaded at 800x600 and resized to 1200x600 gives wRatio 1.5 and
            // hRatio 1.0, so a control at Left 100, Width 200 moves to Left 150 with Width 300.
            float wRatio = (float)ClientSize.Width / originalSize.Width;
            float hRatio = (float)ClientSize.Height / originalSize.Height;

            foreach (var kvp in originalRects)
            {
                Control ctrl = kvp.Key;
                Rectangle origin = kvp.Value;

                ctrl.Left = (int)(origin.Left * wRatio);
                ctrl.Top = (int)(origin.Top * hRatio);
                ctrl.Width = (int)(origin.Width * wRatio);
                ctrl.Height = (int)(origin.Height * hRatio);

                if (ctrl.Font != null)
                {
                    // Scaled from the font the control had at load, so it follows the window.
                    Font font = originalFonts[ctrl];
                    Font oldFont;
                    // The smaller ratio sizes the text for the less-stretched direction; in the
                    // example above a 9-point font stays 9 points.
                    ctrl.Font = new Font(font.FontFamily, font.Size * System.Math.Min(wRatio, hRatio), font.Style, font.Unit, font.GdiCharSet);
                    // The font made for this control on the last resize is released once it holds another.
                    if (scaledFonts.TryGetValue(ctrl, out oldFont) && oldFont != ctrl.Font) oldFont.Dispose();
                    scaledFonts[ctrl] = ctrl.Font;
                }
            }
        }
    }
}
