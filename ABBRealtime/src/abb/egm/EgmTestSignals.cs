/*
 * Holds an immutable protocol buffer message with one repeated double field, signals, and the
 * Builder that creates, copies and parses it. The builder shares a read-only message until its
 * first change, when PrepareBuilder copies it into a new message with its own list. BuildPartial
 * freezes that list, so a returned message cannot change. Serialisation sizes each value with its
 * own tag, and parsing accepts both the per-element tag and the packed tag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EgmTestSignals : pb::GeneratedMessage<EgmTestSignals, EgmTestSignals.Builder> {
    private EgmTestSignals() { }
    private static readonly EgmTestSignals defaultInstance = new EgmTestSignals().MakeReadOnly();
    /// <summary>
    /// A single name, so the parser's binary search maps "signals" to index 0 and so to tag 9.
    /// </summary>
    private static readonly string[] _egmTestSignalsFieldNames = new string[] { "signals" };
    /// <summary>
    /// Tag 9 is field 1 with wire type 1, a fixed eight-byte value: 1 &lt;&lt; 3 | 1 = 9.
    /// </summary>
    private static readonly uint[] _egmTestSignalsFieldTags = new uint[] { 9 };
    public static EgmTestSignals DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EgmTestSignals DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EgmTestSignals ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::abb.egm.Egm.TestSignalsDescriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<EgmTestSignals, EgmTestSignals.Builder> InternalFieldAccessors {
      get { return global::abb.egm.Egm.TestSignalsFieldAccessors; }
    }
    
    public const int SignalsFieldNumber = 1;
    /// <summary>
    /// Each instance owns its list; MakeReadOnly freezes it, after which the builder must copy
    /// before adding.
    /// </summary>
    private pbc::PopsicleList<double> signals_ = new pbc::PopsicleList<double>();
    public scg::IList<double> SignalsList {
      get { return signals_; }
    }
    public int SignalsCount {
      get { return signals_.Count; }
    }
    public double GetSignals(int index) {
      // An index outside 0 to SignalsCount - 1 throws from the list.
      return signals_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _egmTestSignalsFieldNames;
      // An empty list writes nothing, not even a tag.
      if (signals_.Count > 0) {
        output.WriteDoubleArray(1, field_names[0], signals_);
      }
      UnknownFields.WriteTo(output);
    }
    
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
      {
        int dataSize = 0;
        // Counts one tag byte and eight value bytes per element, e.g. 3 signals give 3 * 8 + 3 * 1
        // = 27 bytes before unknown fields; an empty list adds 0.
        dataSize = 8 * signals_.Count;
        size += dataSize;
        size += 1 * signals_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static EgmTestSignals ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    private EgmTestSignals MakeReadOnly() {
      // Freezing the list is what makes the built message immutable, so the builder's next change
      // has to copy through PrepareBuilder.
      signals_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EgmTestSignals prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<EgmTestSignals, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EgmTestSignals cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private EgmTestSignals result;
      
      /// <summary>
      /// Copy-on-write before any change: a shared result, such as the default instance with its
      /// frozen list, is replaced by a new message with a fresh list and the old values merged in.
      /// </summary>
      private EgmTestSignals PrepareBuilder() {
        if (resultIsReadOnly) {
          EgmTestSignals original = result;
          result = new EgmTestSignals();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EgmTestSignals MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets to the shared default instead of emptying the list, so messages built earlier keep
      /// their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::abb.egm.EgmTestSignals.Descriptor; }
      }
      
      public override EgmTestSignals DefaultInstanceForType {
        get { return global::abb.egm.EgmTestSignals.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the result; a later change on this builder copies first.
      /// </summary>
      public override EgmTestSignals BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EgmTestSignals) {
          return MergeFrom((EgmTestSignals) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(EgmTestSignals other) {
        if (other == global::abb.egm.EgmTestSignals.DefaultInstance) return this;
        PrepareBuilder();
        // Appends the other message's values after the existing ones; values are concatenated,
        // never deduplicated or replaced.
        if (other.signals_.Count != 0) {
          result.signals_.Add(other.signals_);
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
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_egmTestSignalsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _egmTestSignalsFieldTags[field_ordinal];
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
            // Tag 10 is field 1 with wire type 2, the packed form, and tag 9 the per-element form;
            // both go to ReadDoubleArray, which gets the tag to tell which form to read, and
            // values append to any already read.
            case 10:
            case 9: {
              input.ReadDoubleArray(tag, field_name, result.signals_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public pbc::IPopsicleList<double> SignalsList {
        // Returns the builder's own writable list after copy-on-write, so edits through it change
        // the message being built.
        get { return PrepareBuilder().signals_; }
      }
      public int SignalsCount {
        // Read accessors use result directly and never trigger a copy.
        get { return result.SignalsCount; }
      }
      public double GetSignals(int index) {
        return result.GetSignals(index);
      }
      public Builder AddSignals(double value) {
        PrepareBuilder();
        result.signals_.Add(value);
        return this;
      }
      public Builder AddRangeSignals(scg::IEnumerable<double> values) {
        PrepareBuilder();
        // Appends every value of the sequence in order after the existing ones.
        result.signals_.Add(values);
        return this;
      }
    }
    /// <summary>
    /// Reading Egm.Descriptor forces the Egm type's static initialisation to run first; the
    /// comparison result is discarded.
    /// </summary>
    static EgmTestSignals() {
      object.ReferenceEquals(global::abb.egm.Egm.Descriptor, null);
    }
    
  }
  
}

#endregion Designer generated code
