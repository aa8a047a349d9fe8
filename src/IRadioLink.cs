/// <summary>
/// The serial link to a radio as the protocol uses it. Note the names as ReliableSerialPort
/// implements them: Close opens the port, IsReady closes it, and Open reports whether it is open.
/// </summary>
internal interface IRadioLink
{
    bool Open();
    bool Close();
    bool IsReady();
    bool Receive(out byte[] data, int size, bool fixed_size);
    bool Send(byte[] out_data);
    bool Send(string s);
    void Reset();
}
