/*
 * Prints the root, gate and build folders from WorkPath for the local and common types and for a
 * custom base, using the gate and build from the command line, then prints both desktops.
 */
using System;
using Library;

namespace Example
{
    /// <summary>
    /// Prints the work folders for a gate, a build and a custom base: dotnet run -- GATE BUILD BASE
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Fewer than three arguments throw IndexOutOfRangeException here, before anything is
            // printed.
            string the_gate = args[0], the_build = args[1], custom = args[2];

            foreach (WorkPathType the_type in new[] { WorkPathType.Local, WorkPathType.Common })
            {
                Console.WriteLine(the_type + " root:  " + WorkPath.FolderRoot(the_type));
                Console.WriteLine(the_type + " gate:  " + WorkPath.FolderGate(the_type, the_gate));
                Console.WriteLine(the_type + " build: " + WorkPath.FolderBuild(the_type, the_gate, the_build));
            }

            // The custom base is used as given; for example, D:\base\ gives D:\base\ followed by
            // the product folder.
            Console.WriteLine("Custom root:  " + WorkPath.FolderRoot(custom));
            Console.WriteLine("Custom gate:  " + WorkPath.FolderGate(custom, the_gate));
            Console.WriteLine("Custom build: " + WorkPath.FolderBuild(custom, the_gate, the_build));
            Console.WriteLine("Local desktop:  " + WorkPath.Desktop(WorkPathType.Local));
            Console.WriteLine("Common desktop: " + WorkPath.Desktop(WorkPathType.Common));
        }
    }
}
