/*
 * Holds a protocol-buffer message with two required unsigned 64-bit fields, sec and usec, along
 * with the Builder that sets, merges and parses them. A builder begins on a shared read-only
 * instance, copies it on the first change, and returns it read-only from BuildPartial. WriteTo
 * then emits each present field as a varint, followed by any unknown fields kept from parsing.
 * Field descriptors come from the Egm class, which the static constructor makes sure is
 * initialized.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmClock : pb::GeneratedMessage<EgmClock, EgmClock.Builder> {
    private EgmClock() { }
    private static readonly EgmClock defaultInstance = new EgmClock().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the parser's binary search, with each tag at the same index as its
    /// name.
    /// </summary>
    private static readonly string[] _egmClockFieldNames = new string[] { "sec", "usec" };
    /// <summary>
    /// Field number shifted left three bits with wire type 0 for a varint: 1&lt;&lt;3|0 = 8,
    /// 2&lt;&lt;3|0 = 16.
    /// </summary>
    private static readonly uint[] _egmClockFieldTags = new uint[] { 8, 16 };
    public static EgmClock DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmClock DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmClock ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.ClockDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmClock, EgmClock.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.ClockFieldAccessors; }
    }
    
    public const int SecFieldNumber = 1;
    /// <summary>
    /// Presence flag; an unset Sec reads as 0 but is not written.
    /// </summary>
    private bool hasSec;
    private ulong sec_;
    public bool HasSec {
      get { return hasSec; }
    }
    /// <summary>
    /// ulong is not a CLS-compliant type, so the property carries this attribute, as do the other
    /// public ulong members below.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong Sec {
      get { return sec_; }
    }
    
    public const int UsecFieldNumber = 2;
    private bool hasUsec;
    private ulong usec_;
    public bool HasUsec {
      get { return hasUsec; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Usec {
      get { return usec_; }
    }
    
    /// <summary>
    /// Both fields are required, so a message with only Sec set reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSec) return false;
        if (!hasUsec) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing, so SerializedSize afterwards returns the stored value.
      CalcSerializedSize();
      string[] field_names = _egmClockFieldNames;
      if (hasSec) {
        output.WriteUInt64(1, field_names[0], Sec);
      }
      if (hasUsec) {
        output.WriteUInt64(2, field_names[1], Usec);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; nothing here resets it.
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
    /// Each present field costs one tag byte plus a varint of 1 to 10 bytes, seven value bits per
    /// byte. Example: Sec = 1,000,000 lies between 2^14 and 2^21, so it needs 3 varint bytes, 4 in
    /// all. Usec = 0 needs 1, 2 in all, for a total of 6 with no unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasSec) {
        size += pb::CodedOutputStream.ComputeUInt64Size(1, Sec);
      }
      if (hasUsec) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, Usec);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Parses through a fresh builder; BuildParsed reports a missing Sec or Usec as a parse error.
    /// </summary>
    public static EgmClock ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Both fields are plain values, so there is nothing to freeze.
    /// </summary>
    private EgmClock MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmClock prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmClock, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom until the first write, which makes the copy.
      /// </summary>
      internal Builder(EgmClock cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmClock result;
      
      /// <summary>
      /// Copy-on-write: a read-only result is swapped for a new instance holding its values, so a
      /// built or default message is never changed. The flag is cleared before MergeFrom, which
      /// calls back here; otherwise that call would copy again without end.
      /// </summary>
      private EgmClock PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmClock original = result;
          result = new EgmClock();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmClock MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets by pointing back at the shared default instance, with neither field present.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by the clone; a mutable one is copied so the two builders
      /// stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmClock.Descriptor; }
      }
      
      public override EgmClock DefaultInstanceForType {
        get { return global::abb.egm.EgmClock.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message without checking IsInitialized, so it may lack Sec or Usec. Later
      /// setters on this builder copy first and leave the returned message unchanged.
      /// </summary>
      public override EgmClock BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmClock) {
          return MergeFrom((EgmClock) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields present in other overwrite: a builder with Sec=5, Usec=7 merged with a message
      /// holding only Usec=9 ends with Sec=5, Usec=9. The default instance is skipped at once.
      /// </summary>
      public override Builder MergeFrom(EgmClock other) {
        if (other == global::abb.egm.EgmClock.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSec) {
          Sec = other.Sec;
        }
        if (other.HasUsec) {
          Usec = other.Usec;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream has none left or an end-group tag closes this message. A field
      /// seen twice keeps the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that identifies fields by name; the name is
          // mapped to its tag, and an unmatched name becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmClockFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmClockFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags are kept, in a set created on first need from the existing unknown
              // fields, so WriteTo writes them back out.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Reads a varint into Sec; the read's result sets HasSec.
            case 8: {
              result.hasSec = input.ReadUInt64(ref result.sec_);
              break;
            }
            case 16: {
              result.hasUsec = input.ReadUInt64(ref result.usec_);
              break;
            }
          }
        }
        
        // Stores the collected unknown fields only if any were seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasSec {
        get { return result.hasSec; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Sec {
        get { return result.Sec; }
        set { SetSec(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSec(ulong value) {
        PrepareBuilder();
        result.hasSec = true;
        result.sec_ = value;
        return this;
      }
      
      public bool HasUsec {
        get { return result.hasUsec; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Usec {
        get { return result.Usec; }
        set { SetUsec(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUsec(ulong value) {
        PrepareBuilder();
        result.hasUsec = true;
        result.usec_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reads Egm.Descriptor purely to run the Egm class's type initialization first; the comparison
    /// result is discarded.
    /// </summary>
    static EgmClock() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
