/*
 * Reads the main folder from the registry, then prints the full path built for each command-line
 * argument, one per line.
 */
namespace InstalatorBibliotekFrontow
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Runs before the loop so every printed path is built under the folder found there.
            Globals.SetKdmaxMainFolderPathFromRegistry();
            foreach (string partPath in args)
            {
                Console.WriteLine(Globals.CreateFullPath(partPath));
            }
        }
    }
}
