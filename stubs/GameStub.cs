// Stand-in for the game and its server: host programs that are not rebuilt here.
// The build copies it beside AALauncher.exe as AA.exe (the game) and AAServer.exe (its server).
// Each run appends one line, its own file name and the arguments it got, to standin.log in its
// working folder, prints that line and exits.
using System;
using System.IO;
using System.Reflection;

namespace AALauncher.Stubs
{
    static class GameStub
    {
        static void Main(string[] args)
        {
            string name = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            string line = args.Length == 0 ? name : name + " " + string.Join(" ", args);
            File.AppendAllText("standin.log", line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
