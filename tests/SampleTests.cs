using System;
using System.Drawing;
using System.Linq;
using Layouts;
using MindFusion.UI.WinForms;
using Styles;
using Xunit;

public class SampleTests
{
    [Fact]
    public void KeyboardModeReachesTheKeyboard()
    {
        var sample = new LayoutSample();
        var keyboard = (VirtualKeyboard)sample.Controls[0];
        sample.KeyboardMode = KeyboardMode.Compressed;
        Assert.Equal(KeyboardMode.Compressed, keyboard.Mode);
        sample.KeyboardMode = KeyboardMode.Standard;
        Assert.Equal(KeyboardMode.Standard, keyboard.Mode);
    }

    [Fact]
    public void KeyTemplateChoosesTheDrawing()
    {
        var sample = new StylesSamples();
        var keyboard = (VirtualKeyboard)sample.Controls[0];
        sample.KeyTemplate = KeyStylesEnum.CustomStyle;
        Assert.Equal("CustomKeyTemplate", keyboard.KeyTemplate.GetType().Name);
        sample.KeyTemplate = KeyStylesEnum.DefaultStyle;
        Assert.Equal(typeof(KeyTemplate), keyboard.KeyTemplate.GetType());
    }

    [Fact]
    public void CustomModeShowsTheEmbeddedLayout()
    {
        var sample = new LayoutSample { KeyboardMode = KeyboardMode.Compressed };
        var keyboard = (VirtualKeyboard)sample.Controls[0];
        sample.KeyboardMode = KeyboardMode.Custom;
        Assert.Equal(15, keyboard.TemplateLayout.Keys.Count);
        Assert.Equal(KeyboardMode.Compressed, keyboard.Mode);
    }

    [Fact]
    public void UsingImagesShowsTheEmbeddedLayoutWithTheSameTemplate()
    {
        var sample = new StylesSamples { KeyTemplate = KeyStylesEnum.CustomStyle };
        var keyboard = (VirtualKeyboard)sample.Controls[0];
        KeyTemplate template = keyboard.KeyTemplate;
        sample.KeyTemplate = KeyStylesEnum.UsingImages;
        Assert.Equal(14, keyboard.TemplateLayout.Keys.Count);
        Assert.Same(template, keyboard.KeyTemplate);
    }

    private const int Inside = 2 * 41 + 2; // a pixel inside the key, off its border and text
    private readonly VirtualKeyboard keyboard =
        (VirtualKeyboard)new StylesSamples { KeyTemplate = KeyStylesEnum.CustomStyle }.Controls[0];

    /// <summary>The pixels of one key drawn by the custom style.</summary>
    private int[] Draw(Key key, KeyTemplate.Mode mode = KeyTemplate.Mode.Normal)
    {
        key.Width = key.Height = 40;
        using (var bitmap = new Bitmap(41, 41))
        using (var font = new Font(FontFamily.GenericSansSerif, 12))
        {
            using (var graphics = Graphics.FromImage(bitmap))
                keyboard.KeyTemplate.Draw(graphics, key, mode, font);
            return Enumerable.Range(0, 41 * 41).Select(i => bitmap.GetPixel(i % 41, i / 41).ToArgb()).ToArray();
        }
    }

    /// <summary>The pixels of a key that shows <paramref name="text"/> whatever is locked.</summary>
    private int[] Draw(string text) =>
        Draw(new RegularKey { LowerCase = text, UpperCase = text, AlterCase = text, CapitalCase = text });

    [Fact]
    public void CustomStyleFillsByModeAndLock()
    {
        int[] fills = Enum.GetValues(typeof(KeyTemplate.Mode)).Cast<KeyTemplate.Mode>()
            .Select(mode => Draw(new RegularKey(), mode)[Inside]).ToArray();
        Assert.Equal(3, fills.Distinct().Count());
        Assert.Equal(fills[2], Draw(new SpecialKey { Content = "", IsLocked = true }, KeyTemplate.Mode.Hover)[Inside]);
    }

    [Fact]
    public void CustomStyleShowsCapsOverAltGrOverShift()
    {
        var key = new RegularKey { LowerCase = "a", UpperCase = "B", AlterCase = "C", CapitalCase = "D" };
        Assert.Equal(Draw("a"), Draw(key));
        keyboard.ShiftLocked = true;
        Assert.Equal(Draw("B"), Draw(key));
        keyboard.AltGrLocked = true;
        Assert.Equal(Draw("C"), Draw(key));
        keyboard.CapsLocked = true;
        Assert.Equal(Draw("D"), Draw(key));
        Assert.NotEqual(Draw("a"), Draw(key));
    }

    [Fact]
    public void CustomStyleShowsNumPadTextByNumLock()
    {
        var home = new NumPadKey { NumCase = "7", Content = "Home" };
        Assert.Equal(Draw("Home"), Draw(home));
        Assert.Equal(Draw("5"), Draw(new NumPadKey { NumCase = "5" }));
        keyboard.NumLocked = true;
        Assert.Equal(Draw("7"), Draw(home));
        Assert.NotEqual(Draw("Home"), Draw(home));
    }
}
