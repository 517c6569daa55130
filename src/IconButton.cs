/*
 * Defines a button that shows only a vector glyph from a small set of icons. Setting Icon swaps
 * the geometry of the single PathIcon held as content. Label feeds both the tooltip and the
 * accessible name, and the style key reuses Button's theme.
 */
using System;
using Avalonia.Automation;
using Avalonia.Controls;
using Avalonia.Media;

namespace TalneTra.UI.Controls;

public enum IconKind
{
    Add,
    Duplicate,
    Delete,
    Undo
}

public sealed class IconButton : Button
{
    /// <summary>
    /// Starts with the Add glyph, which matches Icon's default enum value of Add.
    /// </summary>
    private readonly PathIcon _glyph = new() { Data = Glyph(IconKind.Add) };

    public IconButton()
    {
        // PathIcon's theme sets its own foreground, so the glyph takes the button's explicitly.
        _glyph[!ForegroundProperty] = this[!ForegroundProperty];
        Content = _glyph;
    }

    public IconKind Icon
    {
        get;
        set
        {
            field = value;
            _glyph.Data = Glyph(value);
        }
    }

    /// <summary>The tooltip and accessible name: the button shows only its glyph.</summary>
    public string? Label
    {
        // Reads back the accessible name, which the setter keeps equal to the tooltip.
        get => AutomationProperties.GetName(this);
        set
        {
            ToolTip.SetTip(this, value);
            AutomationProperties.SetName(this, value);
        }
    }

    /// <summary>
    /// Themes are looked up by style key, so this subclass takes Button's look.
    /// </summary>
    protected override Type StyleKeyOverride => typeof(Button);

    /// <summary>
    /// Parses the path again on each call. Any value not listed, Undo included, gets the arrow
    /// path.
    /// </summary>
    private static Geometry Glyph(IconKind icon) => Geometry.Parse(icon switch
    {
        IconKind.Add => "M7,2H9V7H14V9H9V14H7V9H2V7H7Z",
        IconKind.Duplicate => "M5,1H15V11H5ZM7,3V9H13V3ZM1,5H3V13H11V15H1Z",
        IconKind.Delete => "M6,1H10V2H14V4H2V2H6ZM3,5H13L12,15H4ZM6,7V13H7V7ZM9,7V13H10V7Z",
        _ => "M1,5L6,0V4H9A5,5 0 0 1 9,14H5V12H9A3,3 0 0 0 9,6H6V10Z"
    });
}
