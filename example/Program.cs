// Stands in for the Unity player: starts the game at MainMenu, or at the scene named on the command
// line, then takes one command a line from the keyboard or a piped file (see Host.Usage and the README).
using System;

Console.WriteLine(Host.Usage);
Host.Run("open " + (args.Length > 0 ? args[0] : "MainMenu"));
while (true)
{
    if (!Console.IsInputRedirected)
    {
        Console.Write("> ");
    }
    string line = Console.ReadLine();
    if (line == null)
    {
        break;
    }
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + line);
    }
    Host.Run(line);
}
