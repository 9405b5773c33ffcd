/*
 * Holds an immutable protocol-buffer message of three required doubles, x, y and z, plus a nested
 * Builder through which they are set. The builder starts on a shared read-only instance, takes a
 * private copy on its first write, and fills it by setters, by merging another message or by
 * parsing a coded stream. BuildPartial hands that copy back read-only. WriteTo emits the present
 * fields and any unknown fields kept from parsing, using a byte size cached on first use. The
 * static constructor makes sure the Egm class, source of the descriptor and field accessors, is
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
  public sealed class EgmEuler : pb::GeneratedMessage<EgmEuler, EgmEuler.Builder> {
    private EgmEuler() { }
    private static readonly EgmEuler defaultInstance = new EgmEuler().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally so the parser can binary-search a name; each tag in the next array shares
    /// its name's index.
    /// </summary>
    private static readonly string[] _egmEulerFieldNames = new string[] { "x", "y", "z" };
    /// <summary>
    /// Field number shifted left three bits, ORed with wire type 1 for a fixed 64-bit value: 9, 17
    /// and 25 for fields 1, 2 and 3.
    /// </summary>
    private static readonly uint[] _egmEulerFieldTags = new uint[] { 9, 17, 25 };
    public static EgmEuler DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmEuler DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmEuler ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.EulerDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmEuler, EgmEuler.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.EulerFieldAccessors; }
    }
    
    public const int XFieldNumber = 1;
    /// <summary>
    /// Presence flag set by the builder or parser; an unset X reads as 0.0 and is not written.
    /// </summary>
    private bool hasX;
    private double x_;
    public bool HasX {
      get { return hasX; }
    }
    public double X {
      get { return x_; }
    }
    
    public const int YFieldNumber = 2;
    private bool hasY;
    private double y_;
    public bool HasY {
      get { return hasY; }
    }
    public double Y {
      get { return y_; }
    }
    
    public const int ZFieldNumber = 3;
    private bool hasZ;
    private double z_;
    public bool HasZ {
      get { return hasZ; }
    }
    public double Z {
      get { return z_; }
    }
    
    /// <summary>
    /// All three fields are required; a message missing Z, for instance, reports false even with X
    /// and Y set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasX) return false;
        if (!hasY) return false;
        if (!hasZ) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing, so SerializedSize afterwards returns the
      // stored value.
      CalcSerializedSize();
      string[] field_names = _egmEulerFieldNames;
      if (hasX) {
        output.WriteDouble(1, field_names[0], X);
      }
      if (hasY) {
        output.WriteDouble(2, field_names[1], Y);
      }
      if (hasZ) {
        output.WriteDouble(3, field_names[2], Z);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; nothing here resets it, so it is computed once per
    /// instance.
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
    /// One tag byte plus eight bytes per present field: x and y set with z unset and no unknown
    /// fields gives 2 × 9 = 18 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasX) {
        size += pb::CodedOutputStream.ComputeDoubleSize(1, X);
      }
      if (hasY) {
        size += pb::CodedOutputStream.ComputeDoubleSize(2, Y);
      }
      if (hasZ) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, Z);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Parses through a fresh builder; BuildParsed reports a missing x, y or z as a parse error.
    /// </summary>
    public static EgmEuler ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// With no repeated fields, there is nothing to freeze.
    /// </summary>
    private EgmEuler MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies the prototype's present fields and unknown fields into a private copy of the default
    /// instance.
    /// </summary>
    public static Builder CreateBuilder(EgmEuler prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmEuler, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins on the shared default instance; nothing is copied until a field is first written.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmEuler cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmEuler result;
      
      /// <summary>
      /// Copy-on-write: a read-only result is replaced by a new instance with its values merged in,
      /// so the default instance and built messages are never changed. The flag is cleared first
      /// because MergeFrom calls back into this method and would otherwise copy again without end.
      /// </summary>
      private EgmEuler PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmEuler original = result;
          result = new EgmEuler();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmEuler MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets by pointing at the shared default instance instead of clearing fields in place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by the clone; a mutable one is copied so the builders
      /// never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmEuler.Descriptor; }
      }
      
      public override EgmEuler DefaultInstanceForType {
        get { return global::abb.egm.EgmEuler.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message even if required fields are unset, since IsInitialized is not checked
      /// here. Later setters on this builder act on a fresh copy, leaving the returned message as
      /// it was.
      /// </summary>
      public override EgmEuler BuildPartial() {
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
        if (other is EgmEuler) {
          return MergeFrom((EgmEuler) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites only the fields other has set: X=1, Y=2 merged with a message holding only Z=3
      /// gives X=1, Y=2, Z=3. The default instance is skipped without copying.
      /// </summary>
      public override Builder MergeFrom(EgmEuler other) {
        if (other == global::abb.egm.EgmEuler.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasX) {
          X = other.X;
        }
        if (other.HasY) {
          Y = other.Y;
        }
        if (other.HasZ) {
          Z = other.Z;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream has none left or an end-group tag ends this message within an
      /// enclosing group. A repeated occurrence of a field overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that identifies fields by name; the name is
          // mapped to its wire tag, or stored as an unknown field if it matches none.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmEulerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmEulerFieldTags[field_ordinal];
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
              // Unknown tags go into a set created on first need from the existing unknown fields,
              // so WriteTo writes them back out.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ReadDouble's return value becomes the presence flag, so HasX turns true only once a
            // value was read.
            case 9: {
              result.hasX = input.ReadDouble(ref result.x_);
              break;
            }
            case 17: {
              result.hasY = input.ReadDouble(ref result.y_);
              break;
            }
            case 25: {
              result.hasZ = input.ReadDouble(ref result.z_);
              break;
            }
          }
        }
        
        // Stores the collected unknown fields on the builder only if any were seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasX {
        get { return result.hasX; }
      }
      public double X {
        get { return result.X; }
        set { SetX(value); }
      }
      /// <summary>
      /// Makes sure the result is a private copy, then marks X present with the new value.
      /// </summary>
      public Builder SetX(double value) {
        PrepareBuilder();
        result.hasX = true;
        result.x_ = value;
        return this;
      }
      
      public bool HasY {
        get { return result.hasY; }
      }
      public double Y {
        get { return result.Y; }
        set { SetY(value); }
      }
      public Builder SetY(double value) {
        PrepareBuilder();
        result.hasY = true;
        result.y_ = value;
        return this;
      }
      
      public bool HasZ {
        get { return result.hasZ; }
      }
      public double Z {
        get { return result.Z; }
        set { SetZ(value); }
      }
      public Builder SetZ(double value) {
        PrepareBuilder();
        result.hasZ = true;
        result.z_ = value;
        return this;
      }
    }
    /// <summary>
    /// Reads Egm.Descriptor only to run the Egm class's type initialization before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static EgmEuler() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
