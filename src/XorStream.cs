/*
 * Wraps another stream and masks each byte by XOR as it passes, forwarding length, position,
 * seeking and flushing unchanged. The mask depends on the key and on the byte's absolute position,
 * so reading bytes back at the same positions they were written at restores them. Both Read and
 * Write query Position before moving data, so the inner stream must report its position.
 */
using System;
using System.IO;

internal sealed class XorStream : Stream {
    private readonly int key;
    private Stream innerStream;

    public XorStream(Stream stream, int key) {
        SetInnerStream(stream);
        this.key = key;
    }

    public Stream GetInnerStream() {
        return this.innerStream;
    }

    private void SetInnerStream(Stream stream) {
        this.innerStream = stream;
    }

    public override bool CanRead {
        get { return GetInnerStream().CanRead; }
    }

    public override bool CanSeek {
        get { return GetInnerStream().CanSeek; }
    }

    public override bool CanWrite {
        get { return GetInnerStream().CanWrite; }
    }

    public override void Flush() {
        GetInnerStream().Flush();
    }

    public override long Length {
        get { return GetInnerStream().Length; }
    }

    public override long Position {
        get { return GetInnerStream().Position; }
        set { GetInnerStream().Position = value; }
    }

    private byte Transform(byte value, long position) {
        // The mask is the low byte of key OR position, not XOR; e.g. key 0x10 at position 3 gives
        // 0x13, and 0x41 becomes 0x52.
        byte mask = (byte)((uint)this.key | position);
        return (byte)(value ^ mask);
    }

    public override void Write(byte[] buffer, int offset, int count) {
        // Copies into a private buffer so the caller's array is left unmasked.
        byte[] data = new byte[count];
        Buffer.BlockCopy(buffer, offset, data, 0, count);
        // Captured before writing, since the inner write advances Position.
        long position = Position;
        for (int i = 0; i < count; i++) {
            data[i] = Transform(data[i], position + i);
        }
        GetInnerStream().Write(data, 0, count);
    }

    public override int Read(byte[] buffer, int offset, int count) {
        long position = Position;
        byte[] data = new byte[count];
        // Only the bytes actually read are unmasked, so a short read leaves the rest of the
        // caller's buffer untouched.
        int read = GetInnerStream().Read(data, 0, count);
        for (int i = 0; i < read; i++) {
            buffer[i + offset] = Transform(data[i], position + i);
        }
        return read;
    }

    public override long Seek(long offset, SeekOrigin origin) {
        return GetInnerStream().Seek(offset, origin);
    }

    public override void SetLength(long value) {
        GetInnerStream().SetLength(value);
    }
}
