// Stand-in for protobuf-csharp-port's Google.ProtocolBuffers.ICodedOutputStream / CodedOutputStream:
// writes the protobuf binary wire format to a stream.
using System;
using System.Collections.Generic;
using System.IO;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Lists only a few writers, whereas the library's interface has many more, such as WriteString
    /// and WriteInt32.
    /// </summary>
    public interface ICodedOutputStream
    {
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteMessage(int fieldNumber, string fieldName, IMessageLite value);
        void WriteDoubleArray(int fieldNumber, string fieldName, IEnumerable<double> list);
        void Flush();
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private readonly Stream output;

        /// <summary>
        /// Writes every byte straight to the stream, unlike the library, which fills an internal
        /// buffer and writes it out on Flush or when the buffer is full.
        /// </summary>
        private CodedOutputStream(Stream output) { this.output = output; }

        public static CodedOutputStream CreateInstance(Stream output) { return new CodedOutputStream(output); }

        public void Flush() { output.Flush(); }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(value);
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(value);
        }

        public void WriteDouble(int fieldNumber, string fieldName, double value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64((ulong)BitConverter.DoubleToInt64Bits(value));
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            output.WriteByte(value ? (byte)1 : (byte)0);
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64((ulong)(long)value);
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint64((uint)value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteDoubleArray(int fieldNumber, string fieldName, IEnumerable<double> list)
        {
            foreach (double value in list)
                WriteDouble(fieldNumber, fieldName, value);
        }

        internal void WriteRawBytes(byte[] bytes) { output.Write(bytes, 0, bytes.Length); }

        private void WriteTag(int fieldNumber, WireFormat.WireType type) { WriteRawVarint64(WireFormat.MakeTag(fieldNumber, type)); }

        private void WriteRawVarint64(ulong value)
        {
            while (value > 0x7F)
            {
                output.WriteByte((byte)((value & 0x7F) | 0x80));
                value >>= 7;
            }
            output.WriteByte((byte)value);
        }

        private void WriteRawLittleEndian64(ulong value)
        {
            for (int i = 0; i < 8; i++)
                output.WriteByte((byte)(value >> (8 * i)));
        }

        public static int ComputeRawVarint64Size(ulong value)
        {
            int size = 1;
            while (value > 0x7F) { value >>= 7; size++; }
            return size;
        }

        public static int ComputeTagSize(int fieldNumber) { return ComputeRawVarint64Size(WireFormat.MakeTag(fieldNumber, 0)); }

        public static int ComputeUInt32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size(value); }

        public static int ComputeUInt64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size(value); }

        public static int ComputeDoubleSize(int fieldNumber, double value) { return ComputeTagSize(fieldNumber) + 8; }

        public static int ComputeBoolSize(int fieldNumber, bool value) { return ComputeTagSize(fieldNumber) + 1; }

        public static int ComputeEnumSize(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size((ulong)(long)value); }

        public static int ComputeMessageSize(int fieldNumber, IMessageLite value)
        {
            int size = value.SerializedSize;
            return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size((uint)size) + size;
        }
    }
}
