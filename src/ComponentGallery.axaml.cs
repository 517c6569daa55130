/*
 * Shows a gallery of fixed sample data: two rows built with a text label and a number, plus one
 * validation message, for the control's markup to bind to.
 */
using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace TalneTra.UI.Controls;

public sealed partial class ComponentGallery : UserControl
{
    public IReadOnlyList<GalleryRow> Rows { get; } =
    [
        new("Первая строка", 4),
        new("Вторая строка", 12)
    ];

    public IReadOnlyList<string> ValidationMessages { get; } =
    [
        "Проверьте введённое значение"
    ];

    public ComponentGallery()
    {
        AvaloniaXamlLoader.Load(this);
        // Making the control its own DataContext lets its markup bind to Rows and
        // ValidationMessages directly.
        DataContext = this;
    }
}
