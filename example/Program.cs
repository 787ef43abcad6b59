// The example: plays Unity's part for the ball game. Started with a channel (for instance 乐哈哈 or oppo)
// it plays as an Android device whose activity reports that channel; without one, as a desktop.
// Each typed line is one press; it stops at the end of its input or when the application quits.
using System;
using UnityEngine;

bool quit = false;
Application.quitting += () => quit = true;
Console.WriteLine("ball game; presses: toggle N, buy, win, lose, next, restart, ad ID, adclick P, spawn, empty, return, wait S, esc, interstitial");
Game.Begin(args.Length > 0 ? args[0] : null);
Console.WriteLine(Game.Show());
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    try
    {
        Game.Press(line);
    }
    catch (Exception e)
    {
        // As in Unity, an exception is logged and the game goes on.
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
    Console.WriteLine(Game.Show());
}
