/*
 * Models the EgmPlanned protocol buffer message. Its four optional fields are all messages: Joints
 * (EgmJoints, field 1), Cartesian (EgmPose, field 2), ExternalJoints (EgmJoints, field 3) and Time
 * (EgmClock, field 4). The message exposes only getters. Its nested Builder changes fields on a
 * private instance, which it copies from the shared default or from a prototype on the first
 * change and marks read-only again in BuildPartial. Parsing goes through Builder.MergeFrom and
 * writing goes through WriteTo. Incoming sub-messages are combined with an existing non-default
 * value rather than replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmPlanned : pb::GeneratedMessage<EgmPlanned, EgmPlanned.Builder> {
    private EgmPlanned() { }
    private static readonly EgmPlanned defaultInstance = new EgmPlanned().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order so Array.BinarySearch works, and the tag table is aligned by
    /// index: "cartesian" 0 to 18, "externalJoints" 1 to 26, "joints" 2 to 10, "time" 3 to 34.
    /// </summary>
    private static readonly string[] _egmPlannedFieldNames = new string[] { "cartesian", "externalJoints", "joints", "time" };
    /// <summary>
    /// Every field is a message, so field number n with wire type 2 gives the tag n&lt;&lt;3|2.
    /// Joints is 10, cartesian 18, externalJoints 26 and time 34.
    /// </summary>
    private static readonly uint[] _egmPlannedFieldTags = new uint[] { 18, 26, 10, 34 };
    public static EgmPlanned DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmPlanned DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmPlanned ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.PlannedDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmPlanned, EgmPlanned.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.PlannedFieldAccessors; }
    }
    
    public const int JointsFieldNumber = 1;
    private bool hasJoints;
    private global::abb.egm.EgmJoints joints_;
    public bool HasJoints {
      get { return hasJoints; }
    }
    public global::abb.egm.EgmJoints Joints {
      // Joints and ExternalJoints share the type EgmJoints but have separate storage and flags. An
      // unset one reads as the EgmJoints default, never null.
      get { return joints_ ?? global::abb.egm.EgmJoints.DefaultInstance; }
    }
    
    public const int CartesianFieldNumber = 2;
    private bool hasCartesian;
    private global::abb.egm.EgmPose cartesian_;
    public bool HasCartesian {
      get { return hasCartesian; }
    }
    public global::abb.egm.EgmPose Cartesian {
      get { return cartesian_ ?? global::abb.egm.EgmPose.DefaultInstance; }
    }
    
    public const int ExternalJointsFieldNumber = 3;
    private bool hasExternalJoints;
    private global::abb.egm.EgmJoints externalJoints_;
    public bool HasExternalJoints {
      get { return hasExternalJoints; }
    }
    public global::abb.egm.EgmJoints ExternalJoints {
      get { return externalJoints_ ?? global::abb.egm.EgmJoints.DefaultInstance; }
    }
    
    public const int TimeFieldNumber = 4;
    private bool hasTime;
    private global::abb.egm.EgmClock time_;
    public bool HasTime {
      get { return hasTime; }
    }
    public global::abb.egm.EgmClock Time {
      get { return time_ ?? global::abb.egm.EgmClock.DefaultInstance; }
    }
    
    /// <summary>
    /// None of the four fields is required, so an empty EgmPlanned counts as initialized. Only
    /// Cartesian and Time, when present, are checked for their own initialization.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasCartesian) {
          if (!Cartesian.IsInitialized) return false;
        }
        if (HasTime) {
          if (!Time.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the total size before writing, so SerializedSize, when it is read again by callers,
      // does not recompute it.
      CalcSerializedSize();
      string[] field_names = _egmPlannedFieldNames;
      // Fields are written in field-number order, 1 to 4. Each field_names index is the field's
      // position in the alphabetical table, so joints uses index 2 and cartesian uses index 0.
      if (hasJoints) {
        output.WriteMessage(1, field_names[2], Joints);
      }
      if (hasCartesian) {
        output.WriteMessage(2, field_names[0], Cartesian);
      }
      if (hasExternalJoints) {
        output.WriteMessage(3, field_names[1], ExternalJoints);
      }
      if (hasTime) {
        output.WriteMessage(4, field_names[3], Time);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks a size that is not yet computed. Once set, the size is never cleared.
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
    /// Each present field adds its tag byte, a length prefix and the nested message's
    /// SerializedSize. Example: with only Time set and a Time SerializedSize of 4, the total is 1 +
    /// 1 + 4 = 6 bytes before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasJoints) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Joints);
      }
      if (hasCartesian) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Cartesian);
      }
      if (hasExternalJoints) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ExternalJoints);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Time);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmPlanned ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    private EgmPlanned MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies the present fields of prototype into a fresh builder. The default instance stays
    /// shared, because MergeFrom returns early for it.
    /// </summary>
    public static Builder CreateBuilder(EgmPlanned prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmPlanned, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmPlanned cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmPlanned result;
      
      /// <summary>
      /// Copy-on-write guard that the setters, merges and parse loop call before touching result.
      /// resultIsReadOnly is cleared before MergeFrom(original), so the PrepareBuilder call inside
      /// MergeFrom sees a writable result and returns it rather than copying again.
      /// </summary>
      private EgmPlanned PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmPlanned original = result;
          result = new EgmPlanned();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmPlanned MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the default instance instead of clearing fields, so a message already
      /// returned by BuildPartial is not altered.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result is shared with the clone, since either builder copies it before
      /// changing it. A writable result is merged into a new builder so the two builders do not
      /// share mutable state.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmPlanned.Descriptor; }
      }
      
      public override EgmPlanned DefaultInstanceForType {
        get { return global::abb.egm.EgmPlanned.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result and flags it read-only, so the next change on this builder works on a copy
      /// and the returned message stays fixed. Two calls with no change in between return the same
      /// instance.
      /// </summary>
      public override EgmPlanned BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmPlanned) {
          return MergeFrom((EgmPlanned) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmPlanned other) {
        if (other == global::abb.egm.EgmPlanned.DefaultInstance) return this;
        PrepareBuilder();
        // Every field is a message, so each present one is merged into the existing value rather
        // than overwriting it.
        if (other.HasJoints) {
          MergeJoints(other.Joints);
        }
        if (other.HasCartesian) {
          MergeCartesian(other.Cartesian);
        }
        if (other.HasExternalJoints) {
          MergeExternalJoints(other.ExternalJoints);
        }
        if (other.HasTime) {
          MergeTime(other.Time);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops over tags until ReadTag reports no more input or an end-group tag appears. Tags 10,
      /// 18, 26 and 34 map to joints, cartesian, externalJoints and time. Any other tag is kept as
      /// an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily from the current UnknownFields so the fields already held are kept. It is
        // assigned back only if something was added.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field was identified by name. For example, "time" is
          // found at ordinal 3 and becomes tag 34, while a name that is not in the table is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmPlannedFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmPlannedFieldTags[field_ordinal];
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
              // An end-group tag ends this message inside an enclosing group, so reading returns
              // early after the unknown fields are saved.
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
              global::abb.egm.EgmJoints.Builder subBuilder = global::abb.egm.EgmJoints.CreateBuilder();
              // If joints was already read, the new occurrence is merged into it, so a field split
              // across two occurrences on the wire ends up combined.
              if (result.hasJoints) {
                subBuilder.MergeFrom(Joints);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Joints = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::abb.egm.EgmPose.Builder subBuilder = global::abb.egm.EgmPose.CreateBuilder();
              if (result.hasCartesian) {
                subBuilder.MergeFrom(Cartesian);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Cartesian = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::abb.egm.EgmJoints.Builder subBuilder = global::abb.egm.EgmJoints.CreateBuilder();
              if (result.hasExternalJoints) {
                subBuilder.MergeFrom(ExternalJoints);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExternalJoints = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::abb.egm.EgmClock.Builder subBuilder = global::abb.egm.EgmClock.CreateBuilder();
              if (result.hasTime) {
                subBuilder.MergeFrom(Time);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Time = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasJoints {
        get { return result.hasJoints; }
      }
      public global::abb.egm.EgmJoints Joints {
        get { return result.Joints; }
        set { SetJoints(value); }
      }
      public Builder SetJoints(global::abb.egm.EgmJoints value) {
        // The null check comes before PrepareBuilder, so a rejected argument leaves the builder
        // untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJoints = true;
        result.joints_ = value;
        return this;
      }
      /// <summary>
      /// If a non-default Joints is already set, the present fields of value are merged into a copy
      /// of the current Joints. Otherwise value replaces it, since merging into the default
      /// instance would add nothing.
      /// </summary>
      public Builder MergeJoints(global::abb.egm.EgmJoints value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasJoints &&
            result.joints_ != global::abb.egm.EgmJoints.DefaultInstance) {
            result.joints_ = global::abb.egm.EgmJoints.CreateBuilder(result.joints_).MergeFrom(value).BuildPartial();
        } else {
          result.joints_ = value;
        }
        result.hasJoints = true;
        return this;
      }
      
      public bool HasCartesian {
        get { return result.hasCartesian; }
      }
      public global::abb.egm.EgmPose Cartesian {
        get { return result.Cartesian; }
        set { SetCartesian(value); }
      }
      public Builder SetCartesian(global::abb.egm.EgmPose value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCartesian = true;
        result.cartesian_ = value;
        return this;
      }
      /// <summary>
      /// Follows the same rule as MergeJoints, applied to EgmPose. The existing Cartesian is never
      /// changed in place; a merged copy replaces it.
      /// </summary>
      public Builder MergeCartesian(global::abb.egm.EgmPose value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCartesian &&
            result.cartesian_ != global::abb.egm.EgmPose.DefaultInstance) {
            result.cartesian_ = global::abb.egm.EgmPose.CreateBuilder(result.cartesian_).MergeFrom(value).BuildPartial();
        } else {
          result.cartesian_ = value;
        }
        result.hasCartesian = true;
        return this;
      }
      
      public bool HasExternalJoints {
        get { return result.hasExternalJoints; }
      }
      public global::abb.egm.EgmJoints ExternalJoints {
        get { return result.ExternalJoints; }
        set { SetExternalJoints(value); }
      }
      public Builder SetExternalJoints(global::abb.egm.EgmJoints value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExternalJoints = true;
        result.externalJoints_ = value;
        return this;
      }
      public Builder MergeExternalJoints(global::abb.egm.EgmJoints value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExternalJoints &&
            result.externalJoints_ != global::abb.egm.EgmJoints.DefaultInstance) {
            result.externalJoints_ = global::abb.egm.EgmJoints.CreateBuilder(result.externalJoints_).MergeFrom(value).BuildPartial();
        } else {
          result.externalJoints_ = value;
        }
        result.hasExternalJoints = true;
        return this;
      }
      
      public bool HasTime {
        get { return result.hasTime; }
      }
      public global::abb.egm.EgmClock Time {
        get { return result.Time; }
        set { SetTime(value); }
      }
      public Builder SetTime(global::abb.egm.EgmClock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      /// <summary>
      /// Time is merged field by field into an existing non-default Time. If Time is unset or the
      /// default, value is simply stored.
      /// </summary>
      public Builder MergeTime(global::abb.egm.EgmClock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTime &&
            result.time_ != global::abb.egm.EgmClock.DefaultInstance) {
            result.time_ = global::abb.egm.EgmClock.CreateBuilder(result.time_).MergeFrom(value).BuildPartial();
        } else {
          result.time_ = value;
        }
        result.hasTime = true;
        return this;
      }
    }
    /// <summary>
    /// Touching Egm.Descriptor forces the static initialization of Egm before EgmPlanned is used,
    /// so Descriptor and the accessor tables above are ready. The discarded comparison exists only
    /// for that access.
    /// </summary>
    static EgmPlanned() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
