// Stand-in for the outside on-screen keyboard control: only the members that the samples call.
// It draws the shown layout through its KeyTemplate and toggles the lock keys when clicked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MindFusion.UI.WinForms
{
    public class VirtualKeyboard : Control
    {
        private static readonly string[] Lockable = { "Shift", "Caps Lock", "AltGr", "Num Lock" };
        private readonly HashSet<string> locks = new HashSet<string>();
        private KeyboardMode mode;
        private KeyboardLayout templateLayout, shown;
        private KeyTemplate keyTemplate;
        private Key hover, pressed;

        public VirtualKeyboard()
        {
            DoubleBuffered = true;
            KeyTemplate = new KeyTemplate();
            Show(null);
        }

        public bool AutoFill { get; set; }
        public bool AutoReleaseModifierKeys { get; set; }
        public CultureInfo CurrentCulture { get; set; }
        public bool IsStandAlone { get; set; }
        public string LayoutsFolder { get; set; }
        public Theme Theme { get; set; }

        public KeyTemplate KeyTemplate
        {
            get => keyTemplate;
            set { keyTemplate = value; value.VirtualKeyboard = this; Invalidate(); }
        }

        /// <summary>Setting it, even to the current value, shows the mode's built-in layout.</summary>
        public KeyboardMode Mode
        {
            get => mode;
            set { mode = value; Show(null); }
        }

        /// <summary>Setting it shows that layout; null shows the built-in layout of Mode.</summary>
        public KeyboardLayout TemplateLayout
        {
            get => templateLayout;
            set { templateLayout = value; Show(value); }
        }

        public bool ShiftLocked { get => locks.Contains("Shift"); set => Lock("Shift", value); }
        public bool CapsLocked { get => locks.Contains("Caps Lock"); set => Lock("Caps Lock", value); }
        public bool AltGrLocked { get => locks.Contains("AltGr"); set => Lock("AltGr", value); }
        public bool NumLocked { get => locks.Contains("Num Lock"); set => Lock("Num Lock", value); }

        private void Lock(string name, bool locked)
        {
            if (locked)
                locks.Add(name);
            else
                locks.Remove(name);
            Show(shown);
        }

        private void Show(KeyboardLayout layout)
        {
            shown = layout ?? KeyboardLayout.BuiltIn(mode != KeyboardMode.Compressed);
            foreach (var key in shown.Keys.OfType<SpecialKey>())
                key.IsLocked = locks.Contains(key.Content as string);
            Invalidate();
        }

        /// <summary>Layout units to pixels: with AutoFill the layout fills the control.</summary>
        private SizeF Zoom => !AutoFill ? new SizeF(1, 1) : new SizeF((Width - 1) / (float)shown.Keys.Max(k => k.Left + k.Width),
            (Height - 1) / (float)shown.Keys.Max(k => k.Top + k.Height));

        private Key KeyAt(Point point)
        {
            SizeF zoom = Zoom;
            double x = point.X / zoom.Width, y = point.Y / zoom.Height;
            return shown.Keys.LastOrDefault(k => x >= k.Left && x < k.Left + k.Width && y >= k.Top && y < k.Top + k.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            SizeF zoom = Zoom;
            e.Graphics.ScaleTransform(zoom.Width, zoom.Height);
            foreach (var key in shown.Keys)
                keyTemplate.Draw(e.Graphics, key, key == pressed ? KeyTemplate.Mode.Pressed
                    : key == hover ? KeyTemplate.Mode.Hover : KeyTemplate.Mode.Normal, Font);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Key key = KeyAt(e.Location);
            if (key == hover)
                return;
            hover = key;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = KeyAt(e.Location);
            Invalidate();
        }

        /// <summary>A click toggles a lock key; a regular key releases Shift and AltGr with AutoReleaseModifierKeys.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            Key key = pressed;
            pressed = null;
            string content = (key as SpecialKey)?.Content as string;
            if (key != KeyAt(e.Location))
                Invalidate();
            else if (Lockable.Contains(content))
                Lock(content, !locks.Contains(content));
            else if (key is RegularKey && AutoReleaseModifierKeys)
                ShiftLocked = AltGrLocked = false;
            else
                Invalidate();
        }
    }
}
