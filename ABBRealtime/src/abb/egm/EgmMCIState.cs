/*
 * Defines a protocol buffer message with one optional enum field, state (field 1, wire tag 8), and
 * serializes, parses and merges it through the Google.ProtocolBuffers runtime. A built message
 * does not change afterwards. The nested Builder edits a private copy, which PrepareBuilder makes
 * on the first change, and BuildPartial hands that copy out; the next change makes a new copy.
 * Parsing stores enum values that MCIStateType defines and keeps unrecognized numbers and fields
 * in the unknown-field set, so WriteTo writes them back out. The serialized size is computed once
 * and cached.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmMCIState : pb::GeneratedMessage<EgmMCIState, EgmMCIState.Builder> {
    private EgmMCIState() { }
    /// <summary>
    /// Shared empty instance with state unset, so IsInitialized is false for it. Builders start
    /// from it, and MergeFrom treats it as having nothing to merge.
    /// </summary>
    private static readonly EgmMCIState defaultInstance = new EgmMCIState().MakeReadOnly();
    /// <summary>
    /// Parallel arrays that map a field name to its wire tag for input keyed by name. The name
    /// array must stay sorted for the binary search in MergeFrom. Tag 8 is field number 1 shifted
    /// left three bits, with wire type 0 (varint).
    /// </summary>
    private static readonly string[] _egmMCIStateFieldNames = new string[] { "state" };
    private static readonly uint[] _egmMCIStateFieldTags = new uint[] { 8 };
    public static EgmMCIState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmMCIState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmMCIState ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.MCIStateDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmMCIState, EgmMCIState.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.MCIStateFieldAccessors; }
    }
    
    public const int StateFieldNumber = 1;
    /// <summary>
    /// Needed because state_ alone cannot tell an explicit MCI_UNDEFINED from a field that is
    /// absent. Both have the value 0.
    /// </summary>
    private bool hasState;
    private global::abb.egm.EgmMCIState.Types.MCIStateType state_ = global::abb.egm.EgmMCIState.Types.MCIStateType.MCI_UNDEFINED;
    public bool HasState {
      get { return hasState; }
    }
    public global::abb.egm.EgmMCIState.Types.MCIStateType State {
      get { return state_; }
    }
    
    public override bool IsInitialized {
      get {
        // The field is required for initialization, so a message without state reports false.
        if (!hasState) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before the field is written.
      CalcSerializedSize();
      string[] field_names = _egmMCIStateFieldNames;
      if (hasState) {
        output.WriteEnum(1, field_names[0], (int) State, State);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet, since a real size is 0 or more.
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
        // ComputeEnumSize counts the tag and the varint value. For example, MCI_RUNNING (3) takes
        // one tag byte plus one value byte, 2 bytes in all.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) State);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmMCIState ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze, because the only field is a value type.
    /// </summary>
    private EgmMCIState MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmMCIState prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmMCIState, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance, so nothing is copied until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmMCIState cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmMCIState result;
      
      /// <summary>
      /// Copy-on-write: a shared or already built result is replaced by a new instance, and the old
      /// one is merged into it. resultIsReadOnly must be cleared before MergeFrom, because
      /// MergeFrom calls PrepareBuilder again and would otherwise recurse. When the old result is
      /// the default instance, MergeFrom returns at once and leaves a blank message.
      /// </summary>
      private EgmMCIState PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmMCIState original = result;
          result = new EgmMCIState();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmMCIState MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Both builders can share a read-only result. A writable one is copied, so edits through one
      /// builder do not show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmMCIState.Descriptor; }
      }
      
      public override EgmMCIState DefaultInstanceForType {
        get { return global::abb.egm.EgmMCIState.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only and returns it without checking IsInitialized. A later setter
      /// on this builder copies first, so the returned message stays as it is.
      /// </summary>
      public override EgmMCIState BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmMCIState) {
          return MergeFrom((EgmMCIState) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmMCIState other) {
        // Compares references with the shared empty instance; merging it would change nothing.
        if (other == global::abb.egm.EgmMCIState.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasState) {
          // Only a state that is set overwrites this builder's value. An unset state in other
          // leaves the value as it is.
          State = other.State;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until ReadTag returns false or an end-group tag closes an enclosing group. Unknown
      /// fields go into a builder that is created on first use and seeded from the current unknown
      /// fields; it is stored back at either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a name means the input is keyed by field name. The name is
          // mapped to its wire tag, or read as an unknown field if no name matches.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmMCIStateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmMCIStateFieldTags[field_ordinal];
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
              // An end-group tag means this message sits inside a group and ends here. The caller
              // carries on reading after it.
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
              // ReadEnum stores the value only when MCIStateType defines it. An undefined number,
              // such as 7, comes back in unknown and is kept as varint field 1, so it survives a
              // round trip while state stays unset.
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
      public global::abb.egm.EgmMCIState.Types.MCIStateType State {
        get { return result.State; }
        set { SetState(value); }
      }
      /// <summary>
      /// Calls PrepareBuilder first, so a shared or built message is never changed in place.
      /// </summary>
      public Builder SetState(global::abb.egm.EgmMCIState.Types.MCIStateType value) {
        PrepareBuilder();
        result.hasState = true;
        result.state_ = value;
        return this;
      }
    }
    static EgmMCIState() {
      // Reading Egm.Descriptor runs Egm's static initialization, which the Descriptor and accessor
      // properties above rely on.
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum MCIStateType {
        /// <summary>
        /// Zero is also the initial value of state_ when the field is unset.
        /// </summary>
        MCI_UNDEFINED = 0,
        MCI_ERROR = 1,
        MCI_STOPPED = 2,
        MCI_RUNNING = 3,
      }
      
    }
    
  }
  
}

#endregion Designer generated code
