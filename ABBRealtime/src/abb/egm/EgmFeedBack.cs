/*
 * Holds a protocol-buffer message with four optional sub-message fields (joints, a Cartesian pose,
 * external joints and a clock value) plus any unknown fields, and a nested Builder that fills it
 * in. The Builder keeps one result instance and copies it lazily: PrepareBuilder swaps a shared
 * result for a fresh copy before the first write, and BuildPartial marks it shared again. Parsing
 * goes from the static ParseFrom methods into MergeFrom(ICodedInputStream), which maps binary tags
 * or textual field names onto the four fields and keeps everything else as unknown fields. WriteTo
 * and SerializedSize emit and measure the present fields in field-number order.
 */
using System;
using System.Diagnostics;
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace abb.egm
{
	/// <summary>
	/// Values are set only through the nested Builder, which writes the private fields directly;
	/// each field has a has-flag so an unset field can be told apart from one set to an empty
	/// message.
	/// </summary>
	[DebuggerNonUserCode]
	public sealed class EgmFeedBack : GeneratedMessage<EgmFeedBack, EgmFeedBack.Builder>
	{
		/// <summary>
		/// Each setter and merge calls PrepareBuilder first, so a result shared with a built
		/// message, a prototype or the default instance is copied before it is changed.
		/// </summary>
		[DebuggerNonUserCode]
		public sealed class Builder : GeneratedBuilder<EgmFeedBack, Builder>
		{
			/// <summary>
			/// True while result is shared (the default instance, a prototype passed in, or a
			/// message already returned by BuildPartial); PrepareBuilder clears it by copying.
			/// </summary>
			private bool resultIsReadOnly;

			private EgmFeedBack result;

			protected override Builder ThisBuilder
			{
				get
				{
					return this;
				}
			}

			public Builder()
			{
				// Points at the shared default instance without copying; memory for a new message
				// is taken only on the first write.
				result = DefaultInstance;
				resultIsReadOnly = true;
			}

			internal Builder(EgmFeedBack cloneFrom)
			{
				// Shares the prototype rather than copying it, so a builder that is never written
				// hands back that very instance from BuildPartial.
				result = cloneFrom;
				resultIsReadOnly = true;
			}

			/// <summary>
			/// Copy-on-write step: a shared result is replaced with a new empty message and the old
			/// one is merged in. resultIsReadOnly is cleared before MergeFrom because MergeFrom
			/// calls PrepareBuilder again and would otherwise recurse without end.
			/// </summary>
			private EgmFeedBack PrepareBuilder()
			{
				if (resultIsReadOnly)
				{
					EgmFeedBack original = result;
					result = new EgmFeedBack();
					resultIsReadOnly = false;
					MergeFrom(original);
				}
				return result;
			}

			public override bool IsInitialized
			{
				get
				{
					// No field is required, so every state counts as initialized.
					return true;
				}
			}

			protected override EgmFeedBack MessageBeingBuilt
			{
				get
				{
					// Going through PrepareBuilder gives base-class code that reaches the message
					// this way a private, writable copy.
					return PrepareBuilder();
				}
			}

			public override Builder Clear()
			{
				// Drops the current result without copying; the default instance is shared again
				// until the next write.
				result = EgmFeedBack.DefaultInstance;
				resultIsReadOnly = true;
				return this;
			}

			public override Builder Clone()
			{
				// A shared result can be shared by the clone as well; a private one is copied by
				// merging into a fresh builder, so the two builders never write to the same
				// object.
				if (resultIsReadOnly)
				{
					return new Builder(result);
				}
				return new Builder().MergeFrom(result);
			}

			public override MessageDescriptor DescriptorForType
			{
				get
				{
					return EgmFeedBack.Descriptor;
				}
			}

			public override EgmFeedBack DefaultInstanceForType
			{
				get
				{
					return EgmFeedBack.DefaultInstance;
				}
			}

			/// <summary>
			/// Returns result and marks it shared, so a later setter on this builder copies first
			/// and the returned message stays as it was.
			/// </summary>
			public override EgmFeedBack BuildPartial()
			{
				if (resultIsReadOnly)
				{
					return result;
				}
				resultIsReadOnly = true;
				return result.MakeReadOnly();
			}

			public override Builder MergeFrom(IMessage other)
			{
				// Typed messages take the field-by-field merge; any other message type goes to the
				// generic base merge.
				if (other is EgmFeedBack egmFeedBack)
				{
					return MergeFrom(egmFeedBack);
				}
				base.MergeFrom(other);
				return this;
			}

			/// <summary>
			/// Only fields present in other are touched, and each sub-message is merged into the
			/// existing one rather than replacing it. Merging the default instance returns at once
			/// and skips the copy in PrepareBuilder.
			/// </summary>
			public override Builder MergeFrom(EgmFeedBack other)
			{
				if (other == EgmFeedBack.DefaultInstance)
				{
					return this;
				}
				PrepareBuilder();
				if (other.HasJoints)
				{
					MergeJoints(other.Joints);
				}
				if (other.HasCartesian)
				{
					MergeCartesian(other.Cartesian);
				}
				if (other.HasExternalJoints)
				{
					MergeExternalJoints(other.ExternalJoints);
				}
				if (other.HasTime)
				{
					MergeTime(other.Time);
				}
				// Unknown fields of other are kept, so data this type cannot read survives a
				// merge.
				MergeUnknownFields(other.UnknownFields);
				return this;
			}

			public override Builder MergeFrom(ICodedInputStream input)
			{
				return MergeFrom(input, ExtensionRegistry.Empty);
			}

			/// <summary>
			/// Reads tags until the input ends or an end-group tag appears. A tag is the field
			/// number times 8 plus the wire type, here 2 for length-delimited: field 1 gives 10,
			/// field 2 gives 18, field 3 gives 26 and field 4 gives 34.
			/// </summary>
			public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
			{
				PrepareBuilder();
				// Created only when an unknown field is met, and seeded with the existing unknown
				// fields so they are not lost.
				UnknownFieldSet.Builder unknownFieldSet = null;
				uint tag;
				string fieldName;
				while (input.ReadTag(out tag, out fieldName))
				{
					// A zero tag with a name comes from a reader that identifies fields by name; a
					// known name is turned into its binary tag and handled below, an unknown one
					// is kept as an unknown field.
					if (tag == 0 && fieldName != null)
					{
						// BinarySearch with an ordinal comparer needs egmFeedBackFieldNames in
						// ordinal order; the index found picks the tag at the same index in
						// egmFeedBackFieldTags.
						int fieldOrdinal = Array.BinarySearch(egmFeedBackFieldNames, fieldName, StringComparer.Ordinal);
						if (fieldOrdinal >= 0)
						{
							tag = egmFeedBackFieldTags[fieldOrdinal];
						}
						else
						{
							if (unknownFieldSet == null)
							{
								unknownFieldSet = UnknownFieldSet.CreateBuilder(UnknownFields);
							}
							ParseUnknownField(input, unknownFieldSet, extensionRegistry, tag, fieldName);
							continue;
						}
					}
					// A zero tag left here has no name to resolve and is not valid in the wire
					// format.
					if (tag == 0)
					{
						throw InvalidProtocolBufferException.InvalidTag();
					}
					if (tag == 10)
					{
						// If joints is already set, the incoming data is merged onto it, so field
						// 1 appearing twice in one input combines both parts rather than keeping
						// only the last.
						EgmJoints.Builder subBuilder = null;
						if (result.hasJoints)
						{
							subBuilder = EgmJoints.CreateBuilder(result.Joints);
						}
						else
						{
							subBuilder = EgmJoints.CreateBuilder();
						}
						input.ReadMessage(subBuilder, extensionRegistry);
						SetJoints(subBuilder.BuildPartial());
						continue;
					}
					if (tag == 18)
					{
						// Same merge-onto-existing rule for the Cartesian pose under tag 18.
						EgmPose.Builder subBuilder = null;
						if (result.hasCartesian)
						{
							subBuilder = EgmPose.CreateBuilder(result.Cartesian);
						}
						else
						{
							subBuilder = EgmPose.CreateBuilder();
						}
						input.ReadMessage(subBuilder, extensionRegistry);
						SetCartesian(subBuilder.BuildPartial());
						continue;
					}
					if (tag == 26)
					{
						// Same rule for the external joints under tag 26.
						EgmJoints.Builder subBuilder = null;
						if (result.hasExternalJoints)
						{
							subBuilder = EgmJoints.CreateBuilder(result.ExternalJoints);
						}
						else
						{
							subBuilder = EgmJoints.CreateBuilder();
						}
						input.ReadMessage(subBuilder, extensionRegistry);
						SetExternalJoints(subBuilder.BuildPartial());
						continue;
					}
					if (tag == 34)
					{
						// Same rule for the clock value under tag 34.
						EgmClock.Builder subBuilder = null;
						if (result.hasTime)
						{
							subBuilder = EgmClock.CreateBuilder(result.Time);
						}
						else
						{
							subBuilder = EgmClock.CreateBuilder();
						}
						input.ReadMessage(subBuilder, extensionRegistry);
						SetTime(subBuilder.BuildPartial());
						continue;
					}
					// An end-group tag ends this message when it is read as part of an enclosing
					// group; unknown fields collected so far are stored before returning.
					if (WireFormat.IsEndGroupTag(tag))
					{
						if (unknownFieldSet != null)
						{
							UnknownFields = unknownFieldSet.Build();
						}
						return this;
					}
					// Any other tag, for example 42 for a length-delimited field 5, is read and
					// kept as an unknown field.
					if (unknownFieldSet == null)
					{
						unknownFieldSet = UnknownFieldSet.CreateBuilder(UnknownFields);
					}
					ParseUnknownField(input, unknownFieldSet, extensionRegistry, tag, fieldName);
				}
				// At end of input the collected set, which already includes the old unknown
				// fields, replaces them.
				if (unknownFieldSet != null)
				{
					UnknownFields = unknownFieldSet.Build();
				}
				return this;
			}

			public bool HasJoints
			{
				get
				{
					return result.hasJoints;
				}
			}

			/// <summary>
			/// Reading goes through result, which yields EgmJoints.DefaultInstance when unset;
			/// assigning null throws in SetJoints.
			/// </summary>
			public EgmJoints Joints
			{
				get
				{
					return result.Joints;
				}
				set
				{
					SetJoints(value);
				}
			}

			/// <summary>
			/// Replaces any existing joints. Null throws before PrepareBuilder, so a failed call
			/// leaves the builder unchanged.
			/// </summary>
			public Builder SetJoints(EgmJoints value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				result.hasJoints = true;
				result.joints = value;
				return this;
			}

			/// <summary>
			/// Stores what builderForValue.Build() returns at the moment of this call.
			/// </summary>
			public Builder SetJoints(EgmJoints.Builder builderForValue)
			{
				ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
				PrepareBuilder();
				result.hasJoints = true;
				result.joints = builderForValue.Build();
				return this;
			}

			/// <summary>
			/// Merges onto existing joints only when they are set and not the default instance;
			/// otherwise value is stored as given. Either way HasJoints becomes true, even for an
			/// empty value.
			/// </summary>
			public Builder MergeJoints(EgmJoints value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				if (result.hasJoints && result.joints != EgmJoints.DefaultInstance)
				{
					result.joints = EgmJoints.CreateBuilder(result.joints).MergeFrom(value).BuildPartial();
				}
				else
				{
					result.joints = value;
				}
				result.hasJoints = true;
				return this;
			}

			/// <summary>
			/// Marks the field unset; the getter then returns EgmJoints.DefaultInstance.
			/// </summary>
			public Builder ClearJoints()
			{
				PrepareBuilder();
				result.hasJoints = false;
				result.joints = null;
				return this;
			}

			public bool HasCartesian
			{
				get
				{
					return result.hasCartesian;
				}
			}

			public EgmPose Cartesian
			{
				get
				{
					return result.Cartesian;
				}
				set
				{
					SetCartesian(value);
				}
			}

			/// <summary>
			/// Replaces any existing pose; null throws before the builder is changed.
			/// </summary>
			public Builder SetCartesian(EgmPose value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				result.hasCartesian = true;
				result.cartesian = value;
				return this;
			}

			public Builder SetCartesian(EgmPose.Builder builderForValue)
			{
				ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
				PrepareBuilder();
				result.hasCartesian = true;
				result.cartesian = builderForValue.Build();
				return this;
			}

			/// <summary>
			/// Same merge rule as MergeJoints, applied to the Cartesian pose.
			/// </summary>
			public Builder MergeCartesian(EgmPose value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				if (result.hasCartesian && result.cartesian != EgmPose.DefaultInstance)
				{
					result.cartesian = EgmPose.CreateBuilder(result.cartesian).MergeFrom(value).BuildPartial();
				}
				else
				{
					result.cartesian = value;
				}
				result.hasCartesian = true;
				return this;
			}

			public Builder ClearCartesian()
			{
				PrepareBuilder();
				result.hasCartesian = false;
				result.cartesian = null;
				return this;
			}

			public bool HasExternalJoints
			{
				get
				{
					return result.hasExternalJoints;
				}
			}

			public EgmJoints ExternalJoints
			{
				get
				{
					return result.ExternalJoints;
				}
				set
				{
					SetExternalJoints(value);
				}
			}

			/// <summary>
			/// Replaces any existing external joints; null throws before the builder is changed.
			/// </summary>
			public Builder SetExternalJoints(EgmJoints value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				result.hasExternalJoints = true;
				result.externalJoints = value;
				return this;
			}

			public Builder SetExternalJoints(EgmJoints.Builder builderForValue)
			{
				ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
				PrepareBuilder();
				result.hasExternalJoints = true;
				result.externalJoints = builderForValue.Build();
				return this;
			}

			/// <summary>
			/// Same merge rule as MergeJoints, applied to the external joints.
			/// </summary>
			public Builder MergeExternalJoints(EgmJoints value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				if (result.hasExternalJoints && result.externalJoints != EgmJoints.DefaultInstance)
				{
					result.externalJoints = EgmJoints.CreateBuilder(result.externalJoints).MergeFrom(value).BuildPartial();
				}
				else
				{
					result.externalJoints = value;
				}
				result.hasExternalJoints = true;
				return this;
			}

			public Builder ClearExternalJoints()
			{
				PrepareBuilder();
				result.hasExternalJoints = false;
				result.externalJoints = null;
				return this;
			}

			public bool HasTime
			{
				get
				{
					return result.hasTime;
				}
			}

			public EgmClock Time
			{
				get
				{
					return result.Time;
				}
				set
				{
					SetTime(value);
				}
			}

			/// <summary>
			/// Replaces any existing clock value; null throws before the builder is changed.
			/// </summary>
			public Builder SetTime(EgmClock value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				result.hasTime = true;
				result.time = value;
				return this;
			}

			public Builder SetTime(EgmClock.Builder builderForValue)
			{
				ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
				PrepareBuilder();
				result.hasTime = true;
				result.time = builderForValue.Build();
				return this;
			}

			/// <summary>
			/// Same merge rule as MergeJoints, applied to the clock value.
			/// </summary>
			public Builder MergeTime(EgmClock value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				if (result.hasTime && result.time != EgmClock.DefaultInstance)
				{
					result.time = EgmClock.CreateBuilder(result.time).MergeFrom(value).BuildPartial();
				}
				else
				{
					result.time = value;
				}
				result.hasTime = true;
				return this;
			}

			/// <summary>
			/// Marks the field unset; the getter then returns EgmClock.DefaultInstance.
			/// </summary>
			public Builder ClearTime()
			{
				PrepareBuilder();
				result.hasTime = false;
				result.time = null;
				return this;
			}
		}

		/// <summary>
		/// Shared empty message that builders start from and that unset-field comparisons check
		/// against.
		/// </summary>
		private static readonly EgmFeedBack defaultInstance;

		/// <summary>
		/// Parallel tables: the name at index i belongs to the tag at index i. Their order follows
		/// the names for binary search, not the field numbers.
		/// </summary>
		private static readonly string[] egmFeedBackFieldNames;

		private static readonly uint[] egmFeedBackFieldTags;

		public const int JointsFieldNumber = 1;

		private bool hasJoints;

		private EgmJoints joints;

		public const int CartesianFieldNumber = 2;

		private bool hasCartesian;

		private EgmPose cartesian;

		public const int ExternalJointsFieldNumber = 3;

		private bool hasExternalJoints;

		private EgmJoints externalJoints;

		public const int TimeFieldNumber = 4;

		private bool hasTime;

		private EgmClock time;

		/// <summary>
		/// -1 means not computed yet; SerializedSize stores its result here.
		/// </summary>
		private int memoizedSerializedSize = -1;

		/// <summary>
		/// Private, so new instances come only from the Builder or the static initializer.
		/// </summary>
		private EgmFeedBack()
		{
		}

		public static EgmFeedBack DefaultInstance
		{
			get
			{
				return defaultInstance;
			}
		}

		public override EgmFeedBack DefaultInstanceForType
		{
			get
			{
				return DefaultInstance;
			}
		}

		protected override EgmFeedBack ThisMessage
		{
			get
			{
				return this;
			}
		}

		public static MessageDescriptor Descriptor
		{
			get
			{
				return Egm.FeedBackDescriptor;
			}
		}

		protected override FieldAccessorTable<EgmFeedBack, Builder> InternalFieldAccessors
		{
			get
			{
				return Egm.FeedBackFieldAccessors;
			}
		}

		public bool HasJoints
		{
			get
			{
				return hasJoints;
			}
		}

		/// <summary>
		/// An unset field reads as the type's default instance, never null; HasJoints tells unset
		/// apart from empty.
		/// </summary>
		public EgmJoints Joints
		{
			get
			{
				return joints ?? EgmJoints.DefaultInstance;
			}
		}

		public bool HasCartesian
		{
			get
			{
				return hasCartesian;
			}
		}

		public EgmPose Cartesian
		{
			get
			{
				return cartesian ?? EgmPose.DefaultInstance;
			}
		}

		public bool HasExternalJoints
		{
			get
			{
				return hasExternalJoints;
			}
		}

		public EgmJoints ExternalJoints
		{
			get
			{
				return externalJoints ?? EgmJoints.DefaultInstance;
			}
		}

		public bool HasTime
		{
			get
			{
				return hasTime;
			}
		}

		public EgmClock Time
		{
			get
			{
				return time ?? EgmClock.DefaultInstance;
			}
		}

		public override bool IsInitialized
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Writes present fields in field-number order, 1 to 4, then unknown fields. The name index
		/// follows the parallel tables: joints uses index 2 because its tag 10 sits at index 2.
		/// </summary>
		public override void WriteTo(ICodedOutputStream output)
		{
			string[] fieldNames = egmFeedBackFieldNames;
			if (hasJoints)
			{
				output.WriteMessage(JointsFieldNumber, fieldNames[2], Joints);
			}
			if (hasCartesian)
			{
				output.WriteMessage(CartesianFieldNumber, fieldNames[0], Cartesian);
			}
			if (hasExternalJoints)
			{
				output.WriteMessage(ExternalJointsFieldNumber, fieldNames[1], ExternalJoints);
			}
			if (hasTime)
			{
				output.WriteMessage(TimeFieldNumber, fieldNames[3], Time);
			}
			UnknownFields.WriteTo(output);
		}

		public override int SerializedSize
		{
			get
			{
				// Computed on first use and cached; an unset field adds nothing, so a message with
				// no fields and no unknown data has size 0.
				int size = memoizedSerializedSize;
				if (size != -1)
				{
					return size;
				}
				size = 0;
				if (hasJoints)
				{
					size += CodedOutputStream.ComputeMessageSize(JointsFieldNumber, Joints);
				}
				if (hasCartesian)
				{
					size += CodedOutputStream.ComputeMessageSize(CartesianFieldNumber, Cartesian);
				}
				if (hasExternalJoints)
				{
					size += CodedOutputStream.ComputeMessageSize(ExternalJointsFieldNumber, ExternalJoints);
				}
				if (hasTime)
				{
					size += CodedOutputStream.ComputeMessageSize(TimeFieldNumber, Time);
				}
				size += UnknownFields.SerializedSize;
				memoizedSerializedSize = size;
				return size;
			}
		}

		private int CountPresentFields()
		{
			return (HasJoints ? 1 : 0) + (HasCartesian ? 1 : 0) + (HasExternalJoints ? 1 : 0) + (HasTime ? 1 : 0);
		}

		/// <summary>
		/// Each ParseFrom starts from an empty builder, merges the whole input into it and finishes
		/// with BuildParsed.
		/// </summary>
		public static EgmFeedBack ParseFrom(ByteString data)
		{
			return CreateBuilder().MergeFrom(data).BuildParsed();
		}

		public static EgmFeedBack ParseFrom(ByteString data, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
		}

		public static EgmFeedBack ParseFrom(byte[] data)
		{
			return CreateBuilder().MergeFrom(data).BuildParsed();
		}

		public static EgmFeedBack ParseFrom(byte[] data, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
		}

		public static EgmFeedBack ParseFrom(Stream input)
		{
			return CreateBuilder().MergeFrom(input).BuildParsed();
		}

		public static EgmFeedBack ParseFrom(Stream input, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
		}

		/// <summary>
		/// Reads a length prefix first, so several messages can follow one another on one stream.
		/// </summary>
		public static EgmFeedBack ParseDelimitedFrom(Stream input)
		{
			return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
		}

		public static EgmFeedBack ParseDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
		}

		public static EgmFeedBack ParseFrom(ICodedInputStream input)
		{
			return CreateBuilder().MergeFrom(input).BuildParsed();
		}

		public static EgmFeedBack ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
		}

		private EgmFeedBack MakeReadOnly()
		{
			return this;
		}

		public static Builder CreateBuilder()
		{
			return new Builder();
		}

		/// <summary>
		/// The new builder shares this instance until its first write.
		/// </summary>
		public override Builder ToBuilder()
		{
			return CreateBuilder(this);
		}

		public override Builder CreateBuilderForType()
		{
			return new Builder();
		}

		public static Builder CreateBuilder(EgmFeedBack prototype)
		{
			return new Builder(prototype);
		}

		/// <summary>
		/// Builds the shared default instance and the name and tag tables; reading Egm.Descriptor
		/// makes sure that class is initialized before Descriptor and the field accessors are used.
		/// </summary>
		static EgmFeedBack()
		{
			defaultInstance = new EgmFeedBack().MakeReadOnly();
			egmFeedBackFieldNames = new string[4] { StringTable.StringLookup.GetString(6818), StringTable.StringLookup.GetString(6840), StringTable.StringLookup.GetString(6802), StringTable.StringLookup.GetString(6872) };
			// 18, 26, 10 and 34 are the tags of fields 2, 3, 1 and 4; this order must match the
			// names above index by index.
			egmFeedBackFieldTags = new uint[4] { 18u, 26u, 10u, 34u };
			_ = Egm.Descriptor;
		}
	}
}
