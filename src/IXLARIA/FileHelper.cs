/*
 * Returns a whole file's text; a missing file throws, as File.ReadAllText does.
 */
using System.IO;

namespace IXLARIA
{
    public class FileHelper
    {
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
