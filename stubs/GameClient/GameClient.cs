// Stand-in for the game client (and, served under another name, for the fast-ping tool): it
// records the arguments it was started with in "<its file name>.log" beside itself, then ends.
using System;
using System.IO;
using System.Reflection;

namespace GameClient
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string path = Assembly.GetExecutingAssembly().Location;
            File.AppendAllText(Path.ChangeExtension(path, ".log"), "started: " + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
