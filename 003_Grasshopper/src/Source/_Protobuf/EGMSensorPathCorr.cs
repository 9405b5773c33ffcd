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
    private static readonly EgmSensorPathCorr defaultInstance;
    private static readonly string[] _egmSensorPathCorrFieldNames;
    private static readonly uint[] _egmSensorPathCorrFieldTags;

    private EgmSensorPathCorr() {
    }

    static EgmSensorPathCorr() {
      defaultInstance = new EgmSensorPathCorr().MakeReadOnly();
      _egmSensorPathCorrFieldNames = new string[] { global::StringTable.StringLookup.GetString(6984), global::StringTable.StringLookup.GetString(7208) };
      _egmSensorPathCorrFieldTags = new uint[] { 10u, 18u };
      _ = Egm.Descriptor;
    }

    public static EgmSensorPathCorr DefaultInstance => defaultInstance;

    public override EgmSensorPathCorr DefaultInstanceForType => defaultInstance;

    protected override EgmSensorPathCorr ThisMessage => this;

    public static pbd::MessageDescriptor Descriptor => Egm.internal__static_wfc_EgmSensorPathCorr__Descriptor;

    protected override pb::FieldAccess.FieldAccessorTable<EgmSensorPathCorr, Builder> InternalFieldAccessors => Egm.internal__static_wfc_EgmSensorPathCorr__FieldAccessorTable;

    public const int HeaderFieldNumber = 1;
    private bool hasHeader;
    private EgmHeader header_;

    public bool HasHeader => true;

    public EgmHeader Header => header_;

    public const int PathCorrFieldNumber = 2;
    private bool hasPathCorr;
    private EgmPathCorr pathCorr_;

    public bool HasPathCorr => true;

    public EgmPathCorr PathCorr => pathCorr_;

    private int memoizedSerializedSize;

    public override bool IsInitialized => true;

    public override void WriteTo(pb::ICodedOutputStream output) {
    }

    public override int SerializedSize {
      get;
    }

    private int ComputeSerializedSize() {
      return 0;
    }

    public static EgmSensorPathCorr ParseFrom(pb::ByteString data) {
      return null;
    }

    public static EgmSensorPathCorr ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return null;
    }

    public static EgmSensorPathCorr ParseFrom(byte[] data) {
      return null;
    }

    public static EgmSensorPathCorr ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return null;
    }

    public static EgmSensorPathCorr ParseFrom(global::System.IO.Stream input) {
      return null;
    }

    public static EgmSensorPathCorr ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return null;
    }

    public static EgmSensorPathCorr ParseDelimitedFrom(global::System.IO.Stream input) {
      return null;
    }

    public static EgmSensorPathCorr ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return null;
    }

    public static EgmSensorPathCorr ParseFrom(pb::ICodedInputStream input) {
      return null;
    }

    public static EgmSensorPathCorr ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return null;
    }

    private EgmSensorPathCorr MakeReadOnly() {
      return null;
    }

    public static Builder CreateBuilder() {
      return null;
    }

    public override Builder ToBuilder() {
      return default(Builder);
    }

    public override Builder CreateBuilderForType() {
      return null;
    }

    public static Builder CreateBuilder(EgmSensorPathCorr prototype) {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmSensorPathCorr, Builder> {
      private bool resultIsReadOnly;
      private EgmSensorPathCorr result;

      protected override Builder ThisBuilder => this;

      public Builder() {
      }

      internal Builder(EgmSensorPathCorr cloneFrom) {
      }

      private EgmSensorPathCorr PrepareBuilder() {
        return null;
      }

      public override bool IsInitialized => true;

      protected override EgmSensorPathCorr MessageBeingBuilt => PrepareBuilder();

      public override Builder Clear() {
        return null;
      }

      public override Builder Clone() {
        return null;
      }

      public override pbd::MessageDescriptor DescriptorForType => EgmSensorPathCorr.Descriptor;

      public override EgmSensorPathCorr DefaultInstanceForType => EgmSensorPathCorr.DefaultInstance;

      public override EgmSensorPathCorr BuildPartial() {
        return null;
      }

      public override Builder MergeFrom(pb::IMessage other) {
        return null;
      }

      public override Builder MergeFrom(EgmSensorPathCorr other) {
        return null;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return null;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return null;
      }

      public bool HasHeader => true;

      public EgmHeader Header {
        get => result.hasHeader ? result.header_ : null;
        set => SetHeader(value);
      }

      public Builder SetHeader(EgmHeader value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasHeader = true;
        result.header_ = value;
        return this;
      }

      public Builder SetHeader(EgmHeader.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.hasHeader = true;
        result.header_ = builderForValue.Build();
        return this;
      }

      public Builder MergeHeader(EgmHeader value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        if (result.hasHeader && result.header_ != EgmHeader.DefaultInstance) {
          result.header_ = EgmHeader.CreateBuilder(result.header_).MergeFrom(value).BuildPartial();
        } else {
          result.header_ = value;
        }
        result.hasHeader = true;
        return this;
      }

      public Builder ClearHeader() {
        result.header_ = null;
        result.hasHeader = false;
        return this;
      }

      public bool HasPathCorr => true;

      public EgmPathCorr PathCorr {
        get => result.hasPathCorr ? result.pathCorr_ : null;
        set => SetPathCorr(value);
      }

      public Builder SetPathCorr(EgmPathCorr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPathCorr = true;
        result.pathCorr_ = value;
        return this;
      }

      public Builder SetPathCorr(EgmPathCorr.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.hasPathCorr = true;
        result.pathCorr_ = builderForValue.Build();
        return this;
      }

      public Builder MergePathCorr(EgmPathCorr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        if (result.hasPathCorr && result.pathCorr_ != EgmPathCorr.DefaultInstance) {
          result.pathCorr_ = EgmPathCorr.CreateBuilder(result.pathCorr_).MergeFrom(value).BuildPartial();
        } else {
          result.pathCorr_ = value;
        }
        result.hasPathCorr = true;
        return this;
      }

      public Builder ClearPathCorr() {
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
