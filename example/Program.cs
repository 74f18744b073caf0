using System;
using System.Windows.Forms;

namespace Example
{
    /// <summary>Hosts both samples, each beside a property grid that changes it.</summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var sample in new Control[] { new Layouts.LayoutSample(), new Styles.StylesSamples() })
            {
                var page = new TabPage(sample.Name);
                sample.Dock = DockStyle.Fill;
                page.Controls.Add(sample);
                page.Controls.Add(new PropertyGrid { SelectedObject = sample, Dock = DockStyle.Right, Width = 280 });
                tabs.TabPages.Add(page);
            }
            var form = new Form { Text = "Keyboard samples", Width = 1100, Height = 420 };
            form.Controls.Add(tabs);
            Application.Run(form);
        }
    }
}
