/*
 * Holds one static string, which tests expect to be set to the chosen room's text.
 */
namespace IXLARIA
{
    public class CmdLogin
    {
        public static string CLASSIMSINAME = "";
    }
}
