using System.Windows.Forms;

namespace Layouts
{
  partial class LayoutSample
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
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
      MindFusion.UI.WinForms.KeyTemplate keyTemplate1 = new MindFusion.UI.WinForms.KeyTemplate();
      keyTemplate1.AlterCaseForeground = System.Drawing.Color.FromArgb(255, 0, 255);
      keyTemplate1.LowerCaseForeground = System.Drawing.Color.FromArgb(255, 255, 255);
      keyTemplate1.UpperCaseForeground = System.Drawing.Color.FromArgb(255, 0, 0);
      this.virtualKeyboard1.KeyTemplate = keyTemplate1;
      this.virtualKeyboard1.LayoutsFolder = "Layouts";
      this.virtualKeyboard1.Location = new System.Drawing.Point(0, 0);
      this.virtualKeyboard1.Mode = MindFusion.UI.WinForms.KeyboardMode.Standard;
      this.virtualKeyboard1.Name = "virtualKeyboard1";
      this.virtualKeyboard1.Size = new System.Drawing.Size(631, 290);
      this.virtualKeyboard1.TabIndex = 0;
      this.virtualKeyboard1.TabStop = false;
      this.virtualKeyboard1.TemplateLayout = null;
      this.virtualKeyboard1.Theme = MindFusion.UI.WinForms.Theme.Light;
      // 
      // LayoutSample
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.virtualKeyboard1);
      this.Name = "LayoutSample";
      this.Size = new System.Drawing.Size(631, 290);
      this.ResumeLayout(false);

    }   

    
    MindFusion.UI.WinForms.VirtualKeyboard virtualKeyboard1;
    
  }
}
