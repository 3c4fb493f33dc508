/*
 * Reads string values from the local machine registry through its 32-bit view, and builds the key
 * paths used to look them up. GetValue passes a list of candidate key paths to WithKeys. WithKeys
 * opens each path in order and hands the first key that exists and holds the named value to a
 * callback, which reads the value and converts it to a string. Apart from the argument checks at
 * the start, every failure on that path ends as a null result instead of an exception.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Utils
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Win32;

    public static class RegistryHelper
    {
        /// <summary>
        /// A blank name or an empty key list throws. Otherwise a value of any registry type comes
        /// back as its ToString text, for example a DWORD 5 as "5".
        /// </summary>
        public static string GetValue(string name, params string[] possibleKeys)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name", "Invalid registry value name.");
            }

            if (possibleKeys == null || possibleKeys.Length == 0)
            {
                throw new ArgumentNullException("possibleKeys", "Invalid possible registry keys.");
            }

            try
            {
                // The callback returns a string or null, so the as cast yields that string. The
                // outer catch turns errors raised while opening keys into null.
                return WithKeys(possibleKeys, x => {
                    try
                    {
                        return x.GetValue(name)?.ToString();
                    }
                    catch
                    {
                        return null;
                    }
                }, name) as string;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Appends the version as one more path segment: version "1.0" gives the connector base
        /// path followed by "\1.0".
        /// </summary>
        public static string BuildConnectorPath(string version)
        {
            if (string.IsNullOrWhiteSpace(version))
            {
                throw new ArgumentNullException("version", "Invalid version.");
            }

            return string.Format("{0}\\{1}", "SOFTWARE\\KasperskyLab\\Components\\34\\Connectors\\KES", version);
        }

        /// <summary>
        /// Puts the version between the base path and a final Installer segment: "1.0" gives the
        /// base path, then "\1.0\Installer".
        /// </summary>
        public static string BuildInstallerPath(string version)
        {
            if (string.IsNullOrWhiteSpace(version))
            {
                throw new ArgumentNullException("version", "Invalid version.");
            }

            return string.Format("{0}\\{1}\\{2}", "SOFTWARE\\KasperskyLab\\Components\\34\\KES", version, "Installer");
        }

        /// <summary>
        /// Opens a single key and throws when it is absent, instead of returning a default value.
        /// </summary>
        private static T WithKey<T>(string keyPath, Func<RegistryKey, T> keyFunc, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Registry32)
        {
            if (keyFunc == null)
            {
                throw new ArgumentNullException("keyFunc", "Invalid key func.");
            }

            using (var baseKey = RegistryKey.OpenBaseKey(hive, view))
            {
                using (var key = baseKey.OpenSubKey(keyPath))
                {
                    if (key == null)
                    {
                        throw new Exception("Key not found.");
                    }

                    return keyFunc(key);
                }
            }
        }

        /// <summary>
        /// Tries key paths in the given order, and the first one holding valueName wins. Returns
        /// null when none qualify; errors from opening keys propagate to the caller.
        /// </summary>
        private static object WithKeys(IEnumerable<string> possibleKeyPaths, Func<RegistryKey, object> keyFunc, string valueName, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Registry32)
        {
            if (possibleKeyPaths == null)
            {
                throw new ArgumentNullException("possibleKeyPaths", "Invalid list of possible key paths.");
            }

            if (keyFunc == null)
            {
                throw new ArgumentNullException("keyFunc", "Invalid key func.");
            }

            // Registry32 selects the 32-bit view, so on 64-bit Windows the lookups go to the
            // redirected WOW6432Node part of the tree.
            using (var baseKey = RegistryKey.OpenBaseKey(hive, view))
            {
                foreach (var keyPath in possibleKeyPaths)
                {
                    using (var key = baseKey.OpenSubKey(keyPath))
                    {
                        if (key == null)
                        {
                            continue;
                        }

                        try
                        {
                            // checks for key existence
                            // KES may write empty sub keys, so we may send the wrong path
                            if (key.GetValue(valueName) == null)
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            // A key whose value cannot be read is skipped like a missing one, and
                            // the search goes on.
                            continue;
                        }

                        return keyFunc(key);
                    }
                }

                return null;
            }
        }
    }
}
