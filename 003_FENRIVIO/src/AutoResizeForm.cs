using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENRIVIO
{
    public class AutoResizeForm : Form
    {
        private Dictionary<Control, Rectangle> originalRects = new Dictionary<Control, Rectangle>();
        private Size originalSize;

        public AutoResizeForm()
        {
            this.Load += (s, e) =>
            {
                originalSize = this.ClientSize;
                StoreOriginalSizes(this);
            };
            this.Resize += Form_Resize;
        }

        private void StoreOriginalSizes(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                originalRects[ctrl] = new Rectangle(ctrl.Left, ctrl.Top, ctrl.Width, ctrl.Height);
                if (ctrl.Controls.Count > 0) StoreOriginalSizes(ctrl);
            }
        }

        private void Form_Resize(object sender, System.EventArgs e)
        {
            if (originalSize.Width == 0 || originalSize.Height == 0) return;
            float xRatio = (float)ClientSize.Width / originalSize.Width;
            float yRatio = (float)ClientSize.Height / originalSize.Height;

            foreach (var kvp in originalRects)
            {
                Control ctrl = kvp.Key;
                Rectangle rect = kvp.Value;
                ctrl.Left = (int)(rect.Left * xRatio);
                ctrl.Top = (int)(rect.Top * yRatio);
                ctrl.Width = (int)(rect.Width * xRatio);
                ctrl.Height = (int)(rect.Height * yRatio);
                if (ctrl.Font != null)
                {
                    if (xRatio > 1f && yRatio > 1f) ctrl.Font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size * 1.2f);
                    else ctrl.Font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size * 0.8f);
                }
            }
        }
    }
}
