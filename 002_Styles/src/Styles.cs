/*
 * Hosts one VirtualKeyboard that fills the control, and lets a designer-visible enum property
 * switch how its keys look. Setting that property either replaces the keyboard's KeyTemplate (with
 * the library default or with CustomKeyTemplate) or loads an embedded XML layout into
 * TemplateLayout. CustomKeyTemplate paints each key itself. It fills a background chosen by the
 * key's mode, then draws text picked from the keyboard's lock state, then draws a border.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.UI.WinForms;


namespace Styles
{
    public class StylesSamples : UserControl
    {
        private KeyStylesEnum keyStyle;
        private System.ComponentModel.IContainer components;
        private MindFusion.UI.WinForms.VirtualKeyboard virtualKeyboard1;

        public StylesSamples()
        {
            InitializeComponent();
            // This replaces the template built in InitializeComponent, so the foreground colours
            // set there no longer apply after construction.
            virtualKeyboard1.KeyTemplate = new MindFusion.UI.WinForms.KeyTemplate();            
        }

       /// <summary>
       /// The attributes make this property appear in the designer's property grid under
       /// "VirtualKeyboard".
       /// </summary>
       [System.ComponentModel.Browsable(true)]
       [System.ComponentModel.Category("VirtualKeyboard")]
       [System.ComponentModel.Description("Key Templates")]
       public KeyStylesEnum KeyTemplate
       {
           get
           {
              return keyStyle;    
           }
           set
           {
               keyStyle = value;
               switch (keyStyle)
               {
                   case KeyStylesEnum.DefaultStyle:
                       virtualKeyboard1.KeyTemplate = new MindFusion.UI.WinForms.KeyTemplate();
                       break;
                   
                   case KeyStylesEnum.CustomStyle:
                       virtualKeyboard1.KeyTemplate = new CustomKeyTemplate();
                       break;

                   // This case leaves KeyTemplate as it is and only sets TemplateLayout from the
                   // embedded resource. The stream is disposed once KeyboardLayout.Create returns.
                   case KeyStylesEnum.UsingImages:
                       using (var stream = this.GetType().Assembly.GetManifestResourceStream("Styles.CustomLayout.xml"))
                           virtualKeyboard1.TemplateLayout = KeyboardLayout.Create(stream);
                       break;

                   // A value outside the three named members is still stored in keyStyle but
                   // leaves the keyboard unchanged.
                   default:
                       break;
               }
           }
       }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the keyboard, gives it a template with magenta, white and red case foregrounds,
        /// and docks it to fill the control.
        /// </summary>
        private void InitializeComponent()
        {
            MindFusion.UI.WinForms.KeyTemplate keyTemplate1 = new MindFusion.UI.WinForms.KeyTemplate();
            this.virtualKeyboard1 = new MindFusion.UI.WinForms.VirtualKeyboard();
            this.SuspendLayout();
            // 
            // virtualKeyboard1
            // 
            this.virtualKeyboard1.AutoFill = true;
            this.virtualKeyboard1.AutoReleaseModifierKeys = true;
            this.virtualKeyboard1.CurrentCulture = new System.Globalization.CultureInfo("");
            this.virtualKeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualKeyboard1.IsStandAlone = false;
            keyTemplate1.AlterCaseForeground = System.Drawing.Color.FromArgb(255, 0, 255);
            keyTemplate1.LowerCaseForeground = System.Drawing.Color.FromArgb(255, 255, 255);
            keyTemplate1.UpperCaseForeground = System.Drawing.Color.FromArgb(255, 0, 0);
            this.virtualKeyboard1.KeyTemplate = keyTemplate1;
            this.virtualKeyboard1.LayoutsFolder = "Layouts";
            this.virtualKeyboard1.Location = new System.Drawing.Point(0, 0);
            this.virtualKeyboard1.Mode = default(MindFusion.UI.WinForms.KeyboardMode);
            this.virtualKeyboard1.Name = "virtualKeyboard1";
            this.virtualKeyboard1.Size = new System.Drawing.Size(372, 236);
            this.virtualKeyboard1.TabIndex = 0;
            this.virtualKeyboard1.TabStop = false;
            this.virtualKeyboard1.TemplateLayout = null;
            this.virtualKeyboard1.Theme = default(MindFusion.UI.WinForms.Theme);
            // 
            // StylesSamples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.virtualKeyboard1);
            this.Name = "StylesSamples";
            this.Size = new System.Drawing.Size(372, 236);
            this.ResumeLayout(false);
        }
    
    }

    public enum KeyStylesEnum
    {
        DefaultStyle,
        CustomStyle,
        UsingImages
    }

    class CustomKeyTemplate : MindFusion.UI.WinForms.KeyTemplate
    {
        /// <summary>
        /// Shared by every Draw call to centre key text both horizontally and vertically within the
        /// key's bounds.
        /// </summary>
        private static readonly StringFormat Centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public override void Draw(Graphics graphics, Key key, KeyTemplate.Mode mode, Font font)
        {
            // Gray is a shared system brush and the fallback when the mode matches no case. The
            // check before Dispose keeps it alive, while brushes from CreateBrush are disposed
            // after the fill.
            Brush background = Brushes.Gray;
            // The casts truncate the key's coordinates, so a Left of 10.7 fills from 10. The text
            // rectangles keep the float values.
            Rectangle rect = new Rectangle((int)key.Left, (int)key.Top, (int)key.Width, (int)key.Height);
            switch (mode)
            {
                case KeyTemplate.Mode.Normal:
                    background = Background.CreateBrush(rect);
                    break;

                case KeyTemplate.Mode.Hover:
                    background = HoverBackground.CreateBrush(rect);
                    break;

                case KeyTemplate.Mode.Pressed:
                    background = PressedBackground.CreateBrush(rect);
                    break;
            }


            graphics.FillRectangle(background, rect);
            if (background != Brushes.Gray)
                background.Dispose();

            if (key is MindFusion.UI.WinForms.RegularKey)
            {
                RegularKey regularKey = key as RegularKey;
                string text = regularKey.LowerCase;
                // Later checks win, so if Shift and Caps are both locked, CapitalCase is shown.
                // All text uses LowerCaseForeground whatever the case.
                if (VirtualKeyboard.ShiftLocked)
                    text = regularKey.UpperCase;
                if (VirtualKeyboard.AltGrLocked)
                    text = regularKey.AlterCase;
                if (VirtualKeyboard.CapsLocked)
                    text = regularKey.CapitalCase;
                using (var foreground = new SolidBrush(LowerCaseForeground))
                    graphics.DrawString(text, font, foreground, new RectangleF((float)key.Left, (float)key.Top, (float)key.Width, (float)key.Height), Centered);

            }

            if (key is MindFusion.UI.WinForms.SpecialKey)
            {
                SpecialKey specialKey = key as SpecialKey;
                // A locked special key gets a second fill with the pressed background over the
                // mode background, so it looks held down.
                if (specialKey.IsLocked)
                    using (Brush pressed = PressedBackground.CreateBrush(rect))
                        graphics.FillRectangle(pressed, rect);

                using (var foreground = new SolidBrush(LowerCaseForeground))
                    graphics.DrawString(specialKey.Content.ToString(), font, foreground, new RectangleF((float)key.Left, (float)key.Top, (float)key.Width, (float)key.Height), Centered);
            }

            if (key is MindFusion.UI.WinForms.NumPadKey)
            {
                NumPadKey numPadKey = key as NumPadKey;
                string text = "";

                // With NumLock on, NumCase is shown. Otherwise Content is shown if it is set,
                // falling back to NumCase.
                if (VirtualKeyboard.NumLocked)
                {
                    text = numPadKey.NumCase;
                }
                else if (numPadKey.Content != null)
                {
                    text = numPadKey.Content.ToString();
                }
                else
                {
                    text = numPadKey.NumCase;
                }

                using (var foreground = new SolidBrush(LowerCaseForeground))
                    graphics.DrawString(text, font, foreground, new RectangleF((float)key.Left, (float)key.Top, (float)key.Width, (float)key.Height), Centered);
            }

            // The border is drawn last so it stays above both the fill and the text.
            graphics.DrawRectangle(Border, rect);
        }
    }

}
