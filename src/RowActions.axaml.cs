/*
 * Code-behind for a user control whose content is loaded from its XAML.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace TalneTra.UI.Controls;

public sealed partial class RowActions : UserControl
{
    public RowActions()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
