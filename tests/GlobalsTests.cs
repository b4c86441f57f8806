/*
 * Writes a registry location value, then checks that its parent becomes the main folder and that
 * paths are built under its KdmaxAutoUpdates subfolder.
 */
using InstalatorBibliotekFrontow;
using Xunit;

namespace Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void FindsMainFolderInRegistryAndBuildsPathUnderIt()
        {
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\YFSoftware\kdmax_v6.0_pl\6.0\Ceramic", "location", "/tmp/kdmax-test/data");

            Globals.SetKdmaxMainFolderPathFromRegistry();

            // One level above the written location, so "/tmp/kdmax-test/data" gives
            // "/tmp/kdmax-test".
            Assert.Equal("/tmp/kdmax-test", Globals.kdmaxMainFolderPath);
            Assert.Equal(Path.Combine("/tmp/kdmax-test", "KdmaxAutoUpdates", "Fronty"), Globals.CreateFullPath("Fronty"));
        }
    }
}
