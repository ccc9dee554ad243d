using System;

namespace Platypus.Example {
    /// <summary>
    /// Does the engine's part: each line typed is one frame, with the keys held during it and
    /// axis=value for analog axes. Pads named on the command line are connected. Profiles are kept
    /// in profiles.txt in the working folder.
    /// </summary>
    public static class Program {
        public static void Main(string[] pads) {
            Level.Start("profiles.txt", pads);
            string line;
            for (int frame = 1; (line = Console.ReadLine()) != null; frame++) {
                Console.WriteLine("frame " + frame);
                Console.Write(Level.Frame(line));
            }
        }
    }
}
