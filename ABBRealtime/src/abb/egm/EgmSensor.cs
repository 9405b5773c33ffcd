/*
 * Holds an immutable protocol buffers message with three optional sub-messages (header, planned,
 * speedRef), plus a Builder that creates and fills it. A Builder first shares a read-only instance
 * and copies it into a private one on its first change through PrepareBuilder, so BuildPartial can
 * return that instance without copying and a later change copies again. Parsing reads tags from a
 * coded input stream, merges a repeated sub-message into the one already held, and keeps
 * unrecognized fields in an unknown field set. Writing emits only the fields whose has-flag is
 * set, in field-number order, and caches the total byte size.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmSensor : pb::GeneratedMessage<EgmSensor, EgmSensor.Builder> {
    private EgmSensor() { }
    /// <summary>
    /// Shared empty message: getters fall back to its sub-messages' defaults, new and cleared
    /// builders start from it, and MergeFrom(EgmSensor) returns at once when given it.
    /// </summary>
    private static readonly EgmSensor defaultInstance = new EgmSensor().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order, because the parser looks names up with Array.BinarySearch
    /// using StringComparer.Ordinal.
    /// </summary>
    private static readonly string[] _egmSensorFieldNames = new string[] { "header", "planned", "speedRef" };
    /// <summary>
    /// Parallel to the name array. Each tag is field number shifted left by 3, OR'd with wire type
    /// 2 (length-delimited): 1 gives 10, 2 gives 18, 3 gives 26.
    /// </summary>
    private static readonly uint[] _egmSensorFieldTags = new uint[] { 10, 18, 26 };
    public static EgmSensor DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmSensor DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmSensor ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.SensorDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmSensor, EgmSensor.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.SensorFieldAccessors; }
    }
    
    public const int HeaderFieldNumber = 1;
    private bool hasHeader;
    private global::abb.egm.EgmHeader header_;
    public bool HasHeader {
      get { return hasHeader; }
    }
    public global::abb.egm.EgmHeader Header {
      // Never returns null: an unset header reads as the empty default, so use HasHeader to tell
      // "unset" from "empty".
      get { return header_ ?? global::abb.egm.EgmHeader.DefaultInstance; }
    }
    
    public const int PlannedFieldNumber = 2;
    private bool hasPlanned;
    private global::abb.egm.EgmPlanned planned_;
    public bool HasPlanned {
      get { return hasPlanned; }
    }
    public global::abb.egm.EgmPlanned Planned {
      get { return planned_ ?? global::abb.egm.EgmPlanned.DefaultInstance; }
    }
    
    public const int SpeedRefFieldNumber = 3;
    private bool hasSpeedRef;
    private global::abb.egm.EgmSpeedRef speedRef_;
    public bool HasSpeedRef {
      get { return hasSpeedRef; }
    }
    public global::abb.egm.EgmSpeedRef SpeedRef {
      get { return speedRef_ ?? global::abb.egm.EgmSpeedRef.DefaultInstance; }
    }
    
    /// <summary>
    /// Only a present Planned is checked. An unset Planned, and the header and speedRef fields,
    /// never make this false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasPlanned) {
          if (!Planned.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _egmSensorFieldNames;
      if (hasHeader) {
        output.WriteMessage(1, field_names[0], Header);
      }
      if (hasPlanned) {
        output.WriteMessage(2, field_names[1], Planned);
      }
      if (hasSpeedRef) {
        output.WriteMessage(3, field_names[2], SpeedRef);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as is.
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
    /// Adds tag, length prefix and body size for each set field, then the unknown fields, and
    /// stores the sum in the cache.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasHeader) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Header);
      }
      if (hasPlanned) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Planned);
      }
      if (hasSpeedRef) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, SpeedRef);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmSensor ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Returns the same object without freezing anything; whether a result may still be changed is
    /// tracked by the builder's resultIsReadOnly flag.
    /// </summary>
    private EgmSensor MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmSensor prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmSensor, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the empty default, marked read-only so that the first setter copies it
      /// rather than changing the shared instance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmSensor cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmSensor result;
      
      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom runs, because MergeFrom calls
      /// PrepareBuilder again; with the flag still set, that call would copy again without end.
      /// </summary>
      private EgmSensor PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmSensor original = result;
          result = new EgmSensor();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmSensor MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result and shares the default again, allocating nothing.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A result still being changed is merged
      /// into a new builder instead, so the two builders do not change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmSensor.Descriptor; }
      }
      
      public override EgmSensor DefaultInstanceForType {
        get { return global::abb.egm.EgmSensor.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only so later setters copy it instead of changing the message just
      /// returned. Initialization is not checked here.
      /// </summary>
      public override EgmSensor BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// EgmSensor instances take the field-by-field path below; any other message type is handed
      /// to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmSensor) {
          return MergeFrom((EgmSensor) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Each sub-message that is present in other is merged into the current one, not swapped in,
      /// and unknown fields from other are merged too.
      /// </summary>
      public override Builder MergeFrom(EgmSensor other) {
        if (other == global::abb.egm.EgmSensor.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasHeader) {
          MergeHeader(other.Header);
        }
        if (other.HasPlanned) {
          MergePlanned(other.Planned);
        }
        if (other.HasSpeedRef) {
          MergeSpeedRef(other.SpeedRef);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag returns false or an end-group tag appears. The unknown-field
      /// builder is created only when needed, seeded from the fields already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a field name comes from name-keyed input. The name is mapped to its binary
          // tag, and a name that is not found is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmSensorFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmSensorFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that no name resolved is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, so unknown fields
              // are saved before the early return.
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
            // A header that appears twice in one stream is merged: the second record's fields are
            // applied over the first. Assigning through the Header setter also sets hasHeader.
            case 10: {
              global::abb.egm.EgmHeader.Builder subBuilder = global::abb.egm.EgmHeader.CreateBuilder();
              if (result.hasHeader) {
                subBuilder.MergeFrom(Header);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Header = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::abb.egm.EgmPlanned.Builder subBuilder = global::abb.egm.EgmPlanned.CreateBuilder();
              if (result.hasPlanned) {
                subBuilder.MergeFrom(Planned);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Planned = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::abb.egm.EgmSpeedRef.Builder subBuilder = global::abb.egm.EgmSpeedRef.CreateBuilder();
              if (result.hasSpeedRef) {
                subBuilder.MergeFrom(SpeedRef);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpeedRef = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // Replaces the unknown field set only when some unknown field was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasHeader {
        get { return result.hasHeader; }
      }
      public global::abb.egm.EgmHeader Header {
        get { return result.Header; }
        set { SetHeader(value); }
      }
      /// <summary>
      /// Replaces any current header; a null value throws before anything changes.
      /// </summary>
      public Builder SetHeader(global::abb.egm.EgmHeader value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHeader = true;
        result.header_ = value;
        return this;
      }
      /// <summary>
      /// Merges field by field only when a non-default header is already set. Otherwise the given
      /// object is stored directly, and hasHeader becomes true even when the default is passed.
      /// </summary>
      public Builder MergeHeader(global::abb.egm.EgmHeader value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHeader &&
            result.header_ != global::abb.egm.EgmHeader.DefaultInstance) {
            result.header_ = global::abb.egm.EgmHeader.CreateBuilder(result.header_).MergeFrom(value).BuildPartial();
        } else {
          result.header_ = value;
        }
        result.hasHeader = true;
        return this;
      }
      
      public bool HasPlanned {
        get { return result.hasPlanned; }
      }
      public global::abb.egm.EgmPlanned Planned {
        get { return result.Planned; }
        set { SetPlanned(value); }
      }
      /// <summary>
      /// Replaces any current planned value; a null value throws.
      /// </summary>
      public Builder SetPlanned(global::abb.egm.EgmPlanned value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlanned = true;
        result.planned_ = value;
        return this;
      }
      /// <summary>
      /// Follows the same merge-or-store rule as MergeHeader.
      /// </summary>
      public Builder MergePlanned(global::abb.egm.EgmPlanned value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlanned &&
            result.planned_ != global::abb.egm.EgmPlanned.DefaultInstance) {
            result.planned_ = global::abb.egm.EgmPlanned.CreateBuilder(result.planned_).MergeFrom(value).BuildPartial();
        } else {
          result.planned_ = value;
        }
        result.hasPlanned = true;
        return this;
      }
      
      public bool HasSpeedRef {
        get { return result.hasSpeedRef; }
      }
      public global::abb.egm.EgmSpeedRef SpeedRef {
        get { return result.SpeedRef; }
        set { SetSpeedRef(value); }
      }
      /// <summary>
      /// Replaces any current speedRef value; a null value throws.
      /// </summary>
      public Builder SetSpeedRef(global::abb.egm.EgmSpeedRef value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpeedRef = true;
        result.speedRef_ = value;
        return this;
      }
      /// <summary>
      /// Follows the same merge-or-store rule as MergeHeader.
      /// </summary>
      public Builder MergeSpeedRef(global::abb.egm.EgmSpeedRef value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpeedRef &&
            result.speedRef_ != global::abb.egm.EgmSpeedRef.DefaultInstance) {
            result.speedRef_ = global::abb.egm.EgmSpeedRef.CreateBuilder(result.speedRef_).MergeFrom(value).BuildPartial();
        } else {
          result.speedRef_ = value;
        }
        result.hasSpeedRef = true;
        return this;
      }
    }
    /// <summary>
    /// Reading Egm.Descriptor runs that class's static initialization before this type is used; the
    /// comparison result is discarded.
    /// </summary>
    static EgmSensor() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
