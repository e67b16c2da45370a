/*
 * Reads up to five positional command-line arguments into static properties that the main window
 * uses later: the update file address, the version, the id and name of the process to replace, and
 * the language. The base directory is derived when the language argument is present. Startup then
 * switches the current directory to the executable's folder before the window is created.
 */
using System;
using System.Windows;

namespace Upgrade
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// path
        /// </summary>
        public static string FilePath { get; private set; } = null;

        /// <summary>
        /// version
        /// </summary>
        public static string Version { get; private set; } = null;

        /// <summary>
        /// process id
        /// </summary>
        public static int ProcessID { get; private set; } = 0;

        /// <summary>
        /// process name
        /// </summary>
        public static string ProcessName { get; private set; } = null;

        /// <summary>
        /// base directory
        /// </summary>
        public static string BaseDirectory { get; private set; } = null;

        /// <summary>
        /// 语言
        /// </summary>
        public static string Language { get; private set; } = null;

        protected override void OnStartup(StartupEventArgs e)
        {
            if (e.Args.Length > 0)
            {
                for (int i = 0; i < e.Args.Length; i++)
                {
                    // Each argument is assigned by its position. Arguments beyond the fifth are
                    // ignored, and missing ones leave their properties at null or 0.
                    switch (i)
                    {
                        case 0: FilePath = e.Args[i]; break;
                        case 1: Version = e.Args[i]; break;
                        case 2: ProcessID = ParseInt(e.Args[i]); break;
                        case 3: ProcessName = e.Args[i]; break;
                        case 4:
                            // BaseDirectory is set only when a fifth argument exists. Every
                            // "\Upgrade" segment is stripped from the executable's folder, so
                            // C:\App\Upgrade\ becomes C:\App\, the folder the package is later
                            // extracted into.
                            BaseDirectory = AppDomain.CurrentDomain.BaseDirectory.Replace(@"\Upgrade", "");
                            Language = e.Args[i];
                            break;
                    }
                }
            }
            // This runs before base.OnStartup, so relative paths used after startup resolve
            // against the executable's folder rather than the folder the launcher started from.
            System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            base.OnStartup(e);
        }

        /// <summary>
        /// Returns 0 when the text is not an integer, and KillProcess treats 0 as no process to
        /// stop.
        /// </summary>
        int ParseInt(string arg)
        {
            int result = 0;
            int.TryParse(arg, out result);
            return result;
        }
    }
}
