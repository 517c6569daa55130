/*
 * Headless UI tests that open the component gallery in a fixed-size window and inspect its visual
 * tree. The assembly attribute points at BuildAvaloniaApp, which sets up the app. Each test calls
 * Open, then searches descendants by type with Find. The checks cover table rows, icon glyphs and
 * labels, tool selection by mouse, and message-bar contrast.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Automation;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.VisualTree;
using TalneTra.UI.Controls;
using TalneTra.UI.Example;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(TalneTra.UI.Tests.GalleryTests))]

namespace TalneTra.UI.Tests;

public sealed class GalleryTests
{
    /// <summary>
    /// Turns off headless drawing so the Skia backend configured above does the rendering, and
    /// brushes and layout come from it.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseSkia().WithInterFont()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });

    private static Window Open()
    {
        var window = new Window { Width = 1000, Height = 1200, Content = new ComponentGallery() };
        window.Show();
        return window;
    }

    private static T[] Find<T>(Visual root) => root.GetVisualDescendants().OfType<T>().ToArray();

    /// <summary>
    /// Throws if the brush is null or not a solid colour brush, which fails the test.
    /// </summary>
    private static Color ColorOf(IBrush? brush) => ((ISolidColorBrush)brush!).Color;

    [AvaloniaFact]
    public void TableShowsBothRows()
    {
        // Sorts rows by index, since visual-tree order need not match it. Each row becomes its
        // cell texts joined by a bar, e.g. "Вторая строка|12".
        var rows = Find<DataGridRow>(Open()).OrderBy(r => r.Index)
            .Select(r => string.Join("|", Find<TextBlock>(r).Select(t => t.Text)));
        Assert.Equal(["Первая строка|4", "Вторая строка|12"], rows);
    }

    [AvaloniaFact]
    public void IconButtonsShowDistinctGlyphsWithTheirLabelsAndRowsHaveActions()
    {
        var window = Open();
        var buttons = Find<WrapPanel>(window)[0].Children.OfType<IconButton>().ToArray();
        Assert.All(buttons, b => Assert.Equal([b.Label, b.Label], [ToolTip.GetTip(b), AutomationProperties.GetName(b)]));
        // Compares glyphs by their bounding boxes. Empty ones are dropped, and four distinct boxes
        // must remain.
        var glyphs = buttons.Select(b => Find<PathIcon>(b).Single().Data!.Bounds).Where(g => g.Width > 0);
        Assert.Equal(4, glyphs.Distinct().Count());
        Assert.All(Find<DataGridRow>(window), r => Assert.Equal([IconKind.Duplicate, IconKind.Delete],
            Find<IconButton>(Find<RowActions>(r).Single()).Select(b => b.Icon)));
    }

    [AvaloniaFact]
    public void ClickingAnotherToolMakesItTheActiveOne()
    {
        var window = Open();
        var tools = Find<ToolButton>(window);
        // Picks a point 20 by 10 inside the second tool and translates it into window coordinates
        // for the simulated mouse.
        var point = tools[1].TranslatePoint(new Point(20, 10), window)!.Value;
        window.MouseDown(point, MouseButton.Left);
        window.MouseUp(point, MouseButton.Left);
        // The tools are radio buttons, so checking the second one leaves the first unchecked.
        Assert.Equal([false, true], tools.Select(t => t.IsChecked == true));
    }

    [AvaloniaFact]
    public void MessageBarsAreReadableAndPrimaryButtonStandsOut()
    {
        var window = Open();
        // Finds message bars as borders whose text child starts with one of two capital letters.
        var bars = Find<Border>(window).Where(b => b.Child is TextBlock { Text: ['И' or 'П', ..] }).ToArray();
        Assert.Equal(2, bars.Length);
        // 4.5 is the WCAG AA minimum contrast ratio for normal text.
        Assert.All(bars, b => Assert.True(Contrast(ColorOf(b.Background), ColorOf(((TextBlock)b.Child!).Foreground)) >= 4.5));
        // Reads the fill from the first content presenter inside the button whose content equals
        // the given text.
        Color Fill(string content) => ColorOf(Find<ContentPresenter>(Find<Button>(window).Single(b => Equals(b.Content, content)))[0].Background);
        Assert.NotEqual(Fill("Второстепенное"), Fill("Основное действие"));
    }

    private static double Contrast(Color a, Color b)
    {
        // Computes WCAG relative luminance by linearising the channels and then weighting them.
        // White gives 1 and black 0, so their ratio is (1+0.05)/(0+0.05) = 21.
        static double Luminance(Color c) => new[] { c.R, c.G, c.B }.Select(v => v / 255.0)
            .Select(v => v <= 0.03928 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4))
            .Zip([0.2126, 0.7152, 0.0722], (v, w) => v * w).Sum();
        var (x, y) = (Luminance(a), Luminance(b));
        return (Math.Max(x, y) + 0.05) / (Math.Min(x, y) + 0.05);
    }
}
