// Stand-in for the obfuscator's string runtime, which the released build carries and this
// source does not. It never gives the hidden text: DqFOyMlM1X hands back its number, and
// GetString turns the number and key into a marker such as "[5560:59463]", stable and distinct
// for each entry.
namespace ResourceLookup
{
    public static class Activator
    {
        public static object DqFOyMlM1X(int n)
        {
            return n;
        }
    }
}

namespace ResourceLoading
{
    public static class StringLoader
    {
        public static string GetString(object o, int key)
        {
            return "[" + o + ":" + key + "]";
        }
    }
}
