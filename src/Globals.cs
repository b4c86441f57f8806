/*
 * Finds the KD Max main folder once and builds paths under its KdmaxAutoUpdates subfolder.
 * SetKdmaxMainFolderPathFromRegistry reads a location value from the current user's registry, or
 * falls back to a folder prompt, and stores the result in the shared static kdmaxMainFolderPath,
 * which CreateFullPath reads, so it must run first.
 */
namespace InstalatorBibliotekFrontow
{
    internal class Globals
    {
        private static readonly string regPath = "kdmax_v6.0_pl\\6.0";
        private const string YFSOFTWARE_REGISTRY_PATH = @"HKEY_CURRENT_USER\SOFTWARE\YFSoftware\";

        public static string KDMAX_PROCESS_NAME = "gbase3d";
        public static string BTOCAD_PROCESS_NAME = "icad";

        public static string kdmaxMainFolderPath;
        public static void SetKdmaxMainFolderPathFromRegistry()
        {
            object location = null;
            try
            {
                // GetValue gives null both when the key is missing and when the value is absent,
                // since the default passed is null.
                location = Microsoft.Win32.Registry.GetValue(YFSOFTWARE_REGISTRY_PATH + regPath + @"\Ceramic", "location", null);
            }
            catch (Exception ex)
            {
                // Security, IO and argument errors count as "not installed" and lead to the manual
                // prompt. Any other exception is caught as well, leaves location null and takes the
                // same path.
                if (ex is System.Security.SecurityException || ex is IOException || ex is ArgumentException)
                {
                    location = null;
                }
            }

            if (location == null)
            {
                if (MessageBox.Show("Nie znaleziono zainstalowanego programu KD Max. Czy chcesz wskazać lokalizację programu ręcznie?", "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    FolderBrowserDialog folderBrowserDialog = new()
                    {
                        Description = @"Wskaż główną lokalizajcę programu KD Max, domyślnie C:\kdmax\",
                        RootFolder = Environment.SpecialFolder.MyComputer
                    };
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        // A folder picked here is used as is, without the five-character trim
                        // applied to registry values.
                        kdmaxMainFolderPath = folderBrowserDialog.SelectedPath;
                    }
                    else
                    {
                        // Cancelling either prompt ends the process, so the method returns only
                        // with kdmaxMainFolderPath set.
                        Environment.Exit(0);
                    }
                }
                else
                {
                    Environment.Exit(0);
                }
            }
            else
            {
                kdmaxMainFolderPath = location.ToString();
                // Keeps all but the last five characters, e.g. a 14-character value becomes its
                // first 9; a value shorter than five makes this slice throw
                // ArgumentOutOfRangeException.
                kdmaxMainFolderPath = kdmaxMainFolderPath[..^5];
                return;
            }
        }


        public static string CreateFullPath(string partPath)
        {
            // With the folder still unset, Path.Combine throws ArgumentNullException.
            return Path.Combine(kdmaxMainFolderPath, "KdmaxAutoUpdates", partPath);
        }
    }
}
