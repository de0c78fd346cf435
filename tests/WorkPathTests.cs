using System;
using System.IO;
using Xunit;

namespace Library.Tests
{
    /// <summary>
    /// Tests of every job of WorkPath. They set XDG_DATA_HOME and XDG_DESKTOP_DIR, which .NET reads
    /// on Linux for the per-user data folder and the desktop, so they stay in this one class and
    /// never run in parallel.
    /// </summary>
    public class WorkPathTests
    {
        /// <summary>
        /// The product folder with its backslash, as the code appends it to every root.
        /// </summary>
        private static readonly string product = WorkPath.FolderRoot("");

        /// <summary>
        /// Makes a folder of the given name in a new temp folder and points the variable at it.
        /// </summary>
        /// <param name="the_variable">environment variable to set</param>
        /// <param name="the_name">folder name, backslashes included</param>
        /// <returns>the folder's path</returns>
        private static string PointAt(string the_variable, string the_name)
        {
            string fldr = Path.Combine(Directory.CreateTempSubdirectory().FullName, the_name);
            Directory.CreateDirectory(fldr);
            Environment.SetEnvironmentVariable(the_variable, fldr);
            return fldr;
        }

        [Fact]
        public void FolderRootJoinsBaseAndProductFolder()
        {
            string data = PointAt("XDG_DATA_HOME", "data");
            string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            Assert.Matches(@"^[^\\]+\\$", product);
            Assert.Equal(data + @"\" + product, WorkPath.FolderRoot(WorkPathType.Local));
            Assert.Equal(common + @"\" + product, WorkPath.FolderRoot(WorkPathType.Common));
            Assert.Equal(@"D:\base\" + product, WorkPath.FolderRoot(@"D:\base\"));
        }

        [Fact]
        public void FolderRootOfUnknownTypeIsRelative()
        {
            Assert.Equal(product, WorkPath.FolderRoot((WorkPathType)2));
        }

        [Fact]
        public void FolderGateAddsGate()
        {
            Assert.Equal(WorkPath.FolderRoot(WorkPathType.Common) + @"gate\", WorkPath.FolderGate(WorkPathType.Common, "gate"));
            Assert.Equal(@"D:\base\" + product + @"gate\", WorkPath.FolderGate(@"D:\base\", "gate"));
        }

        [Fact]
        public void FolderBuildAddsBuild()
        {
            Assert.Equal(WorkPath.FolderRoot(WorkPathType.Common) + @"gate\1.2\", WorkPath.FolderBuild(WorkPathType.Common, "gate", "1.2"));
            Assert.Equal(@"D:\base\" + product + @"gate\1.2\", WorkPath.FolderBuild(@"D:\base\", "gate", "1.2"));
        }

        [Fact]
        public void DesktopCommonPutsAllUsersBeforeDesktop()
        {
            string desktop = PointAt("XDG_DESKTOP_DIR", @"C:\Users\bob\Desktop");
            string all_users = desktop.Substring(0, desktop.Length - @"bob\Desktop".Length) + @"All Users\Desktop\";

            Assert.Equal(desktop + @"\", WorkPath.Desktop(WorkPathType.Local));
            Assert.Equal(all_users, WorkPath.Desktop(WorkPathType.Common));
        }

        [Fact]
        public void DesktopCommonWithoutDesktopFolderStaysTheUsers()
        {
            string desktop = PointAt("XDG_DESKTOP_DIR", @"C:\Users\bob\Bureau");

            Assert.Equal(desktop + @"\", WorkPath.Desktop(WorkPathType.Common));
        }
    }
}
