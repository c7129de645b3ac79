/*
 * Runs a Player on standard input, printing to standard output.
 */
using System;

public static class Program
{
    public static void Main()
    {
        new Player(Console.Out).Run(Console.In);
    }
}
