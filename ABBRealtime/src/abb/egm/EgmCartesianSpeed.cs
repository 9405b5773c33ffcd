/*
 * Holds a protocol-buffer message with one repeated double field, value, whose list is frozen once
 * the message is built, plus a Builder that appends to it. The builder works on a shared read-only
 * instance until its first change, then on a private copy. That copy's list grows through
 * AddValue, AddRangeValue, merging or parsing. WriteTo emits the doubles one tag each and skips
 * the field when the list is empty, then writes any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmCartesianSpeed : pb::GeneratedMessage<EgmCartesianSpeed, EgmCartesianSpeed.Builder> {
    private EgmCartesianSpeed() { }
    private static readonly EgmCartesianSpeed defaultInstance = new EgmCartesianSpeed().MakeReadOnly();
    /// <summary>
    /// Single-entry name table for the parser's binary search; the matching tag 9 is field 1 with
    /// wire type 1 (1&lt;&lt;3|1), one 64-bit value per tag.
    /// </summary>
    private static readonly string[] _egmCartesianSpeedFieldNames = new string[] { "value" };
    private static readonly uint[] _egmCartesianSpeedFieldTags = new uint[] { 9 };
    public static EgmCartesianSpeed DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmCartesianSpeed DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmCartesianSpeed ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.CartesianSpeedDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmCartesianSpeed, EgmCartesianSpeed.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.CartesianSpeedFieldAccessors; }
    }
    
    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Each instance gets its own list. MakeReadOnly freezes it when the message is built, and a
    /// builder's copy step gives the new instance a fresh list before merging values in.
    /// </summary>
    private pbc::PopsicleList<double> value_ = new pbc::PopsicleList<double>();
    public scg::IList<double> ValueList {
      get { return value_; }
    }
    public int ValueCount {
      get { return value_.Count; }
    }
    public double GetValue(int index) {
      return value_[index];
    }
    
    /// <summary>
    /// No field is required, so any instance, even one with an empty list, counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing, so a later SerializedSize read needs no recomputation.
      CalcSerializedSize();
      string[] field_names = _egmCartesianSpeedFieldNames;
      // An empty list writes nothing for field 1.
      if (value_.Count > 0) {
        output.WriteDoubleArray(1, field_names[0], value_);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        // Sized as the unpacked form, 8 bytes per double plus 1 tag byte per element. So 6 values
        // come to 6 × 8 + 6 = 54 bytes, and an empty list adds 0.
        dataSize = 8 * value_.Count;
        size += dataSize;
        size += 1 * value_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Parses through a fresh builder; with no required field, BuildParsed has nothing missing to
    /// report.
    /// </summary>
    public static EgmCartesianSpeed ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Freezes the list so the built message's values can't be changed through ValueList.
    /// </summary>
    private EgmCartesianSpeed MakeReadOnly() {
      value_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmCartesianSpeed prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmCartesianSpeed, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmCartesianSpeed cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmCartesianSpeed result;
      
      /// <summary>
      /// Copy-on-write; the flag is cleared before MergeFrom because MergeFrom calls back into this
      /// method and would otherwise copy again without end. The new instance's own list receives
      /// the original's values, so the frozen list of a built message is never written to.
      /// </summary>
      private EgmCartesianSpeed PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmCartesianSpeed original = result;
          result = new EgmCartesianSpeed();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmCartesianSpeed MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the default instance, whose frozen empty list stands for no values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result is shared by the clone; a mutable one is copied so the two builders
      /// never append to the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmCartesianSpeed.Descriptor; }
      }
      
      public override EgmCartesianSpeed DefaultInstanceForType {
        get { return global::abb.egm.EgmCartesianSpeed.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the list and marks the result read-only. A later AddValue on this builder copies
      /// first, so the returned message keeps its values.
      /// </summary>
      public override EgmCartesianSpeed BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmCartesianSpeed) {
          return MergeFrom((EgmCartesianSpeed) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Appends other's values after the current ones instead of replacing them: [1, 2] merged
      /// with [3] gives [1, 2, 3]. Merging the default instance is a no-op.
      /// </summary>
      public override Builder MergeFrom(EgmCartesianSpeed other) {
        if (other == global::abb.egm.EgmCartesianSpeed.DefaultInstance) return this;
        PrepareBuilder();
        if (other.value_.Count != 0) {
          result.value_.Add(other.value_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops over tags until the stream has none left or an end-group tag closes this message;
      /// unknown tags and names are collected into a lazily made unknown-field set seeded from the
      /// existing one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmCartesianSpeedFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmCartesianSpeedFieldTags[field_ordinal];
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
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1 with wire type 2 (1<<3|2), the packed form behind a length prefix,
            // and tag 9 is a single unpacked double. Both go to ReadDoubleArray, which adds to the
            // list, so values from several occurrences accumulate.
            case 10:
            case 9: {
              input.ReadDoubleArray(tag, field_name, result.value_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Calls PrepareBuilder first, so the list handed out belongs to this builder's private copy
      /// and edits to it change the message being built.
      /// </summary>
      public pbc::IPopsicleList<double> ValueList {
        get { return PrepareBuilder().value_; }
      }
      public int ValueCount {
        get { return result.ValueCount; }
      }
      public double GetValue(int index) {
        return result.GetValue(index);
      }
      /// <summary>
      /// Copies first if needed, then appends one value at the end.
      /// </summary>
      public Builder AddValue(double value) {
        PrepareBuilder();
        result.value_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends each value of the sequence in order, after any already held.
      /// </summary>
      public Builder AddRangeValue(scg::IEnumerable<double> values) {
        PrepareBuilder();
        result.value_.Add(values);
        return this;
      }
    }
    /// <summary>
    /// Touches Egm.Descriptor only to run the Egm class's type initialization before this type is
    /// used.
    /// </summary>
    static EgmCartesianSpeed() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
