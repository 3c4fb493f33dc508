/*
 * Finds the directory of the executing assembly once and caches it, and extends or restores the
 * process PATH variable. AddEnvironmentPaths appends directories after the current PATH. Before
 * doing so, it keeps the PATH value it found if no backup is held; ResetEnvironmentPath writes
 * that backup back and then clears it.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Utils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
	using System.Reflection;

	internal static class PathHelper
    {
        private static string startPath;

        private static string pathBackup;

        /// <summary>
        /// The result is cached after the first call, including an empty result, so a failed lookup
        /// is not retried. The directory comes from the code base with its first six characters cut
        /// off, and a trailing backslash is added.
        /// </summary>
        public static string StartPath
        {
            get
            {
                if (startPath != null)
                {
                    return startPath;
                }

                var asm = Assembly.GetExecutingAssembly();
                var asmName = asm.GetName();

                var result = string.Empty;

                if (!string.IsNullOrWhiteSpace(asmName.CodeBase))
                {
                    var fullName = Path.GetDirectoryName(asmName.CodeBase);

                    if (!string.IsNullOrWhiteSpace(fullName))
                    {
                        result = fullName.Substring(6);

                        if (!result.EndsWith("\\"))
                        {
                            result += "\\";
                        }
                    }
                }

                startPath = result;
                return result;
            }
        }

        public static void AddEnvironmentPaths(IEnumerable<string> paths)
        {
            string[] pathsValue = { Environment.GetEnvironmentVariable("PATH") ?? string.Empty };

            // Only a call made while no backup is held records one, so repeated calls keep the
            // earlier PATH instead of an already extended one.
            if (pathsValue.Length != 0 && string.IsNullOrWhiteSpace(pathBackup))
            {
                pathBackup = pathsValue[0];
            }

            // New paths go after the existing ones: PATH "C:\a" plus "D:\b" and "D:\c" becomes
            // "C:\a;D:\b;D:\c" on Windows. The change applies to the current process only.
            string value = string.Join(Path.PathSeparator.ToString(), pathsValue.Concat(paths));
            Environment.SetEnvironmentVariable("PATH", value);
        }

        /// <summary>
        /// Does nothing unless a backup was taken; clearing it afterwards lets a later
        /// AddEnvironmentPaths record a fresh one.
        /// </summary>
        public static void ResetEnvironmentPath()
        {
            if (pathBackup == null)
            {
                return;
            }

            Environment.SetEnvironmentVariable("PATH", pathBackup);
            pathBackup = null;
        }
    }
}
