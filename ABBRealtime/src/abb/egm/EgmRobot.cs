/*
 * Aggregates nine optional fields, each with its own has-flag: a header, feedback, planned data,
 * motor state, MCI state, a convergence flag, test signals, RAPID execution state and measured
 * force. Eight hold nested messages whose getters fall back to the nested type's default instance,
 * so they never return null; the convergence flag is a plain bool. The copy-on-write Builder
 * offers Set, which replaces a nested value, and Merge, which combines it with one already
 * present; the stream parser uses the same combining rule. IsInitialized looks only at some nested
 * messages, and only when present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmRobot : pb::GeneratedMessage<EgmRobot, EgmRobot.Builder> {
    private EgmRobot() { }
    private static readonly EgmRobot defaultInstance = new EgmRobot().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order for the parser's binary search, so an index differs from the
    /// field number: header is index 1 but field 1, feedBack index 0 but field 2. Each tag at the
    /// same index is field number * 8 + wire type. Nested messages use type 2 (header: 1 * 8 + 2 =
    /// 10), and the bool uses type 0 (mciConvergenceMet: 6 * 8 + 0 = 48).
    /// </summary>
    private static readonly string[] _egmRobotFieldNames = new string[] { "feedBack", "header", "mciConvergenceMet", "mciState", "measuredForce", "motorState", "planned", "rapidExecState", "testSignals" };
    private static readonly uint[] _egmRobotFieldTags = new uint[] { 18, 10, 48, 42, 74, 34, 26, 66, 58 };
    public static EgmRobot DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmRobot DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmRobot ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.RobotDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmRobot, EgmRobot.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.RobotFieldAccessors; }
    }
    
    public const int HeaderFieldNumber = 1;
    private bool hasHeader;
    /// <summary>
    /// Null until set. The Header getter substitutes EgmHeader.DefaultInstance, so HasHeader is the
    /// only way to tell an absent header from an empty one; the other nested fields below follow
    /// the same pattern.
    /// </summary>
    private global::abb.egm.EgmHeader header_;
    public bool HasHeader {
      get { return hasHeader; }
    }
    public global::abb.egm.EgmHeader Header {
      get { return header_ ?? global::abb.egm.EgmHeader.DefaultInstance; }
    }
    
    public const int FeedBackFieldNumber = 2;
    private bool hasFeedBack;
    private global::abb.egm.EgmFeedBack feedBack_;
    public bool HasFeedBack {
      get { return hasFeedBack; }
    }
    public global::abb.egm.EgmFeedBack FeedBack {
      get { return feedBack_ ?? global::abb.egm.EgmFeedBack.DefaultInstance; }
    }
    
    public const int PlannedFieldNumber = 3;
    private bool hasPlanned;
    private global::abb.egm.EgmPlanned planned_;
    public bool HasPlanned {
      get { return hasPlanned; }
    }
    public global::abb.egm.EgmPlanned Planned {
      get { return planned_ ?? global::abb.egm.EgmPlanned.DefaultInstance; }
    }
    
    public const int MotorStateFieldNumber = 4;
    private bool hasMotorState;
    private global::abb.egm.EgmMotorState motorState_;
    public bool HasMotorState {
      get { return hasMotorState; }
    }
    public global::abb.egm.EgmMotorState MotorState {
      get { return motorState_ ?? global::abb.egm.EgmMotorState.DefaultInstance; }
    }
    
    public const int MciStateFieldNumber = 5;
    private bool hasMciState;
    private global::abb.egm.EgmMCIState mciState_;
    public bool HasMciState {
      get { return hasMciState; }
    }
    public global::abb.egm.EgmMCIState MciState {
      get { return mciState_ ?? global::abb.egm.EgmMCIState.DefaultInstance; }
    }
    
    public const int MciConvergenceMetFieldNumber = 6;
    private bool hasMciConvergenceMet;
    /// <summary>
    /// Plain bool. Without hasMciConvergenceMet, false could not be told apart from absent.
    /// </summary>
    private bool mciConvergenceMet_;
    public bool HasMciConvergenceMet {
      get { return hasMciConvergenceMet; }
    }
    public bool MciConvergenceMet {
      get { return mciConvergenceMet_; }
    }
    
    public const int TestSignalsFieldNumber = 7;
    private bool hasTestSignals;
    private global::abb.egm.EgmTestSignals testSignals_;
    public bool HasTestSignals {
      get { return hasTestSignals; }
    }
    public global::abb.egm.EgmTestSignals TestSignals {
      get { return testSignals_ ?? global::abb.egm.EgmTestSignals.DefaultInstance; }
    }
    
    public const int RapidExecStateFieldNumber = 8;
    private bool hasRapidExecState;
    private global::abb.egm.EgmRapidCtrlExecState rapidExecState_;
    public bool HasRapidExecState {
      get { return hasRapidExecState; }
    }
    public global::abb.egm.EgmRapidCtrlExecState RapidExecState {
      get { return rapidExecState_ ?? global::abb.egm.EgmRapidCtrlExecState.DefaultInstance; }
    }
    
    public const int MeasuredForceFieldNumber = 9;
    private bool hasMeasuredForce;
    private global::abb.egm.EgmMeasuredForce measuredForce_;
    public bool HasMeasuredForce {
      get { return hasMeasuredForce; }
    }
    public global::abb.egm.EgmMeasuredForce MeasuredForce {
      get { return measuredForce_ ?? global::abb.egm.EgmMeasuredForce.DefaultInstance; }
    }
    
    /// <summary>
    /// EgmRobot has no required fields of its own, so an empty message passes. Only FeedBack,
    /// Planned, MotorState, MciState and RapidExecState are asked for their own IsInitialized, and
    /// only when present; Header, TestSignals and MeasuredForce are not consulted. For example, a
    /// RapidExecState set without a state value makes this return false, since that nested message
    /// requires its state.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasFeedBack) {
          if (!FeedBack.IsInitialized) return false;
        }
        if (HasPlanned) {
          if (!Planned.IsInitialized) return false;
        }
        if (HasMotorState) {
          if (!MotorState.IsInitialized) return false;
        }
        if (HasMciState) {
          if (!MciState.IsInitialized) return false;
        }
        if (HasRapidExecState) {
          if (!RapidExecState.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in field-number order while taking each name from its sorted index (header at
    /// [1], feedBack at [0], and so on). Nested messages go out with a length prefix.
    /// CalcSerializedSize runs first so this message's size is cached, and through
    /// ComputeMessageSize the nested messages' sizes are computed as well.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _egmRobotFieldNames;
      if (hasHeader) {
        output.WriteMessage(1, field_names[1], Header);
      }
      if (hasFeedBack) {
        output.WriteMessage(2, field_names[0], FeedBack);
      }
      if (hasPlanned) {
        output.WriteMessage(3, field_names[6], Planned);
      }
      if (hasMotorState) {
        output.WriteMessage(4, field_names[5], MotorState);
      }
      if (hasMciState) {
        output.WriteMessage(5, field_names[3], MciState);
      }
      if (hasMciConvergenceMet) {
        output.WriteBool(6, field_names[2], MciConvergenceMet);
      }
      if (hasTestSignals) {
        output.WriteMessage(7, field_names[8], TestSignals);
      }
      if (hasRapidExecState) {
        output.WriteMessage(8, field_names[7], RapidExecState);
      }
      if (hasMeasuredForce) {
        output.WriteMessage(9, field_names[4], MeasuredForce);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed. A released message is not changed, so the cached
    /// value stays valid.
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
    /// Each nested field adds its tag, a length prefix and the nested message's own SerializedSize.
    /// The bool adds a one-byte tag and a one-byte value, so a message holding only
    /// MciConvergenceMet and no unknown fields is 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasHeader) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Header);
      }
      if (hasFeedBack) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FeedBack);
      }
      if (hasPlanned) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Planned);
      }
      if (hasMotorState) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, MotorState);
      }
      if (hasMciState) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, MciState);
      }
      if (hasMciConvergenceMet) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, MciConvergenceMet);
      }
      if (hasTestSignals) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, TestSignals);
      }
      if (hasRapidExecState) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, RapidExecState);
      }
      if (hasMeasuredForce) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, MeasuredForce);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Parses the bytes into a fresh builder and finishes with the library's BuildParsed step.
    /// </summary>
    public static EgmRobot ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; the builder's resultIsReadOnly flag is what keeps a handed-out
    /// message from being edited.
    /// </summary>
    private EgmRobot MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Seeds a new builder from the prototype through MergeFrom, so nested values are combined into
    /// an empty result and the prototype itself is never modified.
    /// </summary>
    public static Builder CreateBuilder(EgmRobot prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmRobot, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmRobot cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmRobot result;
      
      /// <summary>
      /// Copy-on-write: a shared result is replaced by a new EgmRobot filled from it. The flag must
      /// be cleared before MergeFrom, which itself calls PrepareBuilder and would otherwise
      /// recurse.
      /// </summary>
      private EgmRobot PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmRobot original = result;
          result = new EgmRobot();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmRobot MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets to the shared default instance; nothing is allocated until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared between builders. One still being edited is copied
      /// through MergeFrom so the clone is independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmRobot.Descriptor; }
      }
      
      public override EgmRobot DefaultInstanceForType {
        get { return global::abb.egm.EgmRobot.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized, so present nested fields may be incomplete. Marking result
      /// read-only means the next change on this builder works on a copy.
      /// </summary>
      public override EgmRobot BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmRobot) {
          return MergeFrom((EgmRobot) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Nested fields present in other go through the Merge methods and are combined with values
      /// already here by the nested type's builder, while the bool is simply overwritten. Fields
      /// absent in other stay untouched, and the default instance is skipped by reference.
      /// </summary>
      public override Builder MergeFrom(EgmRobot other) {
        if (other == global::abb.egm.EgmRobot.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasHeader) {
          MergeHeader(other.Header);
        }
        if (other.HasFeedBack) {
          MergeFeedBack(other.FeedBack);
        }
        if (other.HasPlanned) {
          MergePlanned(other.Planned);
        }
        if (other.HasMotorState) {
          MergeMotorState(other.MotorState);
        }
        if (other.HasMciState) {
          MergeMciState(other.MciState);
        }
        if (other.HasMciConvergenceMet) {
          MciConvergenceMet = other.MciConvergenceMet;
        }
        if (other.HasTestSignals) {
          MergeTestSignals(other.TestSignals);
        }
        if (other.HasRapidExecState) {
          MergeRapidExecState(other.RapidExecState);
        }
        if (other.HasMeasuredForce) {
          MergeMeasuredForce(other.MeasuredForce);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until ReadTag reports the end of input. A zero tag with a name is resolved through
      /// the sorted name table, a zero tag without one aborts, and unknown names and tags are
      /// collected in an unknown-field set created only when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmRobotFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmRobotFieldTags[field_ordinal];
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
              // An end-group tag ends reading at once, after the unknown fields gathered so far
              // are saved. Any other unrecognised tag is kept rather than dropped.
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
              // If a header is already present, the sub-builder starts from it, so a header
              // occurring twice in the input is merged with the earlier one instead of replacing
              // it. BuildPartial skips the initialization check, and the result is stored through
              // SetHeader. The other nested cases below follow this same pattern.
              global::abb.egm.EgmHeader.Builder subBuilder = global::abb.egm.EgmHeader.CreateBuilder();
              if (result.hasHeader) {
                subBuilder.MergeFrom(Header);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Header = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::abb.egm.EgmFeedBack.Builder subBuilder = global::abb.egm.EgmFeedBack.CreateBuilder();
              if (result.hasFeedBack) {
                subBuilder.MergeFrom(FeedBack);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FeedBack = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::abb.egm.EgmPlanned.Builder subBuilder = global::abb.egm.EgmPlanned.CreateBuilder();
              if (result.hasPlanned) {
                subBuilder.MergeFrom(Planned);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Planned = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::abb.egm.EgmMotorState.Builder subBuilder = global::abb.egm.EgmMotorState.CreateBuilder();
              if (result.hasMotorState) {
                subBuilder.MergeFrom(MotorState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MotorState = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::abb.egm.EgmMCIState.Builder subBuilder = global::abb.egm.EgmMCIState.CreateBuilder();
              if (result.hasMciState) {
                subBuilder.MergeFrom(MciState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MciState = subBuilder.BuildPartial();
              break;
            }
            case 48: {
              // ReadBool reports whether a value was read; a later occurrence of field 6
              // overwrites the earlier one.
              result.hasMciConvergenceMet = input.ReadBool(ref result.mciConvergenceMet_);
              break;
            }
            case 58: {
              global::abb.egm.EgmTestSignals.Builder subBuilder = global::abb.egm.EgmTestSignals.CreateBuilder();
              if (result.hasTestSignals) {
                subBuilder.MergeFrom(TestSignals);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TestSignals = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              // Merging into an existing state keeps it when the new chunk carries no state,
              // because EgmRapidCtrlExecState's MergeFrom copies State only when it is set.
              global::abb.egm.EgmRapidCtrlExecState.Builder subBuilder = global::abb.egm.EgmRapidCtrlExecState.CreateBuilder();
              if (result.hasRapidExecState) {
                subBuilder.MergeFrom(RapidExecState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RapidExecState = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::abb.egm.EgmMeasuredForce.Builder subBuilder = global::abb.egm.EgmMeasuredForce.CreateBuilder();
              if (result.hasMeasuredForce) {
                subBuilder.MergeFrom(MeasuredForce);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MeasuredForce = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // Replaces UnknownFields only if something unknown was read. The set was seeded from the
        // existing one, so earlier unknown fields are kept.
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
      /// Rejects null, then replaces any existing header with the given instance. MergeHeader is
      /// the way to combine instead.
      /// </summary>
      public Builder SetHeader(global::abb.egm.EgmHeader value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHeader = true;
        result.header_ = value;
        return this;
      }
      /// <summary>
      /// When a header other than the default instance is already present, a builder seeded with it
      /// merges value and the built result replaces the stored header. Otherwise value is stored as
      /// it is. The reference comparison avoids building a copy of the empty default.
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
      
      public bool HasFeedBack {
        get { return result.hasFeedBack; }
      }
      public global::abb.egm.EgmFeedBack FeedBack {
        get { return result.FeedBack; }
        set { SetFeedBack(value); }
      }
      /// <summary>
      /// Same Set and Merge pair as for the header: Set replaces and rejects null, Merge combines
      /// with a present non-default value.
      /// </summary>
      public Builder SetFeedBack(global::abb.egm.EgmFeedBack value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFeedBack = true;
        result.feedBack_ = value;
        return this;
      }
      public Builder MergeFeedBack(global::abb.egm.EgmFeedBack value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFeedBack &&
            result.feedBack_ != global::abb.egm.EgmFeedBack.DefaultInstance) {
            result.feedBack_ = global::abb.egm.EgmFeedBack.CreateBuilder(result.feedBack_).MergeFrom(value).BuildPartial();
        } else {
          result.feedBack_ = value;
        }
        result.hasFeedBack = true;
        return this;
      }
      
      public bool HasPlanned {
        get { return result.hasPlanned; }
      }
      public global::abb.egm.EgmPlanned Planned {
        get { return result.Planned; }
        set { SetPlanned(value); }
      }
      public Builder SetPlanned(global::abb.egm.EgmPlanned value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlanned = true;
        result.planned_ = value;
        return this;
      }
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
      
      public bool HasMotorState {
        get { return result.hasMotorState; }
      }
      public global::abb.egm.EgmMotorState MotorState {
        get { return result.MotorState; }
        set { SetMotorState(value); }
      }
      public Builder SetMotorState(global::abb.egm.EgmMotorState value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMotorState = true;
        result.motorState_ = value;
        return this;
      }
      public Builder MergeMotorState(global::abb.egm.EgmMotorState value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMotorState &&
            result.motorState_ != global::abb.egm.EgmMotorState.DefaultInstance) {
            result.motorState_ = global::abb.egm.EgmMotorState.CreateBuilder(result.motorState_).MergeFrom(value).BuildPartial();
        } else {
          result.motorState_ = value;
        }
        result.hasMotorState = true;
        return this;
      }
      
      public bool HasMciState {
        get { return result.hasMciState; }
      }
      public global::abb.egm.EgmMCIState MciState {
        get { return result.MciState; }
        set { SetMciState(value); }
      }
      public Builder SetMciState(global::abb.egm.EgmMCIState value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMciState = true;
        result.mciState_ = value;
        return this;
      }
      public Builder MergeMciState(global::abb.egm.EgmMCIState value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMciState &&
            result.mciState_ != global::abb.egm.EgmMCIState.DefaultInstance) {
            result.mciState_ = global::abb.egm.EgmMCIState.CreateBuilder(result.mciState_).MergeFrom(value).BuildPartial();
        } else {
          result.mciState_ = value;
        }
        result.hasMciState = true;
        return this;
      }
      
      public bool HasMciConvergenceMet {
        get { return result.hasMciConvergenceMet; }
      }
      public bool MciConvergenceMet {
        get { return result.MciConvergenceMet; }
        set { SetMciConvergenceMet(value); }
      }
      /// <summary>
      /// No null check and no Merge method: the bool is overwritten and flagged present, so false
      /// is serialized too.
      /// </summary>
      public Builder SetMciConvergenceMet(bool value) {
        PrepareBuilder();
        result.hasMciConvergenceMet = true;
        result.mciConvergenceMet_ = value;
        return this;
      }
      
      public bool HasTestSignals {
        get { return result.hasTestSignals; }
      }
      public global::abb.egm.EgmTestSignals TestSignals {
        get { return result.TestSignals; }
        set { SetTestSignals(value); }
      }
      public Builder SetTestSignals(global::abb.egm.EgmTestSignals value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestSignals = true;
        result.testSignals_ = value;
        return this;
      }
      public Builder MergeTestSignals(global::abb.egm.EgmTestSignals value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTestSignals &&
            result.testSignals_ != global::abb.egm.EgmTestSignals.DefaultInstance) {
            result.testSignals_ = global::abb.egm.EgmTestSignals.CreateBuilder(result.testSignals_).MergeFrom(value).BuildPartial();
        } else {
          result.testSignals_ = value;
        }
        result.hasTestSignals = true;
        return this;
      }
      
      public bool HasRapidExecState {
        get { return result.hasRapidExecState; }
      }
      public global::abb.egm.EgmRapidCtrlExecState RapidExecState {
        get { return result.RapidExecState; }
        set { SetRapidExecState(value); }
      }
      public Builder SetRapidExecState(global::abb.egm.EgmRapidCtrlExecState value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRapidExecState = true;
        result.rapidExecState_ = value;
        return this;
      }
      /// <summary>
      /// Combining goes through EgmRapidCtrlExecState's builder, which takes value's State only
      /// when it is set. Merging a message without a state therefore keeps the current one.
      /// </summary>
      public Builder MergeRapidExecState(global::abb.egm.EgmRapidCtrlExecState value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRapidExecState &&
            result.rapidExecState_ != global::abb.egm.EgmRapidCtrlExecState.DefaultInstance) {
            result.rapidExecState_ = global::abb.egm.EgmRapidCtrlExecState.CreateBuilder(result.rapidExecState_).MergeFrom(value).BuildPartial();
        } else {
          result.rapidExecState_ = value;
        }
        result.hasRapidExecState = true;
        return this;
      }
      
      public bool HasMeasuredForce {
        get { return result.hasMeasuredForce; }
      }
      public global::abb.egm.EgmMeasuredForce MeasuredForce {
        get { return result.MeasuredForce; }
        set { SetMeasuredForce(value); }
      }
      public Builder SetMeasuredForce(global::abb.egm.EgmMeasuredForce value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMeasuredForce = true;
        result.measuredForce_ = value;
        return this;
      }
      /// <summary>
      /// Like the other Merge methods, this always leaves hasMeasuredForce true, even when value is
      /// the empty default instance.
      /// </summary>
      public Builder MergeMeasuredForce(global::abb.egm.EgmMeasuredForce value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMeasuredForce &&
            result.measuredForce_ != global::abb.egm.EgmMeasuredForce.DefaultInstance) {
            result.measuredForce_ = global::abb.egm.EgmMeasuredForce.CreateBuilder(result.measuredForce_).MergeFrom(value).BuildPartial();
        } else {
          result.measuredForce_ = value;
        }
        result.hasMeasuredForce = true;
        return this;
      }
    }
    /// <summary>
    /// Reading Egm.Descriptor makes that type's static initialization run when EgmRobot is first
    /// used; the comparison result is not used.
    /// </summary>
    static EgmRobot() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
