/*
 * Starts the app with system-aware DPI scaling and runs the main form.
 */
namespace PCBuchstabierhilfe;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        ApplicationConfiguration.Initialize();
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
        Application.Run(new MainForm());
    }
}
