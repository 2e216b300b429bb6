/*
 * Reads and writes the program's values under HKEY_CURRENT_USER\subKey.
 */
using Microsoft.Win32;

namespace CashMaker
{
    public class Module_Registry
    {
        /// <summary>
        /// Returns defaultValue when the key or the value does not exist.
        /// </summary>
        public static object ReadRegKey(string subKey, string name, object defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey))
            {
                return key == null ? defaultValue : key.GetValue(name, defaultValue);
            }
        }

        public static void WriteRegKey(string subKey, string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue(name, value);
            }
        }
    }
}
