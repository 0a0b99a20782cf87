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
                if (ctrl.Controls.Count > 0) StoreOriginalSizes(ctrl);
            }
        }

        private void Form_Resize(object sender, System.EventArgs e)
        {
            if (originalSize.Width == 0 || originalSize.Height == 0) return;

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
                    if (wRatio > 1.0f && hRatio > 1.0f)
                    {
                        ctrl.Font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size * 1.2f);
                    }
                    else
                    {
                        ctrl.Font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size * 0.8f);
                    }
                }
            }
        }
    }
}
