// Stand-in for protobuf-csharp-port's Google.ProtocolBuffers.UnknownFieldSet, ByteString and ExtensionRegistry.
// Unknown fields are kept as their wire bytes, in the order read, and written back unchanged.
using System.Collections.Generic;
using System.IO;

namespace Google.ProtocolBuffers
{
    public sealed class UnknownFieldSet
    {
        private readonly List<byte[]> fields;

        private UnknownFieldSet(List<byte[]> fields) { this.fields = fields; }

        public static UnknownFieldSet DefaultInstance { get; } = new UnknownFieldSet(new List<byte[]>());

        public int SerializedSize
        {
            get
            {
                int size = 0;
                foreach (byte[] wire in fields)
                    size += wire.Length;
                return size;
            }
        }

        /// <summary>
        /// The library keeps unknown fields by field number and writes them in ascending number
        /// order, each number's values together. This stub writes the stored bytes exactly as
        /// merged. It also casts the stream to CodedOutputStream, so any other ICodedOutputStream
        /// implementation throws InvalidCastException here.
        /// </summary>
        public void WriteTo(ICodedOutputStream output)
        {
            foreach (byte[] field in fields)
                ((CodedOutputStream)output).WriteRawBytes(field);
        }

        public static Builder CreateBuilder(UnknownFieldSet original) { return new Builder().MergeFrom(original); }

        public sealed class Builder
        {
            private readonly List<byte[]> fields = new List<byte[]>();

            public Builder MergeFrom(UnknownFieldSet other)
            {
                fields.AddRange(other.fields);
                return this;
            }

            public Builder MergeVarintField(int number, ulong value)
            {
                MemoryStream field = new MemoryStream();
                CodedOutputStream.CreateInstance(field).WriteUInt64(number, null, value);
                fields.Add(field.ToArray());
                return this;
            }

            /// <summary>Keeps the field whose tag was just read; false for an end-group tag.</summary>
            public bool MergeFieldFrom(uint tag, ICodedInputStream input)
            {
                if (WireFormat.IsEndGroupTag(tag))
                    return false;
                fields.Add(((CodedInputStream)input).ReadRawField(tag));
                return true;
            }

            public UnknownFieldSet Build()
            {
                return fields.Count == 0 ? DefaultInstance : new UnknownFieldSet(new List<byte[]>(fields));
            }
        }
    }

    public sealed class ByteString
    {
        private readonly byte[] bytes;

        private ByteString(byte[] bytes) { this.bytes = bytes; }

        public byte[] ToByteArray() { return (byte[])bytes.Clone(); }
    }

    public sealed class ExtensionRegistry
    {
        private ExtensionRegistry() { }

        public static ExtensionRegistry Empty { get; } = new ExtensionRegistry();
    }
}
