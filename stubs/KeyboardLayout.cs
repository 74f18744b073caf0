// Stand-in for the outside keyboard control's layouts: reads a layout from XML and builds the
// built-in Standard and Compressed keyboards.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace MindFusion.UI.WinForms
{
    public enum KeyboardMode { Standard, Compressed, Custom }

    public enum Theme { Light }

    public class KeyboardLayout
    {
        // Each main row: leading special key, lower, upper and AltGr characters, trailing special key.
        private static readonly string[][] Rows =
        {
            new[] { "", "`1234567890-=", "~!@#$%^&*()_+", "¬¹²³€½¾{[]}\\¸", "Backspace" },
            new[] { "Tab", "qwertyuiop[]\\", "QWERTYUIOP{}|", "@ł€¶ŧ¥üıøþ¨~¦", "" },
            new[] { "Caps Lock", "asdfghjkl;'", "ASDFGHJKL:\"", "æßðđŋħjĸł´^", "Enter" },
            new[] { "Shift", "zxcvbnm,./", "ZXCVBNM<>?", "«»¢“”nµ·…–", "Shift" },
        };
        // Numeric pad rows: the num case digit, then the word shown with Num Lock off.
        private const string NumPad = "Num / * -|7Home 8Up 9PgUp +|4Left 5 6Right|1End 2Down 3PgDn|0Ins .Del";
        private const int Unit = 40, MainWidth = 15 * Unit;

        public List<Key> Keys { get; } = new List<Key>();

        /// <summary>
        /// Reads a layout written as one element a key, named after its class, with its properties
        /// as attributes, e.g. &lt;Layout&gt;&lt;SpecialKey Left="0" Top="0" Width="80" Height="40"
        /// Content="Shift" /&gt;&lt;/Layout&gt;.
        /// </summary>
        public static KeyboardLayout Create(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));
            var layout = new KeyboardLayout();
            foreach (var element in XDocument.Load(stream).Root.Elements())
            {
                var type = typeof(Key).Assembly.GetType(typeof(Key).Namespace + "." + element.Name.LocalName, true);
                var key = (Key)Activator.CreateInstance(type);
                foreach (var attribute in element.Attributes())
                {
                    var property = type.GetProperty(attribute.Name.LocalName);
                    property.SetValue(key, Convert.ChangeType(attribute.Value, property.PropertyType, CultureInfo.InvariantCulture));
                }
                layout.Keys.Add(key);
            }
            return layout;
        }

        /// <summary>The main block of keys, followed by the numeric pad when <paramref name="numPad"/> is set.</summary>
        internal static KeyboardLayout BuiltIn(bool numPad)
        {
            var layout = new KeyboardLayout();
            for (int row = 0; row < Rows.Length; row++)
            {
                string[] keys = Rows[row];
                int top = row * Unit, rest = MainWidth - keys[1].Length * Unit;
                int lead = keys[0] == "" ? 0 : keys[4] == "" ? rest : rest / 2;
                double left = layout.Special(keys[0], 0, top, lead);
                for (int i = 0; i < keys[1].Length; i++, left += Unit)
                {
                    string lower = keys[1][i].ToString(), upper = keys[2][i].ToString();
                    layout.Add(new RegularKey { LowerCase = lower, UpperCase = upper, AlterCase = keys[3][i].ToString(),
                        CapitalCase = char.IsLetter(lower[0]) ? upper : lower }, left, top, Unit);
                }
                layout.Special(keys[4], left, top, rest - lead);
            }
            double x = layout.Special("Alt", layout.Special("Ctrl", 0, 4 * Unit, 2 * Unit), 4 * Unit, 2 * Unit);
            layout.Add(new RegularKey { LowerCase = " ", UpperCase = " ", AlterCase = " ", CapitalCase = " " }, x, 4 * Unit, 7 * Unit);
            layout.Special("Ctrl", layout.Special("AltGr", x + 7 * Unit, 4 * Unit, 2 * Unit), 4 * Unit, 2 * Unit);
            string[] padRows = numPad ? NumPad.Split('|') : new string[0];
            for (int row = 0; row < padRows.Length; row++)
            {
                string[] keys = padRows[row].Split(' ');
                for (int i = 0; i < keys.Length; i++)
                {
                    Key key = keys[i] == "Num" ? new SpecialKey { Content = "Num Lock" } : (Key)new NumPadKey
                        { NumCase = keys[i].Substring(0, 1), Content = keys[i].Length > 1 ? keys[i].Substring(1) : null };
                    layout.Add(key, MainWidth + Unit * (i + 1), row * Unit, Unit);
                }
            }
            return layout;
        }

        /// <summary>Adds a special key unless <paramref name="content"/> is empty; returns where the next key starts.</summary>
        private double Special(string content, double left, double top, double width)
        {
            if (content == "")
                return left;
            Add(new SpecialKey { Content = content }, left, top, width);
            return left + width;
        }

        private void Add(Key key, double left, double top, double width)
        {
            key.Left = left;
            key.Top = top;
            key.Width = width;
            key.Height = Unit;
            Keys.Add(key);
        }
    }
}
