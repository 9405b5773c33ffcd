/*
 * Holds the four double components U0 to U3 of a quaternion as an immutable protocol buffers
 * message. The nested Builder is the only way to set them, and it copies its working message
 * before the first change, so a message already handed out is never altered. Each component has a
 * has-flag next to its value. IsInitialized needs all four flags, and WriteTo and the size
 * calculation emit only the flagged components plus any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmQuaternion : pb::GeneratedMessage<EgmQuaternion, EgmQuaternion.Builder> {
    private EgmQuaternion() { }
    /// <summary>
    /// Shared empty instance with every flag false and every value 0. Builders start from it and
    /// MergeFrom recognises it by reference, so it must not be mutated.
    /// </summary>
    private static readonly EgmQuaternion defaultInstance = new EgmQuaternion().MakeReadOnly();
    /// <summary>
    /// Names are sorted in ordinal order, as Array.BinarySearch in the parser requires. The tag at
    /// the same index is field number * 8 + 1, where 1 is the 64-bit wire type used for double: u1
    /// is field 2, so 2 * 8 + 1 = 17.
    /// </summary>
    private static readonly string[] _egmQuaternionFieldNames = new string[] { "u0", "u1", "u2", "u3" };
    private static readonly uint[] _egmQuaternionFieldTags = new uint[] { 9, 17, 25, 33 };
    public static EgmQuaternion DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmQuaternion DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmQuaternion ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.QuaternionDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmQuaternion, EgmQuaternion.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.QuaternionFieldAccessors; }
    }
    
    public const int U0FieldNumber = 1;
    private bool hasU0;
    private double u0_;
    public bool HasU0 {
      get { return hasU0; }
    }
    public double U0 {
      get { return u0_; }
    }
    
    public const int U1FieldNumber = 2;
    private bool hasU1;
    private double u1_;
    public bool HasU1 {
      get { return hasU1; }
    }
    public double U1 {
      get { return u1_; }
    }
    
    public const int U2FieldNumber = 3;
    private bool hasU2;
    private double u2_;
    public bool HasU2 {
      get { return hasU2; }
    }
    public double U2 {
      get { return u2_; }
    }
    
    public const int U3FieldNumber = 4;
    private bool hasU3;
    private double u3_;
    public bool HasU3 {
      get { return hasU3; }
    }
    public double U3 {
      get { return u3_; }
    }
    
    /// <summary>
    /// Every component is required, so a message with U0 to U2 set but not U3 reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasU0) return false;
        if (!hasU1) return false;
        if (!hasU2) return false;
        if (!hasU3) return false;
        return true;
      }
    }
    
    /// <summary>
    /// CalcSerializedSize runs first only to fill the size cache. Fields are then written in
    /// field-number order, followed by unknown fields kept from parsing, so those survive a round
    /// trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _egmQuaternionFieldNames;
      if (hasU0) {
        output.WriteDouble(1, field_names[0], U0);
      }
      if (hasU1) {
        output.WriteDouble(2, field_names[1], U1);
      }
      if (hasU2) {
        output.WriteDouble(3, field_names[2], U2);
      }
      if (hasU3) {
        output.WriteDouble(4, field_names[3], U3);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. Caching is sound because a message is not changed after a builder
    /// has released it.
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
    /// Each set double costs one tag byte plus eight data bytes. With all four set and no unknown
    /// fields the total is 4 * 9 = 36 bytes, which is stored for later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasU0) {
        size += pb::CodedOutputStream.ComputeDoubleSize(1, U0);
      }
      if (hasU1) {
        size += pb::CodedOutputStream.ComputeDoubleSize(2, U1);
      }
      if (hasU2) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, U2);
      }
      if (hasU3) {
        size += pb::CodedOutputStream.ComputeDoubleSize(4, U3);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Parses into a fresh builder and finishes with BuildParsed, the library's build step for
    /// parsed input.
    /// </summary>
    public static EgmQuaternion ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; whether it may still be edited is tracked by the
    /// builder's resultIsReadOnly flag, not by the message.
    /// </summary>
    private EgmQuaternion MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Seeds a new builder with the prototype's set values and unknown fields, so later changes
    /// never touch the prototype.
    /// </summary>
    public static Builder CreateBuilder(EgmQuaternion prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmQuaternion, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmQuaternion cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmQuaternion result;
      
      /// <summary>
      /// Copy-on-write step run before every change: a shared result is replaced by a new message
      /// filled from the old one. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself, which would otherwise copy again without end.
      /// </summary>
      private EgmQuaternion PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmQuaternion original = result;
          result = new EgmQuaternion();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmQuaternion MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result is immutable, so both builders may share it. A result still being
      /// edited is copied, so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmQuaternion.Descriptor; }
      }
      
      public override EgmQuaternion DefaultInstanceForType {
        get { return global::abb.egm.EgmQuaternion.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message without checking IsInitialized and marks it read-only. A later setter
      /// on this builder then works on a copy instead of the returned message.
      /// </summary>
      public override EgmQuaternion BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmQuaternion) {
          return MergeFrom((EgmQuaternion) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the components set in other and keeps the rest. For example, a builder with U0
      /// = 1 merged with a message holding only U1 = 2 ends with U0 = 1 and U1 = 2.
      /// </summary>
      public override Builder MergeFrom(EgmQuaternion other) {
        if (other == global::abb.egm.EgmQuaternion.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasU0) {
          U0 = other.U0;
        }
        if (other.HasU1) {
          U1 = other.U1;
        }
        if (other.HasU2) {
          U2 = other.U2;
        }
        if (other.HasU3) {
          U3 = other.U3;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until ReadTag reports the end of input. A zero tag with a name comes from a reader
      /// that names fields: known names map to their tag, and unknown ones go to the unknown-field
      /// set. That set is created lazily from the current UnknownFields, and an end-group tag stops
      /// reading early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmQuaternionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmQuaternionFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field and aborts the parse.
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
            case 9: {
              // ReadDouble reports whether a value was read. A repeated occurrence of the field
              // overwrites the earlier value.
              result.hasU0 = input.ReadDouble(ref result.u0_);
              break;
            }
            case 17: {
              result.hasU1 = input.ReadDouble(ref result.u1_);
              break;
            }
            case 25: {
              result.hasU2 = input.ReadDouble(ref result.u2_);
              break;
            }
            case 33: {
              result.hasU3 = input.ReadDouble(ref result.u3_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasU0 {
        get { return result.hasU0; }
      }
      public double U0 {
        get { return result.U0; }
        set { SetU0(value); }
      }
      /// <summary>
      /// Setting always raises the has-flag, so even 0.0 counts as present and is serialized.
      /// </summary>
      public Builder SetU0(double value) {
        PrepareBuilder();
        result.hasU0 = true;
        result.u0_ = value;
        return this;
      }
      
      public bool HasU1 {
        get { return result.hasU1; }
      }
      public double U1 {
        get { return result.U1; }
        set { SetU1(value); }
      }
      public Builder SetU1(double value) {
        PrepareBuilder();
        result.hasU1 = true;
        result.u1_ = value;
        return this;
      }
      
      public bool HasU2 {
        get { return result.hasU2; }
      }
      public double U2 {
        get { return result.U2; }
        set { SetU2(value); }
      }
      public Builder SetU2(double value) {
        PrepareBuilder();
        result.hasU2 = true;
        result.u2_ = value;
        return this;
      }
      
      public bool HasU3 {
        get { return result.hasU3; }
      }
      public double U3 {
        get { return result.U3; }
        set { SetU3(value); }
      }
      public Builder SetU3(double value) {
        PrepareBuilder();
        result.hasU3 = true;
        result.u3_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reading Egm.Descriptor makes that type's static initialization run when this type is first
    /// used. The result of the comparison is discarded.
    /// </summary>
    static EgmQuaternion() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
