/// <summary>
/// The bytes of the record codec shared by the radio protocol and the project file: a record is
/// [start][tag][length16][data][check][end]; a one-byte reply is ack, nak, resend, end-of-data or
/// status.
/// </summary>
internal static class FieldTags
{
    /// <summary>Start of a record (ComputeChecksum looks for it as 0x57).</summary>
    public static byte RecordStart() { return 0x57; }

    /// <summary>End of a record.</summary>
    public static byte RecordEnd() { return 0x45; }

    /// <summary>Ack: the last record was taken; also the command to go on.</summary>
    public static byte Ack() { return 0x06; }

    /// <summary>Nak: the last record was refused; also the command to stop.</summary>
    public static byte Nak() { return 0x15; }

    /// <summary>Resend: the last record came damaged.</summary>
    public static byte Resend() { return 0x07; }

    /// <summary>End of data: nothing more to read; also the command that ends a session.</summary>
    public static byte EndOfData() { return 0x04; }

    /// <summary>Tag of a read request.</summary>
    public static byte ReadTag() { return 0x72; }

    /// <summary>Tag of a record written to the radio.</summary>
    public static byte WriteTag() { return 0x77; }

    /// <summary>Tag of a record of data (sent by the radio and kept in project files).</summary>
    public static byte DataTag() { return 0x52; }

    /// <summary>Status reply.</summary>
    public static byte Status() { return 0x11; }

    /// <summary>Ready command.</summary>
    public static byte Ready() { return 0x05; }

    /// <summary>The radio's reply to the self-test greeting.</summary>
    public static byte GreetingReply() { return 0x47; }
}
