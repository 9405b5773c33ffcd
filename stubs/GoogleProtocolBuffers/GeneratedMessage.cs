// Stand-in for protobuf-csharp-port's Google.ProtocolBuffers message base classes (IMessageLite, IMessage,
// IBuilderLite, GeneratedMessage<,>, GeneratedBuilder<,>): the generated code does the field work,
// these give it serialization to/from bytes, streams and ByteStrings, unknown fields and the Build checks.
using System;
using System.IO;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        bool IsInitialized { get; }
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
    }

    public interface IMessage : IMessageLite
    {
    }

    public interface IBuilderLite
    {
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);
    }

    /// <summary>
    /// Unlike the library's message base, which compares messages field by field and prints them in
    /// text format, this stub does not override Equals, GetHashCode or ToString, so two messages
    /// compare by reference and print as their type name.
    /// </summary>
    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        private UnknownFieldSet unknownFields = UnknownFieldSet.DefaultInstance;

        public abstract TMessage DefaultInstanceForType { get; }
        protected abstract TMessage ThisMessage { get; }
        protected abstract FieldAccess.FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
        public abstract bool IsInitialized { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract int SerializedSize { get; }
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();

        public UnknownFieldSet UnknownFields { get { return unknownFields; } }

        internal void SetUnknownFields(UnknownFieldSet fieldSet) { unknownFields = fieldSet; }

        public byte[] ToByteArray()
        {
            MemoryStream stream = new MemoryStream(SerializedSize);
            WriteTo(stream);
            return stream.ToArray();
        }

        public void WriteTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }
    }

    public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilderLite
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        public abstract bool IsInitialized { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        /// <summary>Reached only for a message of another type (the generated override handles its own type).</summary>
        public virtual TBuilder MergeFrom(IMessage other)
        {
            throw new ArgumentException("MergeFrom(IMessage) can only merge messages of the same type.");
        }

        public TBuilder MergeFrom(ByteString data) { return MergeFrom(data.ToByteArray(), ExtensionRegistry.Empty); }

        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry) { return MergeFrom(data.ToByteArray(), extensionRegistry); }

        public TBuilder MergeFrom(byte[] data) { return MergeFrom(data, ExtensionRegistry.Empty); }

        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream input = CodedInputStream.CreateInstance(data);
            MergeFrom(input, extensionRegistry);
            input.CheckLastTagWas(0);
            return ThisBuilder;
        }

        public TBuilder MergeFrom(Stream input) { return MergeFrom(input, ExtensionRegistry.Empty); }

        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream codedInput = CodedInputStream.CreateInstance(input);
            MergeFrom(codedInput, extensionRegistry);
            codedInput.CheckLastTagWas(0);
            return ThisBuilder;
        }

        public TBuilder MergeDelimitedFrom(Stream input) { return MergeDelimitedFrom(input, ExtensionRegistry.Empty); }

        /// <summary>Reads a varint size prefix, then a message of that many bytes.</summary>
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            int size = 0;
            for (int shift = 0; ; shift += 7)
            {
                int b = input.ReadByte();
                if (b < 0 || shift > 28)
                    throw InvalidProtocolBufferException.TruncatedMessage();
                size |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                    break;
            }
            byte[] data = new byte[size];
            if (input.Read(data, 0, size) != size)
                throw InvalidProtocolBufferException.TruncatedMessage();
            return MergeFrom(data, extensionRegistry);
        }

        public TMessage Build()
        {
            if (!IsInitialized)
                throw new UninitializedMessageException(MessageBeingBuilt);
            return BuildPartial();
        }

        public TMessage BuildParsed()
        {
            if (!IsInitialized)
                throw new UninitializedMessageException(MessageBeingBuilt).AsInvalidProtocolBufferException();
            return BuildPartial();
        }

        public UnknownFieldSet UnknownFields
        {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.SetUnknownFields(value); }
        }

        public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields)
        {
            if (unknownFields != UnknownFieldSet.DefaultInstance)
            {
                TMessage result = MessageBeingBuilt;
                result.SetUnknownFields(UnknownFieldSet.CreateBuilder(result.UnknownFields).MergeFrom(unknownFields).Build());
            }
            return ThisBuilder;
        }

        protected virtual bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields,
            ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return unknownFields.MergeFieldFrom(tag, input);
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry)
        {
            return MergeFrom(input, registry);
        }
    }
}
