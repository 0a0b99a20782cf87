// Stand-in for the SunnyUI control library, which no registry here serves: its controls as the
// matching Windows Forms controls, with the properties that the project's designer code sets.
// FillColor is the back colour; the other looks are kept as set and not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle
    {
        Custom
    }

    public class UIGroupBox : GroupBox
    {
        public Color FillColor { get { return BackColor; } set { BackColor = value; } }

        public Color FillColor2 { get; set; }

        public UIStyle Style { get; set; }

        public ContentAlignment TextAlignment { get; set; }
    }

    public class UITextBox : TextBox
    {
        public int ButtonSymbol { get; set; }

        public Color FillColor2 { get; set; }

        public bool ShowText { get; set; }

        public UIStyle Style { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        public string Watermark { get; set; }
    }

    public class UISymbolButton : Button
    {
        public UIStyle Style { get; set; }

        public int Symbol { get; set; }

        public Font TipsFont { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        public Color FillColor { get { return BackColor; } set { BackColor = value; } }

        public Color FillColor2 { get; set; }

        public Color ItemHoverColor { get; set; }

        public Color ItemSelectForeColor { get; set; }

        public UIStyle Style { get; set; }

        public int SymbolSize { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        public string Watermark { get; set; }
    }
}
