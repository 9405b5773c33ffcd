// Stand-in for protobuf-csharp-port's Google.ProtocolBuffers.ICodedInputStream / CodedInputStream:
// reads the protobuf binary wire format; malformed or truncated input raises InvalidProtocolBufferException.
using System;
using System.Collections.Generic;
using System.IO;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Lists only a few readers, whereas the library's interface also declares others, such as
    /// ReadString, ReadInt32 and ReadBytes.
    /// </summary>
    public interface ICodedInputStream
    {
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadUInt32(ref uint value);
        bool ReadUInt64(ref ulong value);
        bool ReadDouble(ref double value);
        bool ReadBool(ref bool value);
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);
        void ReadDoubleArray(uint fieldTag, string fieldName, ICollection<double> list);
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        private readonly byte[] buffer;
        private int position;
        private int limit;
        private uint lastTag;
        private int lastTagStart;

        private CodedInputStream(byte[] buffer, int offset, int length)
        {
            this.buffer = buffer;
            position = offset;
            limit = offset + length;
        }

        public static CodedInputStream CreateInstance(byte[] buffer) { return new CodedInputStream(buffer, 0, buffer.Length); }

        /// <summary>
        /// Copies the whole stream into memory up front, unlike the library, which reads from the
        /// stream in chunks as needed.
        /// </summary>
        public static CodedInputStream CreateInstance(Stream input)
        {
            MemoryStream copy = new MemoryStream();
            input.CopyTo(copy);
            return CreateInstance(copy.ToArray());
        }

        public bool IsAtEnd { get { return position >= limit; } }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            if (IsAtEnd)
            {
                fieldTag = lastTag = 0;
                return false;
            }
            lastTagStart = position;
            fieldTag = lastTag = ReadRawVarint32();
            if (WireFormat.GetTagFieldNumber(fieldTag) == 0)
                throw InvalidProtocolBufferException.InvalidTag();
            return true;
        }

        /// <summary>Checks that the last tag read was the given one (0 = the input ended cleanly).</summary>
        public void CheckLastTagWas(uint value)
        {
            if (lastTag != value)
                throw InvalidProtocolBufferException.InvalidEndTag();
        }

        public bool ReadUInt32(ref uint value) { value = ReadRawVarint32(); return true; }

        public bool ReadUInt64(ref ulong value) { value = ReadRawVarint64(); return true; }

        public bool ReadDouble(ref double value) { value = BitConverter.Int64BitsToDouble((long)ReadRawLittleEndian64()); return true; }

        public bool ReadBool(ref bool value) { value = ReadRawVarint64() != 0; return true; }

        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable
        {
            int number = (int)ReadRawVarint32();
            if (Enum.IsDefined(typeof(T), number))
            {
                value = (T)Enum.ToObject(typeof(T), number);
                unknown = null;
                return true;
            }
            unknown = number;
            return false;
        }

        /// <summary>
        /// Keeps no nesting depth count, unlike the library, which throws once messages nest past
        /// its recursion limit.
        /// </summary>
        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            int oldLimit = PushLimit(ReadLength());
            builder.WeakMergeFrom(this, extensionRegistry);
            CheckLastTagWas(0);
            limit = oldLimit;
        }

        public void ReadDoubleArray(uint fieldTag, string fieldName, ICollection<double> list)
        {
            double value = 0;
            if (WireFormat.GetTagWireType(fieldTag) != WireFormat.WireType.LengthDelimited)
            {
                ReadDouble(ref value);
                list.Add(value);
                return;
            }
            int oldLimit = PushLimit(ReadLength());
            while (!IsAtEnd)
            {
                ReadDouble(ref value);
                list.Add(value);
            }
            limit = oldLimit;
        }

        /// <summary>Reads the value of a field whose tag was just read and returns the field's bytes (tag and value) as on the wire.</summary>
        internal byte[] ReadRawField(uint tag)
        {
            int start = lastTagStart;
            SkipFieldValue(tag);
            byte[] field = new byte[position - start];
            Array.Copy(buffer, start, field, 0, field.Length);
            return field;
        }

        private void SkipFieldValue(uint tag)
        {
            switch (WireFormat.GetTagWireType(tag))
            {
                case WireFormat.WireType.Varint:
                    ReadRawVarint64();
                    break;
                case WireFormat.WireType.Fixed64:
                    Skip(8);
                    break;
                case WireFormat.WireType.LengthDelimited:
                    Skip(ReadLength());
                    break;
                case WireFormat.WireType.Fixed32:
                    Skip(4);
                    break;
                case WireFormat.WireType.StartGroup:
                    uint inner;
                    string name;
                    while (ReadTag(out inner, out name) && !WireFormat.IsEndGroupTag(inner))
                        SkipFieldValue(inner);
                    if (inner != WireFormat.MakeTag(WireFormat.GetTagFieldNumber(tag), WireFormat.WireType.EndGroup))
                        throw InvalidProtocolBufferException.InvalidEndTag();
                    break;
                default:
                    throw InvalidProtocolBufferException.InvalidWireType();
            }
        }

        private int PushLimit(int byteLimit)
        {
            int oldLimit = limit;
            if (position + byteLimit > limit)
                throw InvalidProtocolBufferException.TruncatedMessage();
            limit = position + byteLimit;
            return oldLimit;
        }

        private int ReadLength()
        {
            int length = (int)ReadRawVarint32();
            if (length < 0)
                throw InvalidProtocolBufferException.NegativeSize();
            return length;
        }

        private void Skip(int count)
        {
            if (position + count > limit)
                throw InvalidProtocolBufferException.TruncatedMessage();
            position += count;
        }

        private byte ReadRawByte()
        {
            if (position >= limit)
                throw InvalidProtocolBufferException.TruncatedMessage();
            return buffer[position++];
        }

        private uint ReadRawVarint32() { return (uint)ReadRawVarint64(); }

        private ulong ReadRawVarint64()
        {
            ulong result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                byte b = ReadRawByte();
                result |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                    return result;
            }
            throw InvalidProtocolBufferException.MalformedVarint();
        }

        private ulong ReadRawLittleEndian64()
        {
            Skip(8);
            return BitConverter.ToUInt64(buffer, position - 8);
        }
    }
}
