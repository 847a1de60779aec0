// Stand-in for the DevExpress WinForms suite, which no registry here serves: only the members that
// Retail.Printing calls, over plain Windows Forms. An appearance's Font or Image is applied to the
// plain control when its Use flag is set; skins are kept by name and not drawn.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    /// <summary>Which appearance values are applied.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useFont;
        private bool useImage;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; owner.Apply(); }
        }

        public bool UseImage
        {
            get { return useImage; }
            set { useImage = value; owner.Apply(); }
        }
    }

    /// <summary>The font and image of a control.</summary>
    public class AppearanceObject
    {
        private readonly Control control;
        private Font font;
        private Image image;

        internal AppearanceObject(Control control)
        {
            this.control = control;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; }

        public Font Font
        {
            get { return font; }
            set { font = value; Apply(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Apply(); }
        }

        internal void Apply()
        {
            if (Options.UseFont && font != null)
                control.Font = font;
            if (Options.UseImage && control is ButtonBase button)
                button.Image = image;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin of a form, kept by name.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A form with an appearance and a look and feel.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A button with an appearance.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }
}
