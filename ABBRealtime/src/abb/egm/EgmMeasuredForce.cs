/*
 * Defines a protocol buffer message whose only field, force (field 1), is a repeated list of
 * doubles, and serializes, parses and merges it through the Google.ProtocolBuffers runtime. The
 * list is a PopsicleList that is frozen when a message is built, so a built message does not
 * change. The nested Builder copies the message before its first edit and again after each
 * BuildPartial. Parsing accepts both the one-value-per-tag and the packed encoding and appends
 * values in the order read. Unrecognized fields are kept for WriteTo, and the serialized size is
 * computed once and cached.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmMeasuredForce : pb::GeneratedMessage<EgmMeasuredForce, EgmMeasuredForce.Builder> {
    private EgmMeasuredForce() { }
    private static readonly EgmMeasuredForce defaultInstance = new EgmMeasuredForce().MakeReadOnly();
    /// <summary>
    /// Name-to-tag table for input keyed by name. Tag 9 is field 1 with wire type 1 (fixed 64-bit),
    /// the unpacked form that WriteTo also uses.
    /// </summary>
    private static readonly string[] _egmMeasuredForceFieldNames = new string[] { "force" };
    private static readonly uint[] _egmMeasuredForceFieldTags = new uint[] { 9 };
    public static EgmMeasuredForce DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmMeasuredForce DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmMeasuredForce ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.MeasuredForceDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmMeasuredForce, EgmMeasuredForce.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.MeasuredForceFieldAccessors; }
    }
    
    public const int ForceFieldNumber = 1;
    /// <summary>
    /// Starts empty and writable. MakeReadOnly freezes it in place.
    /// </summary>
    private pbc::PopsicleList<double> force_ = new pbc::PopsicleList<double>();
    /// <summary>
    /// Returns the list itself rather than a copy; it is read-only once the message is built.
    /// </summary>
    public scg::IList<double> ForceList {
      get { return force_; }
    }
    public int ForceCount {
      get { return force_.Count; }
    }
    public double GetForce(int index) {
      // index must lie in 0 to ForceCount - 1.
      return force_[index];
    }
    
    public override bool IsInitialized {
      get {
        // There are no required fields, so every instance counts as initialized, including an
        // empty one.
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _egmMeasuredForceFieldNames;
      // An empty list writes nothing, not even a tag.
      if (force_.Count > 0) {
        output.WriteDoubleArray(1, field_names[0], force_);
      }
      UnknownFields.WriteTo(output);
    }
    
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
        // Each value is written with its own one-byte tag and an 8-byte double. For example, three
        // forces take 3*8 + 3*1 = 27 bytes, and an empty list adds 0. This matches the unpacked
        // tag-9 form that WriteTo uses.
        dataSize = 8 * force_.Count;
        size += dataSize;
        size += 1 * force_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmMeasuredForce ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    private EgmMeasuredForce MakeReadOnly() {
      // Freezing the list is what keeps the built message fixed. A builder still holding it must
      // copy before adding.
      force_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmMeasuredForce prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmMeasuredForce, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts out sharing the default instance. Its frozen, empty list forces a copy before the
        // first value is added.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmMeasuredForce cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmMeasuredForce result;
      
      /// <summary>
      /// Replaces a shared or built result with a new instance and merges the old one in, which
      /// re-adds its forces in order. The flag is cleared first because MergeFrom calls
      /// PrepareBuilder again and would otherwise recurse.
      /// </summary>
      private EgmMeasuredForce PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmMeasuredForce original = result;
          result = new EgmMeasuredForce();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmMeasuredForce MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A writable result is copied so the two builders do not append to the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmMeasuredForce.Descriptor; }
      }
      
      public override EgmMeasuredForce DefaultInstanceForType {
        get { return global::abb.egm.EgmMeasuredForce.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the list through MakeReadOnly and hands out the result without checking
      /// IsInitialized. A later AddForce copies first.
      /// </summary>
      public override EgmMeasuredForce BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmMeasuredForce) {
          return MergeFrom((EgmMeasuredForce) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmMeasuredForce other) {
        // Compares references with the shared empty instance, which has no values to add.
        if (other == global::abb.egm.EgmMeasuredForce.DefaultInstance) return this;
        PrepareBuilder();
        // Appends rather than replaces: merging [1, 2] into a builder holding [3] gives [3, 1, 2].
        if (other.force_.Count != 0) {
          result.force_.Add(other.force_);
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
          // A tag of 0 with a name means the input is keyed by field name. The name is mapped to
          // tag 9, or read as an unknown field if no name matches.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmMeasuredForceFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmMeasuredForceFieldTags[field_ordinal];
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
              // An end-group tag closes an enclosing group, so the method stores the unknown
              // fields and stops here.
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
            // Tag 10 is the length-delimited packed form of field 1, and tag 9 is a single fixed64
            // value. ReadDoubleArray reads either one and appends, so both forms can mix in one
            // input.
            case 10:
            case 9: {
              input.ReadDoubleArray(tag, field_name, result.force_);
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
      /// Calls PrepareBuilder first, so the returned list is the builder's own writable copy. Edits
      /// through it change the message being built.
      /// </summary>
      public pbc::IPopsicleList<double> ForceList {
        get { return PrepareBuilder().force_; }
      }
      public int ForceCount {
        get { return result.ForceCount; }
      }
      public double GetForce(int index) {
        return result.GetForce(index);
      }
      public Builder AddForce(double value) {
        PrepareBuilder();
        result.force_.Add(value);
        return this;
      }
      /// <summary>
      /// Adds every value in the order it is enumerated, after any values already present.
      /// </summary>
      public Builder AddRangeForce(scg::IEnumerable<double> values) {
        PrepareBuilder();
        result.force_.Add(values);
        return this;
      }
    }
    static EgmMeasuredForce() {
      // Reading Egm.Descriptor runs Egm's static initialization, which Descriptor and the field
      // accessors depend on.
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
