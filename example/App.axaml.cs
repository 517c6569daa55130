/*
 * Starts the example as a desktop app. Main configures Avalonia with platform detection and the
 * Inter font, Initialize loads the XAML, and once the framework is ready a window hosting the
 * component gallery becomes the main window.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using TalneTra.UI.Controls;

namespace TalneTra.UI.Example;

public sealed partial class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Only the classic desktop lifetime has a main window, so under any other lifetime no
        // window is set here.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            desktop.MainWindow = new Window { Title = "Компоненты DesktopUI", Content = new ComponentGallery() };
        }
        base.OnFrameworkInitializationCompleted();
    }

    [STAThread]
    public static void Main(string[] args) =>
        AppBuilder.Configure<App>().UsePlatformDetect().WithInterFont().StartWithClassicDesktopLifetime(args);
}
