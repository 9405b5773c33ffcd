/*
 * Holds an immutable protocol buffer message with three optional sub-messages (a joints message as
 * field 1, a Cartesian speed message as field 2 and an external joints message as field 3) and the
 * nested Builder that creates, copies and parses it. A builder shares a read-only message until
 * its first change, then copies it into a fresh one, so messages handed out by BuildPartial keep
 * their contents. WriteTo and SerializedSize share one memoized size. Stream parsing reads tags
 * until the input ends or an end-group tag, merges repeated sub-messages and keeps unrecognised
 * fields in UnknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmSpeedRef : pb::GeneratedMessage<EgmSpeedRef, EgmSpeedRef.Builder> {
    private EgmSpeedRef() { }
    /// <summary>
    /// Shared empty instance; every Has flag on it is false, builders start from it, and MergeFrom
    /// treats it by reference as nothing to merge.
    /// </summary>
    private static readonly EgmSpeedRef defaultInstance = new EgmSpeedRef().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sorted order because the parser finds a name by binary search; each
    /// entry lines up with the tag at the same index in _egmSpeedRefFieldTags.
    /// </summary>
    private static readonly string[] _egmSpeedRefFieldNames = new string[] { "cartesians", "externalJoints", "joints" };
    /// <summary>
    /// Each tag is the field number shifted left by three plus wire type 2 for a length-delimited
    /// message, e.g. joints is field 1, so 1 &lt;&lt; 3 | 2 = 10; cartesians gives 18 and
    /// externalJoints 26.
    /// </summary>
    private static readonly uint[] _egmSpeedRefFieldTags = new uint[] { 18, 26, 10 };
    public static EgmSpeedRef DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmSpeedRef DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmSpeedRef ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.SpeedRefDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmSpeedRef, EgmSpeedRef.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.SpeedRefFieldAccessors; }
    }
    
    public const int JointsFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the reference because the Joints getter never returns
    /// null.
    /// </summary>
    private bool hasJoints;
    private global::abb.egm.EgmJoints joints_;
    public bool HasJoints {
      get { return hasJoints; }
    }
    public global::abb.egm.EgmJoints Joints {
      // Falls back to the empty default, so reading an unset field gives an empty message; use
      // HasJoints to tell unset from empty.
      get { return joints_ ?? global::abb.egm.EgmJoints.DefaultInstance; }
    }
    
    public const int CartesiansFieldNumber = 2;
    private bool hasCartesians;
    private global::abb.egm.EgmCartesianSpeed cartesians_;
    public bool HasCartesians {
      get { return hasCartesians; }
    }
    public global::abb.egm.EgmCartesianSpeed Cartesians {
      get { return cartesians_ ?? global::abb.egm.EgmCartesianSpeed.DefaultInstance; }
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
    
    public override bool IsInitialized {
      get {
        // Returns true whatever is set, so an initialization check never rejects this message.
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes are written, so later SerializedSize reads
      // reuse it.
      CalcSerializedSize();
      // Indices follow the sorted name array, not field numbers: joints is at 2, cartesians at 0
      // and externalJoints at 1; fields are written in ascending field-number order.
      string[] field_names = _egmSpeedRefFieldNames;
      if (hasJoints) {
        output.WriteMessage(1, field_names[2], Joints);
      }
      if (hasCartesians) {
        output.WriteMessage(2, field_names[0], Cartesians);
      }
      if (hasExternalJoints) {
        output.WriteMessage(3, field_names[1], ExternalJoints);
      }
      // Unrecognised fields kept from parsing are written after the known ones, so they survive a
      // parse and re-serialise.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; once set, the value is reused, which is correct only while the
    /// fields no longer change.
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
      // Each present field adds its tag, a length prefix and the sub-message bytes as computed by
      // ComputeMessageSize; unset fields add nothing, so an empty message with no unknown fields
      // is 0 bytes.
      if (hasJoints) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Joints);
      }
      if (hasCartesians) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Cartesians);
      }
      if (hasExternalJoints) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ExternalJoints);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmSpeedRef ParseFrom(byte[] data) {
      // Merges the bytes into a new builder and returns its read-only result; malformed input,
      // such as a zero tag with no name, throws InvalidProtocolBufferException.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// There are no collections to freeze, so this only returns the same instance; immutability
    /// comes from the builder no longer writing to it.
    /// </summary>
    private EgmSpeedRef MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmSpeedRef prototype) {
      // Copying a prototype is a merge into a fresh builder; merging the default instance is a
      // no-op.
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmSpeedRef, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance until the first change, when PrepareBuilder replaces it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmSpeedRef cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// True while result may be shared with callers or is the default instance, and so must not
      /// be written.
      /// </summary>
      private bool resultIsReadOnly;
      private EgmSpeedRef result;
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first: it swaps a shared read-only result for
      /// a new message and merges the old values into it, so the caller's message is left alone.
      /// The flag is cleared before MergeFrom because MergeFrom calls back here and would otherwise
      /// copy again without end.
      /// </summary>
      private EgmSpeedRef PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmSpeedRef original = result;
          result = new EgmSpeedRef();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmSpeedRef MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Drops back to the shared default rather than clearing fields in place, so messages built
        // earlier are untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A read-only result can be shared by the clone; a writable one is merged into a new
        // builder so the two never share mutable state.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmSpeedRef.Descriptor; }
      }
      
      public override EgmSpeedRef DefaultInstanceForType {
        get { return global::abb.egm.EgmSpeedRef.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result read-only before returning it, so a later change on this builder copies first
      /// instead of altering the returned message; calling it twice without changes returns the
      /// same instance.
      /// </summary>
      public override EgmSpeedRef BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmSpeedRef) {
          return MergeFrom((EgmSpeedRef) other);
        } else {
          // Messages of another type go through the base class's generic merge.
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmSpeedRef other) {
        // A reference check: merging the default instance changes nothing, so it also skips the
        // copy in PrepareBuilder.
        if (other == global::abb.egm.EgmSpeedRef.DefaultInstance) return this;
        PrepareBuilder();
        // Only present fields merge, and sub-messages combine with existing values through the
        // Merge methods rather than replacing them.
        if (other.HasJoints) {
          MergeJoints(other.Joints);
        }
        if (other.HasCartesians) {
          MergeCartesians(other.Cartesians);
        }
        if (other.HasExternalJoints) {
          MergeExternalJoints(other.ExternalJoints);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created on the first unknown field and seeded with the unknown fields already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based input; the name is mapped to its tag,
          // e.g. "cartesians" is found at index 0 and becomes tag 18, and an unknown name is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmSpeedRefFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmSpeedRefFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group inside an outer
              // message; collected unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with an unexpected wire type, is
              // stored as unknown instead of failing.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // A repeated occurrence of the field is merged into the value already read rather than
            // replacing it; assigning Joints goes through SetJoints and marks the field present.
            case 10: {
              global::abb.egm.EgmJoints.Builder subBuilder = global::abb.egm.EgmJoints.CreateBuilder();
              if (result.hasJoints) {
                subBuilder.MergeFrom(Joints);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Joints = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::abb.egm.EgmCartesianSpeed.Builder subBuilder = global::abb.egm.EgmCartesianSpeed.CreateBuilder();
              if (result.hasCartesians) {
                subBuilder.MergeFrom(Cartesians);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Cartesians = subBuilder.BuildPartial();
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
          }
        }
        
        // The stream ended normally, so the collected unknown fields are committed.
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
        // Null throws; setting replaces any previous value outright, unlike MergeJoints.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJoints = true;
        result.joints_ = value;
        return this;
      }
      public Builder MergeJoints(global::abb.egm.EgmJoints value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When a non-default value is already present, the two are merged field by field into a
        // new message; otherwise the given value is stored as is, and either way the field becomes
        // present.
        if (result.hasJoints &&
            result.joints_ != global::abb.egm.EgmJoints.DefaultInstance) {
            result.joints_ = global::abb.egm.EgmJoints.CreateBuilder(result.joints_).MergeFrom(value).BuildPartial();
        } else {
          result.joints_ = value;
        }
        result.hasJoints = true;
        return this;
      }
      
      public bool HasCartesians {
        get { return result.hasCartesians; }
      }
      public global::abb.egm.EgmCartesianSpeed Cartesians {
        get { return result.Cartesians; }
        set { SetCartesians(value); }
      }
      public Builder SetCartesians(global::abb.egm.EgmCartesianSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCartesians = true;
        result.cartesians_ = value;
        return this;
      }
      public Builder MergeCartesians(global::abb.egm.EgmCartesianSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same merge-or-store rule as MergeJoints, for the Cartesian sub-message.
        if (result.hasCartesians &&
            result.cartesians_ != global::abb.egm.EgmCartesianSpeed.DefaultInstance) {
            result.cartesians_ = global::abb.egm.EgmCartesianSpeed.CreateBuilder(result.cartesians_).MergeFrom(value).BuildPartial();
        } else {
          result.cartesians_ = value;
        }
        result.hasCartesians = true;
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
        // Same merge-or-store rule as MergeJoints, for the external joints.
        if (result.hasExternalJoints &&
            result.externalJoints_ != global::abb.egm.EgmJoints.DefaultInstance) {
            result.externalJoints_ = global::abb.egm.EgmJoints.CreateBuilder(result.externalJoints_).MergeFrom(value).BuildPartial();
        } else {
          result.externalJoints_ = value;
        }
        result.hasExternalJoints = true;
        return this;
      }
    }
    /// <summary>
    /// Reading Egm.Descriptor forces the Egm type's static initialisation to run before this type
    /// is used; the comparison result is discarded.
    /// </summary>
    static EgmSpeedRef() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
