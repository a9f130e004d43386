/*
 * Checks that the uninstall custom action deletes the program's data folder, including nested
 * image files and a read-only settings file, while leaving the folder that contains it in place.
 */
using System.Configuration.Install;
using System.IO;
using CustomAction;
using Xunit;

namespace WedgeShots.Tests
{
    public class UninstallTests
    {
        [Fact]
        public void UninstallDeletesTheDataFolderWithReadOnlyFiles()
        {
            TestSupport.ResetData();
            string folder = MyAppSettings.GetSettingPath();
            Directory.CreateDirectory(folder + "/Image/250101");
            File.WriteAllText(folder + "/Image/250101/12000000.jpg", "x");
            IniFile.Instance.iniWrite("LICENCE", "licenceKey", "");
            // A read-only file checks that the uninstall still deletes files a plain delete would
            // reject.
            File.SetAttributes(folder + "/external.ini", FileAttributes.ReadOnly);

            // What the installer host does: a Context, then Uninstall.
            MyCustomAction action = new MyCustomAction();
            action.Context = new InstallContext();
            action.Uninstall(null);

            Assert.False(Directory.Exists(folder));
            // Only the data folder itself goes; its parent must survive.
            Assert.True(Directory.Exists(Path.GetDirectoryName(folder)));
        }
    }
}
