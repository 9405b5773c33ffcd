/*
 * Holds the immutable EGM header message with three optional fields, an unsigned sequence number,
 * an unsigned time value and a message-type enum, each with its own Has flag. Instances are made
 * through the nested Builder, which starts out sharing a read-only message and copies it on the
 * first change (PrepareBuilder). Parsing goes through the ParseFrom methods into
 * Builder.MergeFrom, which switches on wire tags. Serialization writes only the fields whose Has
 * flag is set, plus any preserved unknown fields, and caches the computed size. The static
 * constructor touches Egm.Descriptor so the shared descriptor and accessor table exist before
 * reflection uses them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmHeader : pb::GeneratedMessage<EgmHeader, EgmHeader.Builder> {
    /// <summary>
    /// Private, so outside code can get instances only through the builder, the parse methods or
    /// DefaultInstance.
    /// </summary>
    private EgmHeader() { }
    /// <summary>
    /// The shared empty message: no Has flag is set and Mtype is MSGTYPE_UNDEFINED. Builders start
    /// from it and MergeFrom skips it by reference.
    /// </summary>
    private static readonly EgmHeader defaultInstance = new EgmHeader().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom looks names up with Array.BinarySearch; the
    /// tags array below must stay index-aligned with it.
    /// </summary>
    private static readonly string[] _egmHeaderFieldNames = new string[] { "Mtype", "Seqno", "Tm" };
    /// <summary>
    /// Wire tags are (field number &lt;&lt; 3) | wire type; all three fields are varints (wire type
    /// 0), so Mtype = 3 &lt;&lt; 3 = 24, Seqno = 1 &lt;&lt; 3 = 8 and Tm = 2 &lt;&lt; 3 = 16.
    /// </summary>
    private static readonly uint[] _egmHeaderFieldTags = new uint[] { 24, 8, 16 };
    public static EgmHeader DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmHeader DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmHeader ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.HeaderDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmHeader, EgmHeader.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.HeaderFieldAccessors; }
    }
    
    /// <summary>
    /// Every field pairs a value with a Has flag, so a value left at its default (0) can be told
    /// apart from a value explicitly set to 0.
    /// </summary>
    public const int SeqnoFieldNumber = 1;
    private bool hasSeqno;
    private uint seqno_;
    public bool HasSeqno {
      get { return hasSeqno; }
    }
    [global::System.CLSCompliant(false)]
    public uint Seqno {
      get { return seqno_; }
    }
    
    public const int TmFieldNumber = 2;
    private bool hasTm;
    private uint tm_;
    public bool HasTm {
      get { return hasTm; }
    }
    [global::System.CLSCompliant(false)]
    public uint Tm {
      get { return tm_; }
    }
    
    public const int MtypeFieldNumber = 3;
    private bool hasMtype;
    /// <summary>
    /// Starts at MSGTYPE_UNDEFINED, the value the getter reports while HasMtype is false.
    /// </summary>
    private global::abb.egm.EgmHeader.Types.MessageType mtype_ = global::abb.egm.EgmHeader.Types.MessageType.MSGTYPE_UNDEFINED;
    public bool HasMtype {
      get { return hasMtype; }
    }
    public global::abb.egm.EgmHeader.Types.MessageType Mtype {
      get { return mtype_; }
    }
    
    /// <summary>
    /// Returns true regardless of which fields are set, so building or parsing is never refused for
    /// a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes the fields in field-number order (Seqno, Tm, Mtype) and skips any whose Has flag is
    /// false; unknown fields kept from parsing are written last so they round-trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called only so the size gets computed and cached before writing; its return value is not
      // used here.
      CalcSerializedSize();
      string[] field_names = _egmHeaderFieldNames;
      if (hasSeqno) {
        // field_names is sorted by name, so index 1 is "Seqno", 2 is "Tm" and 0 is "Mtype";
        // reordering the names array would send the wrong names to name-aware output streams.
        output.WriteUInt32(1, field_names[1], Seqno);
      }
      if (hasTm) {
        output.WriteUInt32(2, field_names[2], Tm);
      }
      if (hasMtype) {
        output.WriteEnum(3, field_names[0], (int) Mtype, Mtype);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means "not computed yet". Because a built message is not changed afterwards, the first
    /// computed size stays valid.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds the tag-plus-varint size of each present field and the size of the unknown fields. For
    /// example, Seqno = 5 alone costs one tag byte and one value byte, so the size is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasSeqno) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Seqno);
      }
      if (hasTm) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Tm);
      }
      if (hasMtype) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Mtype);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// All ParseFrom overloads follow the same pattern: a fresh builder merges the input and
    /// BuildParsed returns the message.
    /// </summary>
    public static EgmHeader ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EgmHeader ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EgmHeader ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EgmHeader ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EgmHeader ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EgmHeader ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length-prefixed message, so several messages can be read one after another from the
    /// same stream.
    /// </summary>
    public static EgmHeader ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static EgmHeader ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static EgmHeader ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EgmHeader ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without any freezing step; immutability comes from the builder
    /// marking its result read-only and copying before any later change.
    /// </summary>
    private EgmHeader MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares the prototype until its first change.
    /// </summary>
    public static Builder CreateBuilder(EgmHeader prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmHeader, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// No copy is made yet; PrepareBuilder copies the shared default only when a setter or merge
      /// first needs to write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmHeader cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmHeader result;
      
      /// <summary>
      /// Copy-on-write: if the current result may be shared, it replaces it with a new message,
      /// copies the old contents in through MergeFrom and marks it writable. Every mutating member
      /// calls this before touching result.
      /// </summary>
      private EgmHeader PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmHeader original = result;
          result = new EgmHeader();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmHeader MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back to the shared default instead of clearing fields in place, because the current
      /// result may already have been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result is simply shared; whichever builder writes first makes its own copy, so
      /// the two builders do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmHeader.Descriptor; }
      }
      
      public override EgmHeader DefaultInstanceForType {
        get { return global::abb.egm.EgmHeader.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the current result and marks it read-only, so any later setter on this builder
      /// copies first and the returned message stays unchanged.
      /// </summary>
      public override EgmHeader BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// An EgmHeader goes to the typed overload; any other message type falls back to the base
      /// class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmHeader) {
          return MergeFrom((EgmHeader) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmHeader other) {
        // The default instance has no fields set, so merging it would change nothing, and the
        // reference check avoids a needless copy.
        if (other == global::abb.egm.EgmHeader.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSeqno) {
          Seqno = other.Seqno;
        }
        if (other.HasTm) {
          Tm = other.Tm;
        }
        if (other.HasMtype) {
          Mtype = other.Mtype;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Known tags set a value and
      /// its Has flag; anything else is kept in a lazily created unknown-field set, which is
      /// written back only if one was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A stream that reports field names instead of numbers gives tag 0 plus a name; the name
          // is mapped to its numeric tag through the sorted arrays, and unmatched names are kept
          // as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmHeaderFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmHeaderFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 is never valid on the wire, so the parse fails instead of looping or
              // guessing.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at an end-group tag, leaving it for the caller reading the enclosing group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The Has flag takes ReadUInt32's return value, so a field counts as present only
              // when a value was read.
              result.hasSeqno = input.ReadUInt32(ref result.seqno_);
              break;
            }
            case 16: {
              result.hasTm = input.ReadUInt32(ref result.tm_);
              break;
            }
            case 24: {
              object unknown;
              // An integer that matches no MessageType member does not set Mtype; it is stored as
              // unknown varint field 3 so re-serialization keeps it.
              if(input.ReadEnum(ref result.mtype_, out unknown)) {
                result.hasMtype = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasSeqno {
        get { return result.hasSeqno; }
      }
      [global::System.CLSCompliant(false)]
      public uint Seqno {
        get { return result.Seqno; }
        set { SetSeqno(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSeqno(uint value) {
        PrepareBuilder();
        result.hasSeqno = true;
        result.seqno_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so Seqno reads 0 again and the field is no longer
      /// written.
      /// </summary>
      public Builder ClearSeqno() {
        PrepareBuilder();
        result.hasSeqno = false;
        result.seqno_ = 0;
        return this;
      }
      
      public bool HasTm {
        get { return result.hasTm; }
      }
      [global::System.CLSCompliant(false)]
      public uint Tm {
        get { return result.Tm; }
        set { SetTm(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTm(uint value) {
        PrepareBuilder();
        result.hasTm = true;
        result.tm_ = value;
        return this;
      }
      public Builder ClearTm() {
        PrepareBuilder();
        result.hasTm = false;
        result.tm_ = 0;
        return this;
      }
      
      public bool HasMtype {
        get { return result.hasMtype; }
      }
      public global::abb.egm.EgmHeader.Types.MessageType Mtype {
        get { return result.Mtype; }
        set { SetMtype(value); }
      }
      public Builder SetMtype(global::abb.egm.EgmHeader.Types.MessageType value) {
        PrepareBuilder();
        result.hasMtype = true;
        result.mtype_ = value;
        return this;
      }
      public Builder ClearMtype() {
        PrepareBuilder();
        result.hasMtype = false;
        result.mtype_ = global::abb.egm.EgmHeader.Types.MessageType.MSGTYPE_UNDEFINED;
        return this;
      }
    }
    /// <summary>
    /// Reading Egm.Descriptor forces Egm's static constructor to run, so HeaderDescriptor and
    /// HeaderFieldAccessors are assigned before this class returns them; the comparison result
    /// itself is discarded.
    /// </summary>
    static EgmHeader() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values are written as varints through the int cast in WriteTo; MSGTYPE_UNDEFINED (0) is
      /// the default whenever Mtype is unset or cleared.
      /// </summary>
      public enum MessageType {
        MSGTYPE_UNDEFINED = 0,
        MSGTYPE_COMMAND = 1,
        MSGTYPE_DATA = 2,
        MSGTYPE_CORRECTION = 3,
        MSGTYPE_PATH_CORRECTION = 4,
      }
      
    }
    
  }
  
}

#endregion Designer generated code
