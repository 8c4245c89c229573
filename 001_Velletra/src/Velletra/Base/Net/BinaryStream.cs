/*
 * Defines values that serialize themselves through writer and reader interfaces limited to 32-bit
 * integers and strings. Both interfaces are implemented over a Stream with .NET's BinaryWriter and
 * BinaryReader. Integers take four little-endian bytes, and strings are UTF-8 with a length
 * prefix. A reader must therefore make the same sequence of calls the writer made.
 */
using System.IO;
using System.Text;

namespace Velletra.Base.Net
{
    /// <summary>A value that writes itself to, and reads itself back from, a binary stream.</summary>
    public interface IBinaryStreamSerializable
    {
        void Write(IBinaryWriter writer);
        void Read(IBinaryReader reader);
    }

    public interface IBinaryWriter
    {
        void Write(int value);
        void Write(string value);
    }

    public interface IBinaryReader
    {
        int ReadInt32();
        string ReadString();
    }

    /// <summary>Little-endian integers and length-prefixed UTF-8 strings over a stream.</summary>
    public class BinaryStreamWriter : IBinaryWriter
    {
        private readonly BinaryWriter writer;

        public BinaryStreamWriter(Stream stream)
        {
            // The final true leaves the stream open, so the caller keeps ownership of it.
            writer = new BinaryWriter(stream, Encoding.UTF8, true);
        }

        public void Write(int value) => writer.Write(value);
        /// <summary>
        /// A null string throws, as BinaryWriter.Write does.
        /// </summary>
        public void Write(string value) => writer.Write(value);
    }

    public class BinaryStreamReader : IBinaryReader
    {
        private readonly BinaryReader reader;

        public BinaryStreamReader(Stream stream)
        {
            reader = new BinaryReader(stream, Encoding.UTF8, true);
        }

        /// <summary>
        /// Throws EndOfStreamException when fewer than four bytes remain.
        /// </summary>
        public int ReadInt32() => reader.ReadInt32();
        public string ReadString() => reader.ReadString();
    }
}
