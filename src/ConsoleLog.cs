using System;

/// <summary>The log of a radio session, written to the console: one line a step and its result.</summary>
internal static class ConsoleLog
{
    private static readonly object sync = new object();

    /// <summary>Writes a step or a message.</summary>
    public static void bfl(string text, ConsoleColor color = ConsoleColor.White)
    {
        lock (sync)
        {
            ConsoleColor old = Console.ForegroundColor;
            Console.ForegroundColor = color;
            Console.WriteLine(text);
            Console.ForegroundColor = old;
        }
    }

    /// <summary>Writes bytes as hex.</summary>
    public static void bfl(byte[] data)
    {
        bfl(data == null ? string.Empty : BitConverter.ToString(data), ConsoleColor.Gray);
    }

    /// <summary>Reports the last step done, or skipped.</summary>
    public static void bfm(bool skipped)
    {
        bfm(skipped ? "skipped" : "ok");
    }

    public static void bfm(string text)
    {
        bfl(text, ConsoleColor.Green);
    }

    /// <summary>Reports the last step failed.</summary>
    public static void bft()
    {
        bfl("failed", ConsoleColor.Red);
    }

    /// <summary>Reports the session done.</summary>
    public static void bfq()
    {
        bfl("done", ConsoleColor.Green);
    }

    /// <summary>Starts a new session's log.</summary>
    public static void bfr()
    {
        bfl(new string('-', 40), ConsoleColor.Gray);
    }

    /// <summary>Stamps the session's start.</summary>
    public static void bfp()
    {
        bfl(DateTime.Now.ToString("u"), ConsoleColor.Gray);
    }
}
