/*
 * Models the EgmPathCorr protocol buffer message, with an EgmCartesian Pos as field 1 and a uint
 * Age as field 2, and its nested Builder. The message has only getters. Builder shares a read-only
 * instance until its first change, copies it then, and marks it read-only again when BuildPartial
 * hands it out. Parsing runs through Builder.MergeFrom over wire tags, and writing runs through
 * WriteTo. Both rely on the sorted name table and its index-aligned tag table.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmPathCorr : pb::GeneratedMessage<EgmPathCorr, EgmPathCorr.Builder> {
    private EgmPathCorr() { }
    private static readonly EgmPathCorr defaultInstance = new EgmPathCorr().MakeReadOnly();
    /// <summary>
    /// The names are sorted by ordinal comparison so Array.BinarySearch in MergeFrom can find them.
    /// The tag table must stay aligned by index: "age" at 0 pairs with tag 16, and "pos" at 1 pairs
    /// with tag 10.
    /// </summary>
    private static readonly string[] _egmPathCorrFieldNames = new string[] { "age", "pos" };
    /// <summary>
    /// A tag is the field number shifted left three bits, ORed with the wire type. Pos is
    /// 1&lt;&lt;3|2 = 10, a length-delimited message, and Age is 2&lt;&lt;3|0 = 16, a varint.
    /// </summary>
    private static readonly uint[] _egmPathCorrFieldTags = new uint[] { 16, 10 };
    public static EgmPathCorr DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmPathCorr DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmPathCorr ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.PathCorrDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmPathCorr, EgmPathCorr.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.PathCorrFieldAccessors; }
    }
    
    public const int PosFieldNumber = 1;
    private bool hasPos;
    private global::abb.egm.EgmCartesian pos_;
    public bool HasPos {
      get { return hasPos; }
    }
    public global::abb.egm.EgmCartesian Pos {
      // Never returns null, because an unset Pos reads as the shared EgmCartesian default. HasPos
      // is the only way to tell an absent Pos from an empty one.
      get { return pos_ ?? global::abb.egm.EgmCartesian.DefaultInstance; }
    }
    
    public const int AgeFieldNumber = 2;
    private bool hasAge;
    private uint age_;
    public bool HasAge {
      get { return hasAge; }
    }
    [global::System.CLSCompliant(false)]
    public uint Age {
      get { return age_; }
    }
    
    /// <summary>
    /// Both fields are required. Pos is checked for its own initialization only after hasPos is
    /// known to be true, so the check never runs against the fallback default.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPos) return false;
        if (!hasAge) return false;
        if (!Pos.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Runs for its side effect of filling memoizedSerializedSize before anything is written, so
      // later SerializedSize reads return the cached value.
      CalcSerializedSize();
      string[] field_names = _egmPathCorrFieldNames;
      if (hasPos) {
        output.WriteMessage(1, field_names[1], Pos);
      }
      if (hasAge) {
        output.WriteUInt32(2, field_names[0], Age);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size is not yet computed. The cache is never cleared, so the size has to be
    /// read for the first time after the last change to the fields.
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
    /// Sums the tag-plus-payload sizes of the present fields and the unknown fields. Example: Age =
    /// 300 with Pos absent gives 1 byte for tag 16 plus 2 varint bytes for 300, which is 3 bytes
    /// before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPos) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Pos);
      }
      if (hasAge) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Age);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmPathCorr ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    private EgmPathCorr MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmPathCorr prototype) {
      // If prototype is the default instance, MergeFrom returns at once and the builder keeps
      // sharing it. Otherwise its present fields are copied into a fresh instance, and prototype
      // is left unchanged.
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmPathCorr, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmPathCorr cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmPathCorr result;
      
      /// <summary>
      /// Copy-on-write step that the setters, merges and parse loop call before touching result.
      /// resultIsReadOnly is cleared before MergeFrom(original), so the PrepareBuilder call inside
      /// MergeFrom sees a writable result and does not recurse.
      /// </summary>
      private EgmPathCorr PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmPathCorr original = result;
          result = new EgmPathCorr();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmPathCorr MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared because each builder copies it before changing it. A
      /// writable result is copied now so the two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmPathCorr.Descriptor; }
      }
      
      public override EgmPathCorr DefaultInstanceForType {
        get { return global::abb.egm.EgmPathCorr.DefaultInstance; }
      }
      
      /// <summary>
      /// Marking result read-only passes it to the caller. The next change on this builder copies
      /// it first, so the returned message stays as it was.
      /// </summary>
      public override EgmPathCorr BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmPathCorr) {
          return MergeFrom((EgmPathCorr) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmPathCorr other) {
        if (other == global::abb.egm.EgmPathCorr.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPos) {
          MergePos(other.Pos);
        }
        if (other.HasAge) {
          Age = other.Age;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field was identified by name. The sorted tables map
          // that name to its wire tag; for example, "age" gives ordinal 0 and tag 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmPathCorrFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmPathCorrFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a group that encloses this message. Reading stops here
              // after the unknown fields gathered so far are stored.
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
            case 10: {
              global::abb.egm.EgmCartesian.Builder subBuilder = global::abb.egm.EgmCartesian.CreateBuilder();
              // A Pos that appears again on the wire is merged into the one already read instead
              // of replacing it.
              if (result.hasPos) {
                subBuilder.MergeFrom(Pos);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Pos = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              result.hasAge = input.ReadUInt32(ref result.age_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPos {
        get { return result.hasPos; }
      }
      public global::abb.egm.EgmCartesian Pos {
        get { return result.Pos; }
        set { SetPos(value); }
      }
      public Builder SetPos(global::abb.egm.EgmCartesian value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPos = true;
        result.pos_ = value;
        return this;
      }
      /// <summary>
      /// If a non-default Pos is already set, the present fields of value are merged into a copy of
      /// it, and the old instance is left untouched. Otherwise value is stored as it is.
      /// </summary>
      public Builder MergePos(global::abb.egm.EgmCartesian value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPos &&
            result.pos_ != global::abb.egm.EgmCartesian.DefaultInstance) {
            result.pos_ = global::abb.egm.EgmCartesian.CreateBuilder(result.pos_).MergeFrom(value).BuildPartial();
        } else {
          result.pos_ = value;
        }
        result.hasPos = true;
        return this;
      }
      
      public bool HasAge {
        get { return result.hasAge; }
      }
      [global::System.CLSCompliant(false)]
      public uint Age {
        get { return result.Age; }
        set { SetAge(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAge(uint value) {
        PrepareBuilder();
        result.hasAge = true;
        result.age_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Egm.Descriptor forces the static initialization of Egm, which supplies the
    /// descriptor and accessor tables used above. The result of the comparison is discarded.
    /// </summary>
    static EgmPathCorr() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
