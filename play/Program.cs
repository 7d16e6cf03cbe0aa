// The start: a console host that does Unity's part for the game's scripts. It reads one command a
// line, from the file given as argument or from standard input (see README.md).
using System;
using System.IO;

namespace play
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            Host host = new Host(Console.Out);
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                Console.WriteLine("> " + line.Trim());
                host.Run(line);
            }
        }
    }
}
