/*
 * Defines a protocol buffer message with two optional embedded messages, a header at field 1 and a
 * path correction at field 2, together with its Builder. A built message does not change. The
 * Builder works on a private instance and copies it before the first change whenever that instance
 * is shared, such as the default instance or a message it has just returned. Every static
 * ParseFrom creates a Builder, merges the input into it and returns the result of BuildParsed.
 * Serialization writes the set fields in field-number order, then any unknown fields, and caches
 * its byte count.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmSensorPathCorr : pb::GeneratedMessage<EgmSensorPathCorr, EgmSensorPathCorr.Builder> {
    /// <summary>
    /// Shared empty message. Builders start from it, and MergeFrom treats it as having nothing to
    /// merge.
    /// </summary>
    private static readonly EgmSensorPathCorr defaultInstance;
    /// <summary>
    /// Names and tags are parallel arrays: entry i of one pairs with entry i of the other. The
    /// names must stay in ordinal sort order because the parser binary-searches them.
    /// </summary>
    private static readonly string[] _egmSensorPathCorrFieldNames;
    private static readonly uint[] _egmSensorPathCorrFieldTags;

    private EgmSensorPathCorr() {
    }

    static EgmSensorPathCorr() {
      defaultInstance = new EgmSensorPathCorr().MakeReadOnly();
      _egmSensorPathCorrFieldNames = new string[] { global::StringTable.StringLookup.GetString(6984), global::StringTable.StringLookup.GetString(7208) };
      // A tag is the field number shifted left three bits plus the wire type. Both fields are
      // length-delimited (type 2), so field 1 gives 8 + 2 = 10 and field 2 gives 16 + 2 = 18.
      _egmSensorPathCorrFieldTags = new uint[] { 10u, 18u };
      // Reading the descriptor forces Egm's static setup to run, so its descriptors and field
      // accessors exist before they are used here.
      _ = Egm.Descriptor;
    }

    public static EgmSensorPathCorr DefaultInstance => defaultInstance;

    public override EgmSensorPathCorr DefaultInstanceForType => defaultInstance;

    protected override EgmSensorPathCorr ThisMessage => this;

    public static pbd::MessageDescriptor Descriptor => Egm.SensorPathCorrDescriptor;

    protected override pb::FieldAccess.FieldAccessorTable<EgmSensorPathCorr, Builder> InternalFieldAccessors => Egm.SensorPathCorrFieldAccessors;

    public const int HeaderFieldNumber = 1;
    /// <summary>
    /// The has-flag, not a null check, decides whether field 1 counts as set and gets written.
    /// </summary>
    private bool hasHeader;
    private EgmHeader header_;

    public bool HasHeader => hasHeader;

    /// <summary>
    /// Never null: an unset header reads as the empty default instance, so use HasHeader to tell
    /// unset from empty.
    /// </summary>
    public EgmHeader Header => header_ ?? EgmHeader.DefaultInstance;

    public const int PathCorrFieldNumber = 2;
    private bool hasPathCorr;
    private EgmPathCorr pathCorr_;

    public bool HasPathCorr => hasPathCorr;

    /// <summary>
    /// Same rule as Header: an unset path correction reads as the default instance.
    /// </summary>
    public EgmPathCorr PathCorr => pathCorr_ ?? EgmPathCorr.DefaultInstance;

    /// <summary>
    /// -1 means not yet computed; caching works because a built message does not change.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// With no required fields, every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized => true;

    public override void WriteTo(pb::ICodedOutputStream output) {
      string[] field_names = _egmSensorPathCorrFieldNames;
      if (hasHeader) {
        output.WriteMessage(HeaderFieldNumber, field_names[0], Header);
      }
      if (hasPathCorr) {
        output.WriteMessage(PathCorrFieldNumber, field_names[1], PathCorr);
      }
      // Unknown fields kept from parsing go after the known ones so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    public override int SerializedSize {
      get {
        if (memoizedSerializedSize == -1) memoizedSerializedSize = ComputeSerializedSize();
        return memoizedSerializedSize;
      }
    }

    private int ComputeSerializedSize() {
      int size = 0;
      if (hasHeader) {
        size += pb::CodedOutputStream.ComputeMessageSize(HeaderFieldNumber, Header);
      }
      if (hasPathCorr) {
        size += pb::CodedOutputStream.ComputeMessageSize(PathCorrFieldNumber, PathCorr);
      }
      return size + UnknownFields.SerializedSize;
    }

    /// <summary>
    /// The ParseFrom overloads differ only in input type and in whether an extension registry is
    /// passed.
    /// </summary>
    public static EgmSensorPathCorr ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }

    public static EgmSensorPathCorr ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static EgmSensorPathCorr ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }

    public static EgmSensorPathCorr ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static EgmSensorPathCorr ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }

    public static EgmSensorPathCorr ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// The delimited form first reads a varint length, then only that many bytes, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static EgmSensorPathCorr ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static EgmSensorPathCorr ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    public static EgmSensorPathCorr ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }

    public static EgmSensorPathCorr ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing is frozen here; immutability comes from the Builder never changing a result it has
    /// marked read-only.
    /// </summary>
    private EgmSensorPathCorr MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() {
      return new Builder();
    }

    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }

    public override Builder CreateBuilderForType() {
      return new Builder();
    }

    public static Builder CreateBuilder(EgmSensorPathCorr prototype) {
      return new Builder().MergeFrom(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmSensorPathCorr, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype, or a message already
      /// returned), so any change must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private EgmSensorPathCorr result;

      protected override Builder ThisBuilder => this;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(EgmSensorPathCorr cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Copy-on-write: a fresh instance replaces the shared one and the old fields are merged in,
      /// so the shared instance is never changed. The flag is cleared before MergeFrom, so its own
      /// PrepareBuilder call returns at once instead of copying again.
      /// </summary>
      private EgmSensorPathCorr PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmSensorPathCorr original = result;
          result = new EgmSensorPathCorr();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized => true;

      protected override EgmSensorPathCorr MessageBeingBuilt => PrepareBuilder();

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared with the clone; a mutable one is copied so the two
        // builders stay independent.
        return resultIsReadOnly ? new Builder(result) : new Builder().MergeFrom(result);
      }

      public override pbd::MessageDescriptor DescriptorForType => EgmSensorPathCorr.Descriptor;

      public override EgmSensorPathCorr DefaultInstanceForType => EgmSensorPathCorr.DefaultInstance;

      /// <summary>
      /// The result is marked read-only before it is returned, so a later change on this builder
      /// copies first and the returned message stays as it was.
      /// </summary>
      public override EgmSensorPathCorr BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmSensorPathCorr) {
          return MergeFrom((EgmSensorPathCorr) other);
        }
        // A message of another type goes through the base class's descriptor-based merge.
        base.MergeFrom(other);
        return this;
      }

      public override Builder MergeFrom(EgmSensorPathCorr other) {
        // Reference check: merging the default instance changes nothing, so no copy is made.
        if (other == DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasHeader) {
          MergeHeader(other.Header);
        }
        if (other.HasPathCorr) {
          MergePathCorr(other.PathCorr);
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
          // A zero tag with a name comes from name-keyed input. The name is mapped to its numeric
          // tag, and an unknown name is kept as an unknown field.
          if (tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmSensorPathCorrFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0) {
              tag = _egmSensorPathCorrFieldTags[field_ordinal];
            } else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0:
              // Zero without a name is not a legal wire tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 10: {
              // If the field was already read, the new occurrence is merged into the existing
              // header instead of replacing it, as protobuf does for a repeated embedded message.
              EgmHeader.Builder subBuilder = result.hasHeader ? EgmHeader.CreateBuilder(result.Header) : EgmHeader.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              SetHeader(subBuilder.BuildPartial());
              break;
            }
            case 18: {
              EgmPathCorr.Builder subBuilder = result.hasPathCorr ? EgmPathCorr.CreateBuilder(result.PathCorr) : EgmPathCorr.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              SetPathCorr(subBuilder.BuildPartial());
              break;
            }
            default: {
              // An end-group tag ends this message when it is read as a group; the unknown fields
              // gathered so far are saved before returning.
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
          }
        }
        // Unknown fields are gathered in one builder and stored once, at the end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasHeader => result.hasHeader;

      public EgmHeader Header {
        // Unlike the message getter, an unset header reads as null here.
        get => result.hasHeader ? result.header_ : null;
        set => SetHeader(value);
      }

      public Builder SetHeader(EgmHeader value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHeader = true;
        result.header_ = value;
        return this;
      }

      public Builder SetHeader(EgmHeader.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHeader = true;
        // The nested builder is built now, and its result is what gets stored.
        result.header_ = builderForValue.Build();
        return this;
      }

      public Builder MergeHeader(EgmHeader value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A field-wise merge happens only when a non-default header is already set; otherwise the
        // value replaces it. For example, merging a header that sets one field into a stored
        // header that sets another keeps both fields.
        if (result.hasHeader && result.header_ != EgmHeader.DefaultInstance) {
          result.header_ = EgmHeader.CreateBuilder(result.header_).MergeFrom(value).BuildPartial();
        } else {
          result.header_ = value;
        }
        result.hasHeader = true;
        return this;
      }

      public Builder ClearHeader() {
        PrepareBuilder();
        // With both cleared, HasHeader is false and the message getter falls back to the default
        // instance.
        result.header_ = null;
        result.hasHeader = false;
        return this;
      }

      public bool HasPathCorr => result.hasPathCorr;

      public EgmPathCorr PathCorr {
        get => result.hasPathCorr ? result.pathCorr_ : null;
        set => SetPathCorr(value);
      }

      public Builder SetPathCorr(EgmPathCorr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPathCorr = true;
        result.pathCorr_ = value;
        return this;
      }

      public Builder SetPathCorr(EgmPathCorr.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPathCorr = true;
        result.pathCorr_ = builderForValue.Build();
        return this;
      }

      public Builder MergePathCorr(EgmPathCorr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same merge rule as MergeHeader.
        if (result.hasPathCorr && result.pathCorr_ != EgmPathCorr.DefaultInstance) {
          result.pathCorr_ = EgmPathCorr.CreateBuilder(result.pathCorr_).MergeFrom(value).BuildPartial();
        } else {
          result.pathCorr_ = value;
        }
        result.hasPathCorr = true;
        return this;
      }

      public Builder ClearPathCorr() {
        PrepareBuilder();
        // Clearing works like ClearHeader: HasPathCorr becomes false and the message getter
        // returns the default instance.
        result.pathCorr_ = null;
        result.hasPathCorr = false;
        return this;
      }
    }
  }

  #endregion

  #region Extensions
  #endregion
}

#endregion Designer generated code
