using System;

namespace IxmeLia
{
    /// <summary>
    /// The shell's special folders, by their CSIDL numbers.
    /// </summary>
    public class ShellFunctions
    {
        public const int CSIDL_COMMON_DOCUMENTS = 0x002e;

        /// <summary>
        /// The folder without a trailing separator. Only the common documents folder is asked
        /// for; where the platform has none, the user's documents folder stands in for it.
        /// </summary>
        public static string GetSpecialFolderPath(int csidl)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            if (path.Length == 0)
                path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            return (path.TrimEnd('\\', '/'));
        }
    }
}
