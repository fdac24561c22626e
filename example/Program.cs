// Starts the game on the engine stand-in: example [SCENE] [PREFS-FILE], then one command a line.
using System;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The scene defaults to 0 and the prefs file to player.prefs.json; a scene argument
            // that isn't a number makes int.Parse throw before anything starts.
            int scene = args.Length > 0 ? int.Parse(args[0]) : 0;
            string prefs = args.Length > 1 ? args[1] : "player.prefs.json";
            Host host = new Host(prefs);
            Console.Write(host.Start(scene));
            while (true)
            {
                // The prompt shows only at a terminal; with piped input each non-blank line is
                // echoed after > so the output reads as a transcript.
                if (!Console.IsInputRedirected) Console.Write("> ");
                string line = Console.ReadLine();
                // End of input ends the loop, and the prefs are then flushed.
                if (line == null) break;
                if (Console.IsInputRedirected && line.Trim().Length > 0) Console.WriteLine("> " + line);
                Console.Write(host.Run(line));
            }
            UnityEngine.PlayerPrefs.Flush();
        }
    }
}
