using System;

/// <summary>The log of a radio session, written to the console: one line a step and its result.</summary>
internal static class ConsoleLog
{
    private static readonly object sync = new object();

    /// <summary>Writes a step or a message.</summary>
    public static void Write(string text, ConsoleColor color = ConsoleColor.White)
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
    public static void Write(byte[] data)
    {
        Write(data == null ? string.Empty : BitConverter.ToString(data), ConsoleColor.Gray);
    }

    /// <summary>Reports the last step done, or skipped.</summary>
    public static void WriteSuccess(bool skipped)
    {
        WriteSuccess(skipped ? "skipped" : "ok");
    }

    public static void WriteSuccess(string text)
    {
        Write(text, ConsoleColor.Green);
    }

    /// <summary>Reports the last step failed.</summary>
    public static void WriteFailed()
    {
        Write("failed", ConsoleColor.Red);
    }

    /// <summary>Reports the session done.</summary>
    public static void WriteDone()
    {
        Write("done", ConsoleColor.Green);
    }

    /// <summary>Starts a new session's log.</summary>
    public static void WriteSeparator()
    {
        Write(new string('-', 40), ConsoleColor.Gray);
    }

    /// <summary>Stamps the session's start.</summary>
    public static void WriteTime()
    {
        Write(DateTime.Now.ToString("u"), ConsoleColor.Gray);
    }
}
