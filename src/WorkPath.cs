using System;
using System.Security.Principal;

namespace Library
{
    /// <summary>
    /// Chooses between the per-user folder (Local) and the folder shared by all users (Common).
    /// </summary>
    public enum WorkPathType
    {
        Local = 0,
        Common = 1
    }

    /// <summary>
    /// Every path built here ends with a backslash, e.g. base + "TelnoVio\" + gate + "\" + build +
    /// "\". The gate and build levels only add their names, so callers can keep building on the
    /// result by simple string concatenation.
    /// </summary>
    public class WorkPath
    {
        /// <summary>
        /// Get path root (standard)
        /// </summary>
        /// <param name="the_type">work path type (local or common)</param>
        /// <returns>complete path</returns>
        public static string FolderRoot(WorkPathType the_type)
        {
            String fldr_root = String.Empty;

            switch (the_type)
            {
                case WorkPathType.Local:
                    // Each base path gets a trailing backslash so the pieces added below can be
                    // appended directly. A value outside Local and Common matches no case, so the
                    // result becomes the relative path "TelnoVio\".
                    fldr_root += Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\";
                    break;
                case WorkPathType.Common:
                    fldr_root += Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\";
                    break;
            }

            fldr_root += @"TelnoVio\";

            return fldr_root;
        }

        /// <summary>
        /// Get path root (custom)
        /// </summary>
        /// <param name="custom">custom base path</param>
        /// <returns>complete path</returns>
        public static string FolderRoot(String custom)
        {
            // The custom base is used as given and must already end with a backslash, since
            // "TelnoVio\" is appended with no separator.
            String fldr_root = custom;

            fldr_root += @"TelnoVio\";

            return fldr_root;
        }

        /// <summary>
        /// Get path gate (standard)
        /// </summary>
        /// <param name="the_type">work path type (local or common)</param>
        /// <param name="the_gate">gate name without spaces</param>
        /// <returns>complete path</returns>
        public static string FolderGate(WorkPathType the_type, string the_gate)
        {
            String fldr_gate = FolderRoot(the_type);

            // The gate name is appended as given, so it is never checked for spaces or separators.
            fldr_gate += the_gate + @"\";

            return fldr_gate;
        }

        /// <summary>
        /// Get path gate (custom)
        /// </summary>
        /// <param name="custom">custom base path</param>
        /// <param name="the_gate">gate name without spaces</param>
        /// <returns>complete path</returns>
        public static string FolderGate(String custom, string the_gate)
        {
            String fldr_gate = FolderRoot(custom);

            fldr_gate += the_gate + @"\";

            return fldr_gate;
        }

        /// <summary>
        /// Get path build (standard)
        /// </summary>
        /// <param name="the_type">work path type (local or common)</param>
        /// <param name="the_gate">gate name without spaces</param>
        /// <param name="the_build">build identification</param>
        /// <returns>complete path</returns>
        public static string FolderBuild(WorkPathType the_type, string the_gate, string the_build)
        {
            String fldr_build = FolderGate(the_type, the_gate);

            fldr_build += the_build + @"\";

            return fldr_build;
        }

        /// <summary>
        /// Get path build (custom)
        /// </summary>
        /// <param name="custom">custom base path</param>
        /// <param name="the_gate">gate name without spaces</param>
        /// <param name="the_build">build identification</param>
        /// <returns>complete path</returns>
        public static string FolderBuild(String custom, string the_gate, string the_build)
        {
            String fldr_build = FolderGate(custom, the_gate);

            fldr_build += the_build + @"\";

            return fldr_build;
        }

        /// <summary>
        /// Gets the desktop folder containing shortcuts to files currently on the desktop for the desired context.
        /// </summary>
        /// <param name="the_type">work path type (local or common)</param>
        /// <returns>complete path</returns>
        public static string Desktop(WorkPathType the_type)
        {
            // The reason I didn't use:
            // Environment.SpecialFolder.CommonDesktopDirectory
            // is because that would return >> C:\Users\Public\Desktop\
            // and in Windows 7 I wanted the real desktop being shared, located in
            // C:\Users\All Users\Desktop\
            string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\";
            // pos is where "\Desktop\" starts; pos2 is the backslash before the user folder name,
            // so pos2 + 1 keeps that backslash and Substring(pos) keeps "\Desktop\" and all after
            // it.
            int pos, pos2;

            switch (the_type)
            {
                // Cuts out the folder just before the last "\Desktop\" and puts "All Users" in its
                // place, e.g. C:\Users\bob\Desktop\ becomes C:\Users\All Users\Desktop\. If
                // "\Desktop\" is not found, the path comes back as the user's own desktop.
                case WorkPathType.Common:
                    // this is not a pure replace because in Windows 7 the folder "All Users" contains a Space

                    // example
                    // >> C:\Users\<username>\Desktop\ // Local User Account (Administrator)
                    // change to
                    // >> C:\Users\All Users\Desktop\

                    // last piece of string
                    pos = path.LastIndexOf(@"\Desktop\");

                    // found!
                    if (pos > 0)
                    {
                        // last piece of string
                        pos2 = path.LastIndexOf(@"\", pos - 1);

                        // found!
                        if (pos2 > 0)
                        {
                            // replace
                            path = path.Substring(0, pos2 + 1) + "All Users" + path.Substring(pos);
                        }
                    }
                    break;
                // Local returns the user's desktop path unchanged, with a trailing backslash
                // added.
                case WorkPathType.Local:
                    break;
            }

            return path;
        }
    }
}
