/*
 * Hosts a single virtual keyboard and exposes a designer-visible KeyboardMode property. Setting
 * that property stores the value and passes the matching mode on to the keyboard, except for
 * Custom, which loads a layout from an embedded XML resource.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.UI.WinForms;

namespace Layouts
{
  public partial class LayoutSample : UserControl
  {
    private KeyboardMode keyboardMode;

    [Browsable(true), Category("VirtualKeyboard"), Description("KeyboardMode") ]
    public KeyboardMode KeyboardMode
    {
        get { return keyboardMode; }
        set
        { 
            keyboardMode = value;
            switch (keyboardMode)
            {
                case KeyboardMode.Standard:
                    virtualKeyboard1.Mode = KeyboardMode.Standard;
                    break;
                case KeyboardMode.Compressed:
                    virtualKeyboard1.Mode = KeyboardMode.Compressed;
                    break;
                case KeyboardMode.Custom:
                    // Custom leaves the keyboard's Mode unchanged. It replaces the template layout
                    // with one parsed from the embedded "Layouts.CustomLayout.xml" resource, and
                    // the stream is closed once parsing finishes.
                    using (var stream = GetType().Assembly.GetManifestResourceStream("Layouts.CustomLayout.xml"))
                        virtualKeyboard1.TemplateLayout = KeyboardLayout.Create(stream);
                    break;
                default:
                    break;         
            }            
        } 
    }

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    public LayoutSample()
    {
      InitializeComponent();
    }
  }
}
