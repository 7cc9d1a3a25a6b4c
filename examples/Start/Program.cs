// The host's part of a run: what Unity does when it opens the start scene and plays it.
//   dotnet run --project examples/Start                          GameStart's chain
//   dotnet run --project examples/Start -- standalone [MODE]     UGUIStartGame (MODE: Develope, Local or Build)
// Host input on standard input: click PATH, pause on|off, focus on|off, dump, quit.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "standalone")
        {
            var mode = args.Length > 1 ? Enum.Parse<UGUIStartGame.RUN_MODE>(args[1]) : UGUIStartGame.RUN_MODE.Develope;
            StartScene.BuildStandalone(mode);
        }
        else
        {
            StartScene.Build();
        }
        Player.Run();
    }
}
