/*
 * Defines a protocol buffer message with one optional enum field, state (field 1, wire tag 8), of
 * type MotorStateType, and serializes, parses and merges it through the Google.ProtocolBuffers
 * runtime. A built instance does not change afterwards. The nested Builder works on a private copy
 * that PrepareBuilder creates on the first edit, BuildPartial returns it, and a later edit copies
 * again. Parsing keeps only enum values that MotorStateType defines; other numbers and unknown
 * fields go to the unknown-field set, which WriteTo emits. The encoded size is cached after its
 * first computation.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmMotorState : pb::GeneratedMessage<EgmMotorState, EgmMotorState.Builder> {
    private EgmMotorState() { }
    /// <summary>
    /// Shared empty message with state unset. It is not initialized, builders begin from it, and
    /// MergeFrom skips it.
    /// </summary>
    private static readonly EgmMotorState defaultInstance = new EgmMotorState().MakeReadOnly();
    /// <summary>
    /// Field names mapped to wire tags for input keyed by name, kept sorted for Array.BinarySearch.
    /// Tag 8 is field 1 with wire type 0 (varint): (1 &lt;&lt; 3) | 0.
    /// </summary>
    private static readonly string[] _egmMotorStateFieldNames = new string[] { "state" };
    private static readonly uint[] _egmMotorStateFieldTags = new uint[] { 8 };
    public static EgmMotorState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmMotorState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmMotorState ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.MotorStateDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmMotorState, EgmMotorState.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.MotorStateFieldAccessors; }
    }
    
    public const int StateFieldNumber = 1;
    /// <summary>
    /// Separates an absent field from an explicit MOTORS_UNDEFINED, since both leave state_ at 0.
    /// </summary>
    private bool hasState;
    private global::abb.egm.EgmMotorState.Types.MotorStateType state_ = global::abb.egm.EgmMotorState.Types.MotorStateType.MOTORS_UNDEFINED;
    public bool HasState {
      get { return hasState; }
    }
    public global::abb.egm.EgmMotorState.Types.MotorStateType State {
      get { return state_; }
    }
    
    public override bool IsInitialized {
      get {
        // state is required, so a message without it reports false.
        if (!hasState) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before the field is written.
      CalcSerializedSize();
      string[] field_names = _egmMotorStateFieldNames;
      if (hasState) {
        output.WriteEnum(1, field_names[0], (int) State, State);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; real sizes are 0 or more.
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
      if (hasState) {
        // Counts one tag byte plus the varint value. For example, MOTORS_OFF (2) encodes in 2
        // bytes.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) State);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmMotorState ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze, because the only field is a value type.
    /// </summary>
    private EgmMotorState MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmMotorState prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmMotorState, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance until the first edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmMotorState cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmMotorState result;
      
      /// <summary>
      /// Copy-on-write: a shared or built result is replaced by a new instance, and the old one is
      /// merged back in. resultIsReadOnly is cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder and would otherwise loop forever. Merging the default instance is skipped,
      /// which leaves a blank message.
      /// </summary>
      private EgmMotorState PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmMotorState original = result;
          result = new EgmMotorState();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmMotorState MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Both builders may share a read-only result. A writable one is merged into a fresh builder
      /// so the two stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmMotorState.Descriptor; }
      }
      
      public override EgmMotorState DefaultInstanceForType {
        get { return global::abb.egm.EgmMotorState.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the result without checking IsInitialized and marks it read-only. Any later edit
      /// through this builder works on a copy.
      /// </summary>
      public override EgmMotorState BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmMotorState) {
          return MergeFrom((EgmMotorState) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmMotorState other) {
        // Compares references with the shared empty instance, which carries nothing to merge.
        if (other == global::abb.egm.EgmMotorState.DefaultInstance) return this;
        PrepareBuilder();
        // An unset state in other leaves the current value in place.
        if (other.HasState) {
          State = other.State;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops until ReadTag returns false or an end-group tag ends an enclosing group. Unknown
      /// fields gather in a builder created on first use from the existing unknown fields and are
      /// stored back at either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input is keyed by field name. The name is mapped to
          // tag 8, or read as an unknown field if it does not match.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmMotorStateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmMotorStateFieldTags[field_ordinal];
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
              // An end-group tag ends this message within a group, and reading continues in the
              // caller.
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
            case 8: {
              object unknown;
              // ReadEnum fills state_ only with a value that MotorStateType defines. Any other
              // number, such as 5, returns in unknown, is stored as varint field 1 so it is
              // written back out, and leaves hasState false.
              if(input.ReadEnum(ref result.state_, out unknown)) {
                result.hasState = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasState {
        get { return result.hasState; }
      }
      public global::abb.egm.EgmMotorState.Types.MotorStateType State {
        get { return result.State; }
        set { SetState(value); }
      }
      /// <summary>
      /// Calls PrepareBuilder before writing, so a message already built or shared is never
      /// altered.
      /// </summary>
      public Builder SetState(global::abb.egm.EgmMotorState.Types.MotorStateType value) {
        PrepareBuilder();
        result.hasState = true;
        result.state_ = value;
        return this;
      }
    }
    static EgmMotorState() {
      // Reading Egm.Descriptor runs Egm's static initialization, which Descriptor and the field
      // accessors need.
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum MotorStateType {
        /// <summary>
        /// Zero is also the initial value of state_ when the field is not set.
        /// </summary>
        MOTORS_UNDEFINED = 0,
        MOTORS_ON = 1,
        MOTORS_OFF = 2,
      }
      
    }
    
  }
  
}

#endregion Designer generated code
