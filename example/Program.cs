using System;

/// <summary>
/// The host example: builds the scene, starts it, then takes the host's events from standard
/// input, one a line (see HostConsole).
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        MallScene.Build();
        HostConsole.Execute("frame");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            HostConsole.Execute(line);
        }
    }
}
