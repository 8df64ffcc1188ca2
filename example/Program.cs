// The start: does the Unity player's part. It builds the scenes, starts at scene 0 and plays the
// commands typed on standard input, one a line, each followed by one frame.
using System;
using UnityEngine;

Scenes.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    try { Commands.Run(line); }
    catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
}
