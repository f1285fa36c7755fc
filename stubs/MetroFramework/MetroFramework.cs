// Stand-in for the MetroFramework UI library, which this machine's NuGet does not serve: the types
// and members the GUI's files use, each on the WinForms control it extends and working as that
// control. Styles, themes and scrollbar settings are only stored; a tile draws its image and count.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { White, Silver, Blue, Green, Orange, Red }

    public enum MetroThemeStyle { Light }

    public enum MetroLabelSize { Small, Tall }

    public static class MetroMessageBox
    {
        /// <summary>
        /// Shows the plain WinForms message box here, unlike MetroFramework, whose MetroMessageBox
        /// draws its own styled box over the owner form.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, title, buttons, icon);
        }
    }
}

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component, ISupportInitialize
    {
        public MetroStyleManager(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl Owner { get; set; }

        /// <summary>
        /// Owner and Style are only stored here. MetroFramework's style manager applies its style
        /// to the owner's controls.
        /// </summary>
        public MetroColorStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class MetroToolTip : ToolTip
    {
        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public MetroStyleManager StyleManager { get; set; }
    }
}

namespace MetroFramework.Forms
{
    public enum MetroFormTextAlign { Right }

    public class MetroForm : Form
    {
        public Components.MetroStyleManager StyleManager { get; set; }

        public MetroFormTextAlign TextAlign { get; set; }

        /// <summary>
        /// Whether the user may resize the window.
        /// </summary>
        public bool Resizable
        {
            // This maps onto the WinForms border style here, while MetroFramework's form stays
            // borderless and handles resizing itself.
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public bool UseSelectable { get; set; }
    }

    public class MetroLabel : Label
    {
        public MetroColorStyle Style { get; set; }

        public MetroLabelSize FontSize { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        public MetroTextBox()
        {
            CustomButton = new MetroButton();
        }

        public MetroButton CustomButton { get; private set; }

        public bool UseSelectable { get; set; }

        public Color WaterMarkColor { get; set; }

        public Font WaterMarkFont { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }

        public bool UseCustomBackColor { get; set; }
    }

    public class MetroProgressSpinner : Control
    {
        public int Maximum { get; set; }

        public int Value { get; set; }

        public bool UseSelectable { get; set; }
    }

    /// <summary>
    /// A button that shows its TileImage at the top left and, when above 0, its TileCount at the
    /// top right.
    /// </summary>
    public class MetroTile : Button
    {
        private Image tileImage;

        public MetroTile()
        {
            TextAlign = ContentAlignment.BottomLeft;
        }

        public Control ActiveControl { get; set; }

        public MetroColorStyle Style { get; set; }

        public bool UseSelectable { get; set; }

        public bool UseTileImage { get; set; }

        public int TileCount { get; set; }

        public Image TileImage
        {
            get { return tileImage; }
            set
            {
                tileImage = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (UseTileImage && TileImage != null)
                e.Graphics.DrawImage(TileImage, 4, 4);
            if (TileCount > 0)
            {
                var count = TileCount.ToString();
                using (var font = new Font(Font.FontFamily, 16, FontStyle.Bold))
                    e.Graphics.DrawString(count, font, Brushes.Black, Width - e.Graphics.MeasureString(count, font).Width - 4, 4);
            }
        }
    }
}
