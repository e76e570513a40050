using System.IO;

namespace IXLARIA
{
    public class PELMEZA
    {
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
