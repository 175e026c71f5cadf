// Stand-in for what .NET 6+ Windows Forms gives a project and net48 lacks: the generated
// ApplicationConfiguration, HighDpiMode and Application.SetHighDpiMode.
namespace PCBuchstabierhilfe;

internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}

internal enum HighDpiMode
{
    SystemAware
}

internal static class ApplicationHighDpi
{
    extension(Application)
    {
        // Mono's X11 windows have no DPI-awareness mode to set, so the mode is never set.
        public static bool SetHighDpiMode(HighDpiMode highDpiMode) => false;
    }
}
