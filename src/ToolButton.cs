using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;

namespace TalneTra.UI.Controls;

/// <summary>A RadioButton, so one tool of a panel is checked, drawn as a toggle button.</summary>
public sealed class ToolButton : RadioButton
{
    protected override Type StyleKeyOverride => typeof(ToggleButton);
}
