// Console entry of the host (see Player.cs): commands come from standard input, one a line; a file can
// be piped in. The end of the input ends the run, as quit does.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            Player player = new Player(Console.Out);
            player.Start();
            while (!UnityEngine.EngineHost.QuitRequested)
            {
                string command;
                if (lines.TryTake(out command))
                {
                    Console.WriteLine("> " + command);
                    if (!player.Command(command))
                        break;
                }
                else if (lines.IsCompleted)
                    break;
                else
                    player.Frame();
            }
            return 0;
        }
    }
}
