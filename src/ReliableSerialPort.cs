/*
 * Wraps a serial port as an IRadioLink that reads by polling. The explicit Close member picks the
 * poll interval and opens the port, Receive waits through WaitForBytes and then reads, and the two
 * Send members write bytes or text. The poll interval is set only in that opening call, so it must
 * come before Receive; with the interval still zero, the divisions in WaitForBytes throw.
 * ConsoleLog records each wait and read with its elapsed time.
 */
using System;
using System.IO.Ports;
using System.Threading;

internal sealed class ReliableSerialPort : SerialPort, IRadioLink
{
    /// <summary>
    /// Milliseconds slept between polls of BytesToRead; ReadTimeout is divided by it to get the
    /// number of polls allowed.
    /// </summary>
    private int pollInterval;

    public new bool Open()
    {
        return base.IsOpen;
    }

    bool IRadioLink.Close()
    {
        try
        {
            if (Settings.Default.Compatible)
            {
                pollInterval = 10;
            }
            else
            {
                // This is about five byte-times at 10 bits per byte: at 9600 baud, 5000 / 960 =
                // 5.21, rounded up to 6 ms.
                pollInterval = (int)Math.Ceiling(5000.0 / (base.BaudRate / 10.0));
            }

            base.Open();
            return true;
        }
        catch
        {
            return false;
        }
    }

    bool IRadioLink.IsReady()
    {
        bool result;
        try
        {
            Close();
            result = true;
        }
        catch
        {
            result = false;
        }

        return result;
    }

    bool IRadioLink.Receive(out byte[] data, int size, bool fixed_size)
    {
        DateTime now = DateTime.Now;
        int count = 0;
        int available = 0;
        // With no size given, wait for the first byte, then keep polling until a whole poll
        // interval passes with no new bytes.
        if (size <= 0)
        {
            ConsoleLog.Write(ResourceStringLoader.LookupString(-833898648), ConsoleColor.White);
            if (WaitForBytes(1, fixed_size))
            {
                // For example, buffered counts of 5, 12 and 12 after successive sleeps end the
                // loop with 12 bytes to read.
                do
                {
                    count = available;
                    Thread.Sleep(pollInterval);
                    available = base.BytesToRead;
                }
                while (available > count && (size <= 0 || available < size));
                count = available;
            }
        }
        else
        {
            ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833898679), size), ConsoleColor.White);
            // A fixed size reads exactly that many bytes, or nothing when they do not arrive in
            // time.
            if (WaitForBytes(size, fixed_size))
            {
                count = size;
            }
            else
            {
                count = 0;
            }
        }

        if (count > 0)
        {
            data = new byte[count];
            available = Read(data, 0, count);
            ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833898667), available, (DateTime.Now - now).TotalMilliseconds), ConsoleColor.White);
            // True only when Read delivered every expected byte; a short read still hands back the
            // full-length array.
            return available == count;
        }

        // No bytes arrived, so the caller gets null data and false.
        data = null;
        ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833898617), (DateTime.Now - now).TotalMilliseconds), ConsoleColor.White);
        return false;
    }

    /// <summary>
    /// Polls BytesToRead until at least size bytes are buffered, and returns false when the try
    /// limit runs out first.
    /// </summary>
    private bool WaitForBytes(int size, bool fixed_size)
    {
        DateTime now = DateTime.Now;
        int maxTries;
        int tries = 0;
        checked
        {
            if (Settings.Default.Compatible || fixed_size)
            {
                // With ReadTimeout 1000 and a 10 ms poll this gives 300 tries, about 3 s; an
                // infinite timeout (-1) waits with no limit, and overflow throws in checked context.
                maxTries = ReadTimeout * 3 / pollInterval;
            }
            else
            {
                // At 9600 baud and a ReadTimeout of 1000, this is 1000 / 6 = 166 tries, about one
                // second of sleeping.
                maxTries = ReadTimeout / pollInterval;
            }

            while (BytesToRead < size)
            {
                tries++;
                // Tries are counted before this test, so the wait gives up on the pass after
                // maxTries sleeps.
                if (tries > maxTries && ReadTimeout != InfiniteTimeout)
                {
                    ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833898509), (DateTime.Now - now).TotalMilliseconds), ConsoleColor.Red);
                    return false;
                }

                Thread.Sleep(pollInterval);
            }

            ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833898537), (DateTime.Now - now).TotalMilliseconds, BytesToRead), ConsoleColor.DarkYellow);
            return true;
        }
    }

    bool IRadioLink.Send(byte[] out_data)
    {
        // Returns false when the port is closed, the data is null or empty, or Write throws.
        if (base.IsOpen)
        {
            if (out_data != null && out_data.Length > 0)
            {
                try
                {
                    // Compatible mode pauses 25 ms before each binary write; the string Send has
                    // no such pause.
                    if (Settings.Default.Compatible)
                    {
                        Thread.Sleep(25);
                    }

                    base.Write(out_data, 0, out_data.Length);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return false;
        }

        return false;
    }

    bool IRadioLink.Send(string s)
    {
        if (base.IsOpen)
        {
            if (s != null && s.Length > 0)
            {
                try
                {
                    Write(s);
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// Drops bytes already received but not yet read, so the next Receive sees only new data.
    /// </summary>
    void IRadioLink.Reset()
    {
        DiscardInBuffer();
    }
}
