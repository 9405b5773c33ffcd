// Stand-in for protobuf-csharp-port's descriptor types (Google.ProtocolBuffers.Descriptors.FileDescriptor,
// MessageDescriptor, FieldDescriptor and FieldAccess.FieldAccessorTable), as far as generated code touches them.
// They are shells: this runtime encodes and decodes through the generated code alone, so it does not
// interpret the embedded FileDescriptorProto; a message type is known by its index in the file.
using System.Collections.Generic;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private readonly Dictionary<int, MessageDescriptor> messageTypes = new Dictionary<int, MessageDescriptor>();

        private FileDescriptor() { }

        public MessageTypeList MessageTypes { get { return new MessageTypeList(this); } }

        public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
            InternalDescriptorAssigner descriptorAssigner)
        {
            FileDescriptor file = new FileDescriptor();
            descriptorAssigner(file);
            return file;
        }

        public struct MessageTypeList
        {
            private readonly FileDescriptor file;

            internal MessageTypeList(FileDescriptor file) { this.file = file; }

            public MessageDescriptor this[int index]
            {
                get
                {
                    MessageDescriptor descriptor;
                    if (!file.messageTypes.TryGetValue(index, out descriptor))
                        file.messageTypes[index] = descriptor = new MessageDescriptor(file, index);
                    return descriptor;
                }
            }
        }
    }

    public sealed class MessageDescriptor
    {
        internal MessageDescriptor(FileDescriptor file, int index)
        {
        }

        public IList<FieldDescriptor> Fields { get; } = new List<FieldDescriptor>();
    }

    public sealed class FieldDescriptor
    {
        public string Name { get; }
    }
}

namespace Google.ProtocolBuffers.FieldAccess
{
    public sealed class FieldAccessorTable<TMessage, TBuilder>
    {
        public FieldAccessorTable(Descriptors.MessageDescriptor descriptor, string[] propertyNames)
        {
        }
    }
}
