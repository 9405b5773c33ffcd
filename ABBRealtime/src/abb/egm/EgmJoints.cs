/*
 * Holds an immutable message whose only content is a repeated list of double values in field
 * number 1, and moves it between objects and the protocol buffer wire format through the
 * Google.ProtocolBuffers runtime. Its layout and behaviour match EgmExternalJoints, but its
 * descriptor and accessors come from Egm.JointsDescriptor and Egm.JointsFieldAccessors. Parsing
 * always goes through the nested Builder: it creates a builder, merges the input and freezes the
 * result. The builder shares a read-only message until its first edit, then copies it. The
 * serialized size is cached per instance after first use.
 */
namespace abb
{
    namespace egm
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public sealed class EgmJoints : Google.ProtocolBuffers.GeneratedMessage<EgmJoints, EgmJoints.Builder>
        {
            private EgmJoints()
            {
            }

            /// <summary>
            /// Frozen empty instance shared by every new builder. MergeFrom compares against it by
            /// reference to skip empty merges.
            /// </summary>
            private static readonly EgmJoints defaultInstance = new EgmJoints().MakeReadOnly();
            /// <summary>
            /// Name-to-tag lookup for input that identifies fields by name. BinarySearch requires
            /// ordinal sort order, which a single name always satisfies.
            /// </summary>
            private static readonly string[] _jointsFieldNames = {"Joints"};
            /// <summary>
            /// Wire tag for field 1 with the fixed 64-bit wire type: (1 &lt;&lt; 3) | 1 = 9.
            /// </summary>
            private static readonly uint[] _jointsFieldTags = {9};
            public const int JointsFieldNumber = 1;
            /// <summary>
            /// Holds the values. Once MakeReadOnly or BuildPartial freezes it, later changes happen
            /// only in a builder's fresh copy.
            /// </summary>
            private Google.ProtocolBuffers.Collections.PopsicleList<double> joints_ = new Google.ProtocolBuffers.Collections.PopsicleList<double>();

            public static EgmJoints DefaultInstance
            {
                get
                {
                    return defaultInstance;
                }
            }

            public override EgmJoints DefaultInstanceForType
            {
                get
                {
                    return DefaultInstance;
                }
            }

            protected override EgmJoints ThisMessage
            {
                get
                {
                    return this;
                }
            }

            public static Google.ProtocolBuffers.Descriptors.MessageDescriptor Descriptor
            {
                get
                {
                    return Egm.JointsDescriptor;
                }
            }

            protected override Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<EgmJoints, EgmJoints.Builder> InternalFieldAccessors
            {
                get
                {
                    return Egm.JointsFieldAccessors;
                }
            }

            /// <summary>
            /// Hands out the backing list itself rather than a copy. For a built message this list
            /// is frozen.
            /// </summary>
            public System.Collections.Generic.IList<double> JointsList
            {
                get
                {
                    return this.joints_;
                }
            }

            public int JointsCount
            {
                get
                {
                    return joints_.Count;
                }
            }

            public double GetJoints(int index)
            {
                return joints_[index];
            }

            /// <summary>
            /// Nothing is required in this message, so the check has nothing to fail on.
            /// </summary>
            public override bool IsInitialized
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Filling the size cache comes first. No field bytes are written for an empty list.
            /// Unknown fields follow the known field, so anything kept from parsing is written back
            /// out.
            /// </summary>
            public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output)
            {
                CalcSerializedSize();
                string[] field_names = _jointsFieldNames;
                if (joints_.Count > 0)
                {
                    output.WriteDoubleArray(1, field_names[0], joints_);
                }

                UnknownFields.WriteTo(output);
            }

            public override int SerializedSize
            {
                get
                {
                    return CalcSerializedSize();
                }
            }

            /// <summary>
            /// -1 marks a size not yet computed. It cannot be confused with a real size, which is
            /// never negative.
            /// </summary>
            private int memoizedSerializedSize = -1;

            /// <summary>
            /// Every value costs nine bytes, one tag byte plus eight data bytes, because the field
            /// is written unpacked. For example, five values give 5 * 8 + 5 * 1 = 45 bytes, plus
            /// any unknown fields. The total is cached, since built instances do not change.
            /// </summary>
            private int CalcSerializedSize()
            {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;

                size = 0;
                {
                    int dataSize = 0;
                    dataSize = 8 * joints_.Count;
                    size += dataSize;
                    size += 1 * joints_.Count;
                }

                size += UnknownFields.SerializedSize;
                memoizedSerializedSize = size;
                return size;
            }

            /// <summary>
            /// All ParseFrom overloads follow one pattern: a new builder, a merge of the full
            /// input, then BuildParsed to freeze and return. The ExtensionRegistry variants forward
            /// the registry to unknown-field parsing.
            /// </summary>
            public static EgmJoints ParseFrom(Google.ProtocolBuffers.ByteString data)
            {
                return ((Builder)CreateBuilder().MergeFrom(data)).BuildParsed();
            }

            public static EgmJoints ParseFrom(Google.ProtocolBuffers.ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
            {
                return ((Builder)CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
            }

            public static EgmJoints ParseFrom(byte[] data)
            {
                return ((Builder)CreateBuilder().MergeFrom(data)).BuildParsed();
            }

            public static EgmJoints ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
            {
                return ((Builder)CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
            }

            public static EgmJoints ParseFrom(global::System.IO.Stream input)
            {
                return ((Builder)CreateBuilder().MergeFrom(input)).BuildParsed();
            }

            public static EgmJoints ParseFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
            {
                return ((Builder)CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
            }

            /// <summary>
            /// These read a length prefix before the message body, which lets a stream carry
            /// several messages in sequence.
            /// </summary>
            public static EgmJoints ParseDelimitedFrom(global::System.IO.Stream input)
            {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }

            public static EgmJoints ParseDelimitedFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
            {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }

            public static EgmJoints ParseFrom(Google.ProtocolBuffers.ICodedInputStream input)
            {
                return ((Builder)CreateBuilder().MergeFrom(input)).BuildParsed();
            }

            public static EgmJoints ParseFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
            {
                return ((Builder)CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
            }

            /// <summary>
            /// Freezes the list and returns this so the static field initializer can use it
            /// directly.
            /// </summary>
            private EgmJoints MakeReadOnly()
            {
                joints_.MakeReadOnly();
                return this;
            }

            public static Builder CreateBuilder()
            {
                return new Builder();
            }

            /// <summary>
            /// The builder takes a fresh copy of this message's values, so edits never reach this
            /// instance.
            /// </summary>
            public override Builder ToBuilder()
            {
                return CreateBuilder(this);
            }

            public override Builder CreateBuilderForType()
            {
                return new Builder();
            }

            /// <summary>
            /// MergeFrom triggers PrepareBuilder, which copies the prototype into a new instance. A
            /// DefaultInstance prototype is skipped, and the builder keeps sharing the empty
            /// instance.
            /// </summary>
            public static Builder CreateBuilder(EgmJoints prototype)
            {
                return (Builder)new Builder().MergeFrom(prototype);
            }

            /// <summary>
            /// Keeps one message in result and uses resultIsReadOnly to tell whether it may be
            /// edited. Each mutator calls PrepareBuilder first, so shared or returned messages stay
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilder<EgmJoints, Builder>
            {
                /// <summary>
                /// Set while result is DefaultInstance, a message already returned by BuildPartial
                /// or one shared with a clone. Any of these must be copied before editing.
                /// </summary>
                private bool resultIsReadOnly;
                private EgmJoints result;

                protected override Builder ThisBuilder
                {
                    get
                    {
                        return this;
                    }
                }

                /// <summary>
                /// The builder starts out sharing the empty default instance and allocates only
                /// when first edited.
                /// </summary>
                public Builder()
                {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }

                /// <summary>
                /// Lets Clone share a frozen message between the original and the new builder.
                /// </summary>
                internal Builder(EgmJoints cloneFrom)
                {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }

                /// <summary>
                /// Copies a shared result into a private one on first use. The flag is cleared
                /// before MergeFrom(original) because MergeFrom calls PrepareBuilder again; leaving
                /// it set would repeat the copy endlessly. Merging DefaultInstance returns early,
                /// leaving the new message empty.
                /// </summary>
                private EgmJoints PrepareBuilder()
                {
                    if (resultIsReadOnly)
                    {
                        EgmJoints original = result;
                        result = new EgmJoints();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }

                    return result;
                }

                public override bool IsInitialized
                {
                    get
                    {
                        return true;
                    }
                }

                protected override EgmJoints MessageBeingBuilt
                {
                    get
                    {
                        return PrepareBuilder();
                    }
                }

                /// <summary>
                /// Points back at the shared empty instance instead of clearing result in place,
                /// because result may be a message already handed out.
                /// </summary>
                public override Builder Clear()
                {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }

                /// <summary>
                /// Two builders can share a frozen result safely. An editable result is copied so
                /// the builders do not see each other's edits.
                /// </summary>
                public override Builder Clone()
                {
                    if (resultIsReadOnly)
                    {
                        return new Builder(result);
                    }
                    else
                    {
                        return new Builder().MergeFrom(result);
                    }
                }

                public override Google.ProtocolBuffers.Descriptors.MessageDescriptor DescriptorForType
                {
                    get
                    {
                        return global::abb.egm.EgmJoints.Descriptor;
                    }
                }

                public override EgmJoints DefaultInstanceForType
                {
                    get
                    {
                        return global::abb.egm.EgmJoints.DefaultInstance;
                    }
                }

                /// <summary>
                /// Freezes the list and flags result read-only, then returns that same object. A
                /// later edit on this builder copies it first, so the returned message keeps its
                /// values. Calling again with no edits between returns the identical instance.
                /// </summary>
                public override EgmJoints BuildPartial()
                {
                    if (resultIsReadOnly)
                    {
                        return result;
                    }
                    result.joints_.MakeReadOnly();
                    resultIsReadOnly = true;
                    return result;
                }

                /// <summary>
                /// Only this exact type uses the typed merge below; other messages fall back to the
                /// base class.
                /// </summary>
                public override Builder MergeFrom(Google.ProtocolBuffers.IMessage other)
                {
                    if (other is EgmJoints)
                    {
                        return MergeFrom((EgmJoints)other);
                    }
                    else
                    {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// Returns at once for the shared default instance, avoiding a needless copy.
                /// Otherwise other's values are appended after the current ones: [3] merged with
                /// [1, 2] becomes [3, 1, 2]. Its unknown fields are merged too.
                /// </summary>
                public override Builder MergeFrom(EgmJoints other)
                {
                    if (other == global::abb.egm.EgmJoints.DefaultInstance)
                        return this;
                    PrepareBuilder();
                    if (other.joints_.Count != 0)
                    {
                        result.joints_.Add(other.joints_);
                    }

                    this.MergeUnknownFields(other.UnknownFields);
                    return this;
                }

                public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input)
                {
                    return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
                }

                /// <summary>
                /// Loops until ReadTag reports the end of input. The unknown-field builder is
                /// created lazily, seeded from the existing UnknownFields so nothing collected
                /// earlier is lost, and assigned back only when reading stops.
                /// </summary>
                public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
                {
                    PrepareBuilder();
                    Google.ProtocolBuffers.UnknownFieldSet.Builder unknownFields = null;
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name))
                    {
                        // Name-keyed input supplies a zero tag and a name. Known names are turned
                        // into their wire tag; unrecognized names are stored as unknown fields.
                        if (tag == 0 && field_name != null)
                        {
                            int field_ordinal = global::System.Array.BinarySearch(_jointsFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if (field_ordinal >= 0)
                                tag = _jointsFieldTags[field_ordinal];
                            else
                            {
                                if (unknownFields == null)
                                {
                                    unknownFields = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
                                }

                                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }

                        switch (tag)
                        {
                            // A zero tag without a name is invalid in the wire format and aborts
                            // parsing with an exception.
                            case 0:
                                {
                                    throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                                }

                            case 9:
                                {
                                    // Appends the values read to the list, so the field appearing
                                    // several times yields one concatenated list.
                                    input.ReadDoubleArray(tag, field_name, result.joints_);
                                    break;
                                }

                            default:
                                {
                                    // An end-group tag ends this message when it is nested as a
                                    // group, returning to the caller reading the enclosing
                                    // message.
                                    if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag))
                                    {
                                        if (unknownFields != null)
                                        {
                                            this.UnknownFields = unknownFields.Build();
                                        }

                                        return this;
                                    }

                                    // Undeclared fields are collected rather than dropped, so they
                                    // are written again by WriteTo.
                                    if (unknownFields == null)
                                    {
                                        unknownFields = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
                                    }

                                    ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                                    break;
                                }
                        }
                    }

                    if (unknownFields != null)
                    {
                        this.UnknownFields = unknownFields.Build();
                    }

                    return this;
                }

                /// <summary>
                /// Calls PrepareBuilder so callers receive the editable copy. After BuildPartial
                /// the same list is frozen.
                /// </summary>
                public Google.ProtocolBuffers.Collections.IPopsicleList<double> JointsList
                {
                    get
                    {
                        return PrepareBuilder().joints_;
                    }
                }

                /// <summary>
                /// Reads from result without PrepareBuilder, so it never causes a copy.
                /// </summary>
                public int JointsCount
                {
                    get
                    {
                        return result.JointsCount;
                    }
                }

                public double GetJoints(int index)
                {
                    return result.GetJoints(index);
                }

                /// <summary>
                /// Replaces the value at an existing index; it does not extend the list.
                /// </summary>
                public Builder SetJoints(int index, double value)
                {
                    PrepareBuilder();
                    result.joints_[index] = value;
                    return this;
                }

                public Builder AddJoints(double value)
                {
                    PrepareBuilder();
                    result.joints_.Add(value);
                    return this;
                }

                /// <summary>
                /// Appends the given values in enumeration order after the current ones.
                /// </summary>
                public Builder AddRangeJoints(global::System.Collections.Generic.IEnumerable<double> values)
                {
                    PrepareBuilder();
                    result.joints_.Add(values);
                    return this;
                }

                /// <summary>
                /// Clears only the builder's own copy, leaving earlier built messages intact.
                /// </summary>
                public Builder ClearJoints()
                {
                    PrepareBuilder();
                    result.joints_.Clear();
                    return this;
                }
            }

            /// <summary>
            /// Touching Egm.Descriptor runs Egm's static initialization, which Descriptor and
            /// InternalFieldAccessors rely on.
            /// </summary>
            static EgmJoints()
            {
                _ = global::abb.egm.Egm.Descriptor;
            }
        }
    }
}
#pragma warning restore 1591, 0612, 3021, 8981
