/*
 * Models the EgmPose protocol buffer message with three optional message fields: Pos
 * (EgmCartesian, field 1), Orient (EgmQuaternion, field 2) and Euler (EgmEuler, field 3). A nested
 * Builder is the only way to set them. The Builder shares a read-only instance until its first
 * change, then copies it through PrepareBuilder, and BuildPartial marks the current instance
 * read-only again as it hands it out. Wire parsing runs through Builder.MergeFrom and output runs
 * through WriteTo with a memoized size. Both rely on the alphabetically sorted name table and the
 * tag table aligned with it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmPose : pb::GeneratedMessage<EgmPose, EgmPose.Builder> {
    private EgmPose() { }
    private static readonly EgmPose defaultInstance = new EgmPose().MakeReadOnly();
    /// <summary>
    /// The names are sorted by ordinal comparison for Array.BinarySearch, and the tag table is
    /// aligned by index: "euler" 26, "orient" 18, "pos" 10.
    /// </summary>
    private static readonly string[] _egmPoseFieldNames = new string[] { "euler", "orient", "pos" };
    /// <summary>
    /// Tags follow field number &lt;&lt;3 | 2 for messages: pos (field 1) gives 10, orient (field
    /// 2) gives 18 and euler (field 3) gives 26.
    /// </summary>
    private static readonly uint[] _egmPoseFieldTags = new uint[] { 26, 18, 10 };
    public static EgmPose DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmPose DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmPose ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.PoseDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmPose, EgmPose.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.PoseFieldAccessors; }
    }
    
    public const int PosFieldNumber = 1;
    private bool hasPos;
    private global::abb.egm.EgmCartesian pos_;
    public bool HasPos {
      get { return hasPos; }
    }
    public global::abb.egm.EgmCartesian Pos {
      // Pos, Orient and Euler each fall back to the shared default of their type when unset, so
      // reads never return null. The Has flags tell an absent field apart from a default one.
      get { return pos_ ?? global::abb.egm.EgmCartesian.DefaultInstance; }
    }
    
    public const int OrientFieldNumber = 2;
    private bool hasOrient;
    private global::abb.egm.EgmQuaternion orient_;
    public bool HasOrient {
      get { return hasOrient; }
    }
    public global::abb.egm.EgmQuaternion Orient {
      get { return orient_ ?? global::abb.egm.EgmQuaternion.DefaultInstance; }
    }
    
    public const int EulerFieldNumber = 3;
    private bool hasEuler;
    private global::abb.egm.EgmEuler euler_;
    public bool HasEuler {
      get { return hasEuler; }
    }
    public global::abb.egm.EgmEuler Euler {
      get { return euler_ ?? global::abb.egm.EgmEuler.DefaultInstance; }
    }
    
    /// <summary>
    /// All three fields are optional, but each present one must itself be initialized. A pose with
    /// no fields set therefore counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasPos) {
          if (!Pos.IsInitialized) return false;
        }
        if (HasOrient) {
          if (!Orient.IsInitialized) return false;
        }
        if (HasEuler) {
          if (!Euler.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes go out. The returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _egmPoseFieldNames;
      // Output order is field number 1, 2, 3. The name indices 2, 1, 0 come from the alphabetical
      // table, which reverses this order.
      if (hasPos) {
        output.WriteMessage(1, field_names[2], Pos);
      }
      if (hasOrient) {
        output.WriteMessage(2, field_names[1], Orient);
      }
      if (hasEuler) {
        output.WriteMessage(3, field_names[0], Euler);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 is the marker for a size that is not yet computed, and the cached size is never reset.
    /// The fields must therefore be final before the size is first read.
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
    /// Example: with only Orient set and an Orient SerializedSize of 36, the total is 1 tag byte, 1
    /// length-prefix byte and 36 payload bytes, 38 in all, plus unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPos) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Pos);
      }
      if (hasOrient) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Orient);
      }
      if (hasEuler) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Euler);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmPose ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    private EgmPose MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmPose prototype) {
      // Merges the present fields of prototype into a fresh builder. If prototype is the default
      // instance, the builder keeps sharing it.
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmPose, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmPose cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmPose result;
      
      /// <summary>
      /// Every setter and merge calls this first. When the current result is shared, it is replaced
      /// by a fresh instance and the old values are merged in. The flag is cleared beforehand so
      /// the nested PrepareBuilder call inside MergeFrom does not copy again.
      /// </summary>
      private EgmPose PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmPose original = result;
          result = new EgmPose();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmPose MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets by sharing the default instance again, so messages already built by this builder
      /// are not touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result is shared with the clone, since both builders copy on write. A writable
      /// result is merged into a new builder instead.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmPose.Descriptor; }
      }
      
      public override EgmPose DefaultInstanceForType {
        get { return global::abb.egm.EgmPose.DefaultInstance; }
      }
      
      /// <summary>
      /// After this call the builder no longer owns result. The flag is set so the next change
      /// copies it, which keeps the returned pose fixed.
      /// </summary>
      public override EgmPose BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmPose) {
          return MergeFrom((EgmPose) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmPose other) {
        if (other == global::abb.egm.EgmPose.DefaultInstance) return this;
        PrepareBuilder();
        // Each present sub-message is merged into the current one rather than replacing it, as the
        // Merge methods do.
        if (other.HasPos) {
          MergePos(other.Pos);
        }
        if (other.HasOrient) {
          MergeOrient(other.Orient);
        }
        if (other.HasEuler) {
          MergeEuler(other.Euler);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag by tag. Tags 10, 18 and 26 fill pos, orient and euler, tag 0 without a name
      /// throws, and an end-group tag returns early. Any other tag is kept in the unknown-field
      /// set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Handles name-keyed input: the name is searched in the sorted table, so "orient" at
          // ordinal 1 becomes tag 18. Names that are not in the table go to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmPoseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmPoseFieldTags[field_ordinal];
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
              // The end-group tag closes an enclosing group. The unknown fields gathered so far
              // are stored before returning.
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
              // A pos that was already read is loaded into the sub-builder first, so repeated pos
              // entries on the wire merge together.
              if (result.hasPos) {
                subBuilder.MergeFrom(Pos);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Pos = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::abb.egm.EgmQuaternion.Builder subBuilder = global::abb.egm.EgmQuaternion.CreateBuilder();
              if (result.hasOrient) {
                subBuilder.MergeFrom(Orient);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Orient = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::abb.egm.EgmEuler.Builder subBuilder = global::abb.egm.EgmEuler.CreateBuilder();
              if (result.hasEuler) {
                subBuilder.MergeFrom(Euler);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Euler = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // The unknown-field set is built once, after the loop, and only if a field was added.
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
      /// When a non-default Pos is already set, the present fields of value are merged into a copy
      /// of it. When Pos is unset or the default, value is stored as it is. The old EgmCartesian
      /// instance is never modified.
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
      
      public bool HasOrient {
        get { return result.hasOrient; }
      }
      public global::abb.egm.EgmQuaternion Orient {
        get { return result.Orient; }
        set { SetOrient(value); }
      }
      public Builder SetOrient(global::abb.egm.EgmQuaternion value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOrient = true;
        result.orient_ = value;
        return this;
      }
      /// <summary>
      /// Merges into a copy of an existing non-default Orient, or otherwise stores value. Either
      /// way hasOrient ends up true.
      /// </summary>
      public Builder MergeOrient(global::abb.egm.EgmQuaternion value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasOrient &&
            result.orient_ != global::abb.egm.EgmQuaternion.DefaultInstance) {
            result.orient_ = global::abb.egm.EgmQuaternion.CreateBuilder(result.orient_).MergeFrom(value).BuildPartial();
        } else {
          result.orient_ = value;
        }
        result.hasOrient = true;
        return this;
      }
      
      public bool HasEuler {
        get { return result.hasEuler; }
      }
      public global::abb.egm.EgmEuler Euler {
        get { return result.Euler; }
        set { SetEuler(value); }
      }
      public Builder SetEuler(global::abb.egm.EgmEuler value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEuler = true;
        result.euler_ = value;
        return this;
      }
      public Builder MergeEuler(global::abb.egm.EgmEuler value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEuler &&
            result.euler_ != global::abb.egm.EgmEuler.DefaultInstance) {
            result.euler_ = global::abb.egm.EgmEuler.CreateBuilder(result.euler_).MergeFrom(value).BuildPartial();
        } else {
          result.euler_ = value;
        }
        result.hasEuler = true;
        return this;
      }
    }
    /// <summary>
    /// Accessing Egm.Descriptor forces the static initialization of Egm, which supplies Descriptor
    /// and the accessor tables, before EgmPose is used.
    /// </summary>
    static EgmPose() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
