// Builds the scene, saved data in args[0] (default save), and runs the commands read from standard input.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Scene.Build(args.Length > 0 ? args[0] : "save");
        string line;
        while ((line = Console.ReadLine()) != null)
            Scene.Run(line);
    }
}
