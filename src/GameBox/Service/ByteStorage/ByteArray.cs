/*
 * Pooled byte buffers. ByteArrayStorage.Alloc reuses a released ByteArray or makes a new one, then
 * resets its cursor and size to 0 and grows its buffer to at least the requested capacity. Release
 * pushes it back onto the pool, after which the same object can be handed to another caller.
 * Position is a single cursor shared by reads and writes, Size is the highest point written, and
 * integers are big-endian.
 */
using System;
using System.Collections.Generic;

namespace GameBox.Service.ByteStorage {
    public enum SeekOrigin {
        Begin,
        Current,
        End
    }

    public interface IByteArray {
        int Position { get; set; }
        int Size { get; }
        uint ReadUInt32();
        byte[] ReadBytes(int count);
        void Seek(int offset, SeekOrigin origin);
        void WriteUInt32(uint value);
        void WriteBytes(byte[] bytes, int offset, int count);
        void WriteByteArray(IByteArray bytes);
        void Release();
    }

    /// <summary>Hands out byte arrays and takes released ones back for reuse.</summary>
    public class ByteArrayStorage {
        private readonly Stack<ByteArray> free = new Stack<ByteArray>();

        public IByteArray Alloc(int capacity) {
            // The pool is last in, first out: the most recently released array is handed out
            // first.
            ByteArray bytes = free.Count > 0 ? free.Pop() : new ByteArray(this);
            // Old contents stay in the buffer; only the cursor and size are reset, and the buffer
            // never shrinks.
            bytes.Reset(capacity);
            return bytes;
        }

        internal void Free(ByteArray bytes) {
            free.Push(bytes);
        }
    }

    /// <summary>A growable buffer; numbers are big-endian.</summary>
    internal class ByteArray : IByteArray {
        private readonly ByteArrayStorage storage;
        private byte[] buffer = new byte[0];
        private int position;
        private int size;

        public ByteArray(ByteArrayStorage storage) {
            this.storage = storage;
        }

        public int Position {
            get { return position; }
            set { position = value; }
        }

        public int Size {
            get { return size; }
        }

        internal void Reset(int capacity) {
            position = 0;
            size = 0;
            if(buffer.Length < capacity) {
                buffer = new byte[capacity];
            }
        }

        public uint ReadUInt32() {
            // For example, bytes 01 02 03 04 read as 0x01020304. Reads are taken from the buffer
            // and are not limited by Size.
            uint value = (uint)(buffer[position] << 24 | buffer[position + 1] << 16 | buffer[position + 2] << 8 | buffer[position + 3]);
            position += 4;
            return value;
        }

        public byte[] ReadBytes(int count) {
            byte[] bytes = new byte[count];
            Buffer.BlockCopy(buffer, position, bytes, 0, count);
            position += count;
            return bytes;
        }

        public void Seek(int offset, SeekOrigin origin) {
            // End counts from size, not from the buffer length. For example, with size 10,
            // Seek(-4, End) gives position 6.
            position = (origin == SeekOrigin.Begin ? 0 : origin == SeekOrigin.Current ? position : size) + offset;
        }

        public void WriteUInt32(uint value) {
            WriteBytes(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
        }

        public void WriteBytes(byte[] bytes, int offset, int count) {
            if(position + count > buffer.Length) {
                // Grows to the needed length or to double the current length, whichever is larger.
                // For example, a buffer of 8 with position 6 and count 4 becomes max(10, 16) = 16.
                Array.Resize(ref buffer, Math.Max(position + count, buffer.Length * 2));
            }
            Buffer.BlockCopy(bytes, offset, buffer, position, count);
            position += count;
            // Size only grows; writing after a backward seek overwrites bytes without reducing it.
            size = Math.Max(size, position);
        }

        public void WriteByteArray(IByteArray bytes) {
            // Copies from the source's cursor up to its Size, which leaves the source's cursor at
            // its end.
            byte[] rest = bytes.ReadBytes(bytes.Size - bytes.Position);
            WriteBytes(rest, 0, rest.Length);
        }

        public void Release() {
            storage.Free(this);
        }
    }
}
