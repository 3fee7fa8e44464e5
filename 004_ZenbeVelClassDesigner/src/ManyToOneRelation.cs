/*
 * Defines the ManyToOneRelation link type, which joins two ModelInterface elements in a Visual
 * Studio modeling store and stores a group of settings for each side of the link. The link does
 * not keep its two ends in fields. Source and Target read and write them through DomainRoleInfo
 * using the role Guids, and the static GetLinksTo methods use the same Guids to find links from
 * either end. Each domain property keeps its value in a private field. Reads return that field
 * directly, while writes go through a nested singleton handler that ignores equal values and wraps
 * the field write between ValueChanging and ValueChanged. A new link's settings come from the
 * field initializers, and the DefaultValue attributes on the enum and bool properties repeat those
 * values.
 */
namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Diagnostics = global::System.Diagnostics;

	/// <summary>
	/// DomainRelationship ManyToOneRelation: a many-to-one relation; the source is the many side, the target the one side.
	/// </summary>
	[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("2344c4e5-29af-4849-85a9-6c3f425e2cfb")]
	[CLSCompliant(true)]
	[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainRelationship(AllowsDuplicates = true)]
	public class ManyToOneRelation : ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ManyToOneRelation domain class Id.
		/// </summary>
		public new static readonly Guid DomainClassId = new Guid(0x2344c4e5, 0x29af, 0x4849, 0x85, 0xa9, 0x6c, 0x3f, 0x42, 0x5e, 0x2c, 0xfb);

		/// <summary>
		/// ManyToOneRelation constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ManyToOneRelation(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{ }

		/// <summary>
		/// ManyToOneRelation constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link is created.</param>
		public ManyToOneRelation(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{ }

		/// <summary>
		/// ManyToOneRelation constructor.
		/// </summary>
		/// <param name="source">First end of the link.</param>
		/// <param name="target">Second end of the link.</param>
		public ManyToOneRelation(ModelInterface source, ModelInterface target)
			: base((source == null ? null : source.Partition), new RoleAssignment[]{new RoleAssignment(SourceDomainRoleId, source), new RoleAssignment(TargetDomainRoleId, target)}, null)
		{ }

		#endregion // Constructor, domain class Id

		#region Source domain role handler

		/// <summary>
		/// Source domain role Id.
		/// </summary>
		public static readonly Guid SourceDomainRoleId = new Guid(0x95815f55, 0x84b3, 0x4963, 0x8a, 0x66, 0x1b, 0x4a, 0x65, 0xb3, 0xc9, 0xb6);

		/// <summary>
		/// Gets and sets the ModelInterface at the Source end of the ManyToOneRelation relationship (the many side, navigated as ModelInterface.Targets).
		/// </summary>
		[DomainObjectId("95815f55-84b3-4963-8a66-1b4a65b3c9b6")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/Source.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/Source.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.SourceRole, PropertyName = "Targets", PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.ManyToOneRelation/Source.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual ModelInterface Source
		{
			// The getter has no backing field. DomainRoleInfo.GetRolePlayer finds the element
			// playing SourceDomainRoleId on this link. The explicit cast then throws if that
			// element is not a ModelInterface, and a null player comes back as null.
			[Diagnostics.DebuggerStepThrough]
			get { return (ModelInterface)DomainRoleInfo.GetRolePlayer(this, SourceDomainRoleId); }
			// Assigning Source moves this end of the existing link to another ModelInterface
			// through SetRolePlayer. The link object stays the same, so every stored setting such
			// as SourceQuery or SourceWhere is kept.
			[Diagnostics.DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, SourceDomainRoleId, value); }
		}

		#endregion // Source domain role handler

		#region Target domain role handler

		/// <summary>
		/// Target domain role Id.
		/// </summary>
		public static readonly Guid TargetDomainRoleId = new Guid(0x82b4e592, 0x31a3, 0x4792, 0xbe, 0x30, 0xf6, 0xf8, 0x09, 0x6f, 0x71, 0x89);

		/// <summary>
		/// Gets and sets the ModelInterface at the Target end of the ManyToOneRelation relationship (the one side, navigated as ModelInterface.Sources).
		/// </summary>
		[DomainObjectId("82b4e592-31a3-4792-be30-f6f8096f7189")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/Target.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/Target.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.TargetRole, PropertyName = "Sources", PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.ManyToOneRelation/Target.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual ModelInterface Target
		{
			// Reads the Target end the same way as Source, but keyed by TargetDomainRoleId.
			// Swapping the two role Guids would make Source and Target return each other's
			// element.
			[Diagnostics.DebuggerStepThrough]
			get { return (ModelInterface)DomainRoleInfo.GetRolePlayer(this, TargetDomainRoleId); }
			// Reassigns the one-side end of this link. The relationship allows duplicates and both
			// roles are ZeroMany, so the attributes put no limit on how many links share this
			// target or repeat the same source and target pair.
			[Diagnostics.DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, TargetDomainRoleId, value); }
		}

		#endregion // Target domain role handler

		#region SourceQuery domain property handler

		/// <summary>
		/// SourceQuery domain property Id.
		/// </summary>
		public static readonly Guid SourceQueryDomainPropertyId = new Guid(0x23005435, 0x61fb, 0x4822, 0x8e, 0xe2, 0x6b, 0x94, 0x5a, 0x7f, 0xe3, 0xaa);

		/// <summary>
		/// Backing field for SourceQuery, and a new link starts with this initializer's value. It
		/// has to stay equal to the DefaultValue attribute on the property, because the property
		/// grid compares against that attribute to decide whether the value has been changed and
		/// can be reset.
		/// </summary>
		private QueryType sourceQueryPropertyStorage = global::ZenbeVel.ClassDesigner.QueryType.FkQuery;

		/// <summary>
		/// Query kind of the source (many) side.
		/// </summary>
		[DomainObjectId("23005435-61fb-4822-8ee2-6b945a7fe3aa")]
		[DefaultValue(global::ZenbeVel.ClassDesigner.QueryType.FkQuery)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceQuery.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceQuery.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceQuery.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public QueryType SourceQuery
		{
			// Reads the field directly instead of calling the handler's GetValue, so a read never
			// causes a null check or a notification.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceQueryPropertyStorage; }
			// Writes go through the shared handler. Assigning the field directly would change the
			// value without any ValueChanging or ValueChanged call.
			[Diagnostics.DebuggerStepThrough]
			set { SourceQueryPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Connects the SourceQuery domain property id to this link's private field. It can reach
		/// sourceQueryPropertyStorage because a nested class can access private members of the
		/// class that encloses it.
		/// </summary>
		internal sealed class SourceQueryPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, QueryType>
		{
			/// <summary>
			/// The constructor is private, so the only instance is the static Instance field,
			/// created when the class is first used.
			/// </summary>
			private SourceQueryPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Reports which domain property this handler serves. The Guid it returns must be
			/// SourceQueryDomainPropertyId, or the notifications raised in SetValue would name the
			/// wrong property.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceQueryDomainPropertyId; }
			}

			/// <summary>
			/// SetValue below calls this to get the old value, and so does any code that reads
			/// properties through handlers instead of through the SourceQuery getter.
			/// </summary>
			public sealed override QueryType GetValue(ManyToOneRelation element)
			{
				// A null link is rejected with ArgumentNullException before the field is touched,
				// instead of failing with a NullReferenceException on the field read.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceQueryPropertyStorage;
			}

			/// <summary>
			/// The steps run in a fixed order: read the old value, call ValueChanging, write the
			/// field, call ValueChanged. Code notified by the first call still sees the old value
			/// in the field, and code notified by the second sees the new one.
			/// </summary>
			public sealed override void SetValue(ManyToOneRelation element, QueryType newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				QueryType oldValue = GetValue(element);
				// QueryType is an enum, so this compares plain values. Assigning FkQuery to a link
				// that already holds FkQuery returns without any notification.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// This is the only place the handler changes the field, and it runs only after
					// ValueChanging has returned. If ValueChanging throws, the old value stays in
					// place.
					element.sourceQueryPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// A single shared instance used by every ManyToOneRelation. It holds no per-link
			/// state, because each call is given the link it acts on.
			/// </summary>
			public static readonly SourceQueryPropertyHandler Instance = new SourceQueryPropertyHandler();
		}

		#endregion // SourceQuery domain property handler

		#region TargetQuery domain property handler

		/// <summary>
		/// TargetQuery domain property Id.
		/// </summary>
		public static readonly Guid TargetQueryDomainPropertyId = new Guid(0x9b611723, 0x9936, 0x42ea, 0x99, 0xd3, 0xb1, 0x49, 0xe6, 0x33, 0x98, 0x04);

		/// <summary>
		/// The default here is FkReverseQuery, while SourceQuery defaults to FkQuery, so a new link
		/// starts with a different query kind on each side. The DefaultValue attribute on
		/// TargetQuery repeats this value and has to be changed along with it.
		/// </summary>
		private QueryType targetQueryPropertyStorage = global::ZenbeVel.ClassDesigner.QueryType.FkReverseQuery;

		/// <summary>
		/// Query kind of the target (one) side.
		/// </summary>
		[DomainObjectId("9b611723-9936-42ea-99d3-b149e6339804")]
		[DefaultValue(global::ZenbeVel.ClassDesigner.QueryType.FkReverseQuery)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetQuery.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetQuery.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetQuery.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public QueryType TargetQuery
		{
			// Returns the stored enum value without going through TargetQueryPropertyHandler.
			[Diagnostics.DebuggerStepThrough]
			get { return targetQueryPropertyStorage; }
			// Passes the assignment to TargetQueryPropertyHandler.Instance, so the change goes
			// through ValueChanging and ValueChanged.
			[Diagnostics.DebuggerStepThrough]
			set { TargetQueryPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for TargetQuery. It works like the SourceQuery handler but is bound to
		/// targetQueryPropertyStorage and TargetQueryDomainPropertyId.
		/// </summary>
		internal sealed class TargetQueryPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, QueryType>
		{
			private TargetQueryPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetQueryDomainPropertyId, so notifications from this handler name
			/// TargetQuery and not SourceQuery.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetQueryDomainPropertyId; }
			}

			public sealed override QueryType GetValue(ManyToOneRelation element)
			{
				// Throws ArgumentNullException for a null link, the same precondition as every
				// other handler in this class.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetQueryPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, QueryType newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				QueryType oldValue = GetValue(element);
				// Example: a link holding FkReverseQuery is set to FkQuery. The values differ, so
				// ValueChanging receives FkReverseQuery and FkQuery, the field becomes FkQuery,
				// and ValueChanged receives the same pair.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.targetQueryPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The single TargetQuery handler, shared by every link.
			/// </summary>
			public static readonly TargetQueryPropertyHandler Instance = new TargetQueryPropertyHandler();
		}

		#endregion // TargetQuery domain property handler

		#region SourceRelationKey domain property handler

		/// <summary>
		/// SourceRelationKey domain property Id.
		/// </summary>
		public static readonly Guid SourceRelationKeyDomainPropertyId = new Guid(0x1d1d676d, 0xa220, 0x425f, 0x9f, 0x74, 0x88, 0x22, 0xaa, 0xe5, 0x12, 0x41);

		/// <summary>
		/// String fields start as String.Empty rather than null, so a new link returns "" for
		/// SourceRelationKey. Unlike the enum and bool properties, this one has no DefaultValue
		/// attribute.
		/// </summary>
		private string sourceRelationKeyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Relation key column of the source side.
		/// </summary>
		[DomainObjectId("1d1d676d-a220-425f-9f74-8822aae51241")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceRelationKey.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceRelationKey.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceRelationKey.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceRelationKey
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceRelationKeyPropertyStorage; }
			// Any string, including null, is passed to the handler as it is. Nothing in the setter
			// trims or checks the text.
			[Diagnostics.DebuggerStepThrough]
			set { SourceRelationKeyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the string property SourceRelationKey, typed on string so GetValue and
		/// SetValue take and return the text unchanged.
		/// </summary>
		internal sealed class SourceRelationKeyPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourceRelationKeyPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceRelationKeyDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				// Like every GetValue here, this throws for a null link and otherwise returns the
				// field as stored, which may be null if null was assigned earlier.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceRelationKeyPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// In C#, string != compares the characters, not the references, so a different
				// string object with the same text counts as no change. Null and "" do differ:
				// setting null on a new link, whose field holds "", counts as a change and stores
				// null, and the getter then returns null.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.sourceRelationKeyPropertyStorage = newValue;
					// ValueChanged runs only after the new text is in the field, so anything it
					// notifies reads the updated key.
					ValueChanged(element, oldValue, newValue);
				}
			}

			public static readonly SourceRelationKeyPropertyHandler Instance = new SourceRelationKeyPropertyHandler();
		}

		#endregion // SourceRelationKey domain property handler

		#region SourceWhere domain property handler

		/// <summary>
		/// SourceWhere domain property Id.
		/// </summary>
		public static readonly Guid SourceWhereDomainPropertyId = new Guid(0x1f466833, 0x7aff, 0x4934, 0xa9, 0x3f, 0xcf, 0x43, 0x27, 0x7c, 0xba, 0x70);

		/// <summary>
		/// SourceWhere starts as an empty string, like the other string properties on this link.
		/// </summary>
		private string sourceWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Where clause of the source side.
		/// </summary>
		[DomainObjectId("1f466833-7aff-4934-a93f-cf43277cba70")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceWhere
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceWherePropertyStorage; }
			// Sends the new where text through SourceWherePropertyHandler instead of assigning
			// sourceWherePropertyStorage directly.
			[Diagnostics.DebuggerStepThrough]
			set { SourceWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for SourceWhere. It reads and writes only sourceWherePropertyStorage, so
		/// SourceCustomWhere is never affected by it.
		/// </summary>
		internal sealed class SourceWherePropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourceWherePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				// Returns SourceWhereDomainPropertyId, the same Guid that the DomainObjectId
				// attribute on SourceWhere carries as text.
				[Diagnostics.DebuggerStepThrough]
				get { return SourceWhereDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceWherePropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// The comparison is case-sensitive. Changing "Id = 1" to "id = 1" counts as a
				// change and raises both notifications, while assigning the same text again raises
				// none.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.sourceWherePropertyStorage = newValue;
					// Raised after the field write, with the old and new where text, so anything
					// that observes the change sees both values.
					ValueChanged(element, oldValue, newValue);
				}
			}

			public static readonly SourceWherePropertyHandler Instance = new SourceWherePropertyHandler();
		}

		#endregion // SourceWhere domain property handler

		#region SourceOrderBy domain property handler

		/// <summary>
		/// SourceOrderBy domain property Id.
		/// </summary>
		public static readonly Guid SourceOrderByDomainPropertyId = new Guid(0x46c73347, 0xd586, 0x4572, 0x8b, 0x96, 0x07, 0x0e, 0xe3, 0x4f, 0x26, 0xbd);

		/// <summary>
		/// SourceOrderBy also starts as "". An empty order-by is a valid stored value, not a
		/// missing one.
		/// </summary>
		private string sourceOrderByPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Order-by clause of the source side.
		/// </summary>
		[DomainObjectId("46c73347-d586-4572-8b96-070ee34f26bd")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceOrderBy.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceOrderBy.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceOrderBy.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceOrderBy
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceOrderByPropertyStorage; }
			// Goes through SourceOrderByPropertyHandler.Instance, so writing the order-by is
			// announced the same way as every other property.
			[Diagnostics.DebuggerStepThrough]
			set { SourceOrderByPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for SourceOrderBy, bound to SourceOrderByDomainPropertyId and
		/// sourceOrderByPropertyStorage.
		/// </summary>
		internal sealed class SourceOrderByPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourceOrderByPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceOrderByDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				// A null link throws here before the order-by field is read.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceOrderByPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Example: assigning "" to a new link matches the initial String.Empty, so nothing
				// is written and no notification fires. Assigning "Name" then fires both calls,
				// with "" as the old value.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// Stores the new order-by text as given, with no trimming or normalising.
					element.sourceOrderByPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			public static readonly SourceOrderByPropertyHandler Instance = new SourceOrderByPropertyHandler();
		}

		#endregion // SourceOrderBy domain property handler

		#region SourceContained domain property handler

		/// <summary>
		/// SourceContained domain property Id.
		/// </summary>
		public static readonly Guid SourceContainedDomainPropertyId = new Guid(0x67404fe9, 0x0b7b, 0x4fd1, 0x95, 0x24, 0xef, 0x21, 0xad, 0x6c, 0x36, 0x80);

		/// <summary>
		/// SourceContained starts as false. The DefaultValue(false) attribute on the property
		/// repeats this initializer, and the two have to change together.
		/// </summary>
		private bool sourceContainedPropertyStorage = false;

		/// <summary>
		/// Whether the source side is contained.
		/// </summary>
		[DomainObjectId("67404fe9-0b7b-4fd1-9524-ef21ad6c3680")]
		[DefaultValue(false)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceContained.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceContained.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceContained.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool SourceContained
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceContainedPropertyStorage; }
			// Writes go through SourceContainedPropertyHandler, so switching the flag is announced
			// like any other property change.
			[Diagnostics.DebuggerStepThrough]
			set { SourceContainedPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the bool SourceContained. A bool has only two values, so any change it
		/// reports is a flip.
		/// </summary>
		internal sealed class SourceContainedPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, bool>
		{
			private SourceContainedPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceContainedDomainPropertyId; }
			}

			public sealed override bool GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored flag for a non-null link and throws ArgumentNullException for
				// a null one.
				return element.sourceContainedPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Only a real flip passes this test. Setting false on a new link, or true twice in
				// a row, returns without calling ValueChanging.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// The flag is written between the two notifications, so code notified by
					// ValueChanging still reads the previous setting.
					element.sourceContainedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourceContained handler, created once and used by every link.
			/// </summary>
			public static readonly SourceContainedPropertyHandler Instance = new SourceContainedPropertyHandler();
		}

		#endregion // SourceContained domain property handler

		#region SourceLazyLoad domain property handler

		/// <summary>
		/// SourceLazyLoad domain property Id.
		/// </summary>
		public static readonly Guid SourceLazyLoadDomainPropertyId = new Guid(0xde488d14, 0x305a, 0x4b81, 0xa2, 0xbe, 0x6a, 0xe1, 0x84, 0xba, 0x0a, 0x45);

		/// <summary>
		/// SourceLazyLoad starts as true, and the DefaultValue(true) attribute on the property
		/// matches it. A new link is therefore lazy on the source side until someone sets it to
		/// false.
		/// </summary>
		private bool sourceLazyLoadPropertyStorage = true;

		/// <summary>
		/// Whether the source side is loaded lazily.
		/// </summary>
		[DomainObjectId("de488d14-305a-4b81-a2be-6ae184ba0a45")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceLazyLoad.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceLazyLoad.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceLazyLoad.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool SourceLazyLoad
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceLazyLoadPropertyStorage; }
			// Delegates to SourceLazyLoadPropertyHandler.Instance rather than writing
			// sourceLazyLoadPropertyStorage.
			[Diagnostics.DebuggerStepThrough]
			set { SourceLazyLoadPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the bool SourceLazyLoad, bound to SourceLazyLoadDomainPropertyId.
		/// </summary>
		internal sealed class SourceLazyLoadPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, bool>
		{
			private SourceLazyLoadPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceLazyLoadDomainPropertyId; }
			}

			public sealed override bool GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceLazyLoadPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Example: on a new link, setting false differs from the initial true, so
				// ValueChanging sees true and false, the field becomes false, and ValueChanged
				// sees the same pair. Setting false a second time does nothing.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// The field write sits between the notifications, in the same order used by
					// every handler in this class.
					element.sourceLazyLoadPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourceLazyLoad handler.
			/// </summary>
			public static readonly SourceLazyLoadPropertyHandler Instance = new SourceLazyLoadPropertyHandler();
		}

		#endregion // SourceLazyLoad domain property handler

		#region SourceIsSerialization domain property handler

		/// <summary>
		/// SourceIsSerialization domain property Id.
		/// </summary>
		public static readonly Guid SourceIsSerializationDomainPropertyId = new Guid(0x545bcb96, 0x32f0, 0x4a13, 0x9e, 0x96, 0x91, 0x40, 0xe2, 0x39, 0xbb, 0x2b);

		/// <summary>
		/// SourceIsSerialization starts as true, which the DefaultValue(true) attribute on the
		/// property mirrors.
		/// </summary>
		private bool sourceIsSerializationPropertyStorage = true;

		/// <summary>
		/// Whether the source side is serialized.
		/// </summary>
		[DomainObjectId("545bcb96-32f0-4a13-9e96-9140e239bb2b")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceIsSerialization.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceIsSerialization.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceIsSerialization.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool SourceIsSerialization
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceIsSerializationPropertyStorage; }
			// Passes the flag to SourceIsSerializationPropertyHandler so the change is announced.
			[Diagnostics.DebuggerStepThrough]
			set { SourceIsSerializationPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the bool SourceIsSerialization, bound to its own Guid and field.
		/// </summary>
		internal sealed class SourceIsSerializationPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, bool>
		{
			private SourceIsSerializationPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceIsSerializationDomainPropertyId; }
			}

			public sealed override bool GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceIsSerializationPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// An unchanged flag returns early, so repeated assignments of true on a new link
				// raise no notifications at all.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// Updates only sourceIsSerializationPropertyStorage. No other setting on the
					// link changes as a side effect.
					element.sourceIsSerializationPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourceIsSerialization handler.
			/// </summary>
			public static readonly SourceIsSerializationPropertyHandler Instance = new SourceIsSerializationPropertyHandler();
		}

		#endregion // SourceIsSerialization domain property handler

		#region SourcePropertyName domain property handler

		/// <summary>
		/// SourcePropertyName domain property Id.
		/// </summary>
		public static readonly Guid SourcePropertyNameDomainPropertyId = new Guid(0xb8befb31, 0xb7b8, 0x40d1, 0xb0, 0xf9, 0xfd, 0xf2, 0x10, 0x80, 0xb1, 0x8e);

		/// <summary>
		/// SourcePropertyName starts as "". Nothing here derives it from the role players' names,
		/// so it stays empty until it is set.
		/// </summary>
		private string sourcePropertyNamePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Property name of the source side.
		/// </summary>
		[DomainObjectId("b8befb31-b7b8-40d1-b0f9-fdf21080b18e")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourcePropertyName.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourcePropertyName.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourcePropertyName.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourcePropertyName
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourcePropertyNamePropertyStorage; }
			// Sends the name through SourcePropertyNamePropertyHandler, which accepts any string
			// including null.
			[Diagnostics.DebuggerStepThrough]
			set { SourcePropertyNamePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for SourcePropertyName, bound to SourcePropertyNameDomainPropertyId and
		/// sourcePropertyNamePropertyStorage.
		/// </summary>
		internal sealed class SourcePropertyNamePropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourcePropertyNamePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourcePropertyNameDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourcePropertyNamePropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Example: with the field at "Orders", assigning "Orders" does nothing, while
				// assigning "orders" counts as a change because the comparison is case-sensitive.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// Stores the new name exactly as given.
					element.sourcePropertyNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourcePropertyName handler.
			/// </summary>
			public static readonly SourcePropertyNamePropertyHandler Instance = new SourcePropertyNamePropertyHandler();
		}

		#endregion // SourcePropertyName domain property handler

		#region TargetLazyLoad domain property handler

		/// <summary>
		/// TargetLazyLoad domain property Id.
		/// </summary>
		public static readonly Guid TargetLazyLoadDomainPropertyId = new Guid(0xb1814379, 0x5634, 0x4df5, 0xac, 0x97, 0xb6, 0x12, 0xcd, 0x72, 0xad, 0x5a);

		/// <summary>
		/// TargetLazyLoad starts as true and is stored apart from SourceLazyLoad, so each side's
		/// lazy flag can be changed without affecting the other.
		/// </summary>
		private bool targetLazyLoadPropertyStorage = true;

		/// <summary>
		/// Whether the target side is loaded lazily.
		/// </summary>
		[DomainObjectId("b1814379-5634-4df5-ac97-b612cd72ad5a")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetLazyLoad.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetLazyLoad.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetLazyLoad.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool TargetLazyLoad
		{
			[Diagnostics.DebuggerStepThrough]
			get { return targetLazyLoadPropertyStorage; }
			// Passes the flag to TargetLazyLoadPropertyHandler.Instance.
			[Diagnostics.DebuggerStepThrough]
			set { TargetLazyLoadPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the bool TargetLazyLoad. It writes targetLazyLoadPropertyStorage and never
		/// touches the source-side flag.
		/// </summary>
		internal sealed class TargetLazyLoadPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, bool>
		{
			private TargetLazyLoadPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetLazyLoadDomainPropertyId; }
			}

			public sealed override bool GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.targetLazyLoadPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// A flip from the default true to false passes this test and raises both
				// notifications. Setting true on a new link does not.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.targetLazyLoadPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared TargetLazyLoad handler.
			/// </summary>
			public static readonly TargetLazyLoadPropertyHandler Instance = new TargetLazyLoadPropertyHandler();
		}

		#endregion // TargetLazyLoad domain property handler

		#region TargetMappingName domain property handler

		/// <summary>
		/// TargetMappingName domain property Id.
		/// </summary>
		public static readonly Guid TargetMappingNameDomainPropertyId = new Guid(0x08631bc2, 0x6d37, 0x42ef, 0xbb, 0x71, 0x08, 0xba, 0x65, 0x10, 0x9c, 0x1d);

		/// <summary>
		/// TargetMappingName starts as an empty string and has no DefaultValue attribute.
		/// </summary>
		private string targetMappingNamePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Mapping name of the target side.
		/// </summary>
		[DomainObjectId("08631bc2-6d37-42ef-bb71-08ba65109c1d")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetMappingName.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetMappingName.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetMappingName.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetMappingName
		{
			[Diagnostics.DebuggerStepThrough]
			get { return targetMappingNamePropertyStorage; }
			// Delegates to TargetMappingNamePropertyHandler, so the new mapping name is announced
			// through ValueChanging and ValueChanged.
			[Diagnostics.DebuggerStepThrough]
			set { TargetMappingNamePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the string TargetMappingName, bound to TargetMappingNameDomainPropertyId.
		/// </summary>
		internal sealed class TargetMappingNamePropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private TargetMappingNamePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetMappingNameDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.targetMappingNamePropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Equal text means no change. Going from null to "" or from "" to null does count
				// as a change, because the two are different values for string !=.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// Stores the mapping name without trimming or checking it.
					element.targetMappingNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared TargetMappingName handler.
			/// </summary>
			public static readonly TargetMappingNamePropertyHandler Instance = new TargetMappingNamePropertyHandler();
		}

		#endregion // TargetMappingName domain property handler

		#region TargetPropertyName domain property handler

		/// <summary>
		/// TargetPropertyName domain property Id.
		/// </summary>
		public static readonly Guid TargetPropertyNameDomainPropertyId = new Guid(0xca9aee1f, 0xa86d, 0x4eec, 0x8e, 0x98, 0x9d, 0x24, 0x7b, 0x51, 0xac, 0x07);

		/// <summary>
		/// TargetPropertyName starts as "" and is kept apart from SourcePropertyName, so each side
		/// holds its own name.
		/// </summary>
		private string targetPropertyNamePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Property name of the target side.
		/// </summary>
		[DomainObjectId("ca9aee1f-a86d-4eec-8e98-9d247b51ac07")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetPropertyName.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetPropertyName.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetPropertyName.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetPropertyName
		{
			[Diagnostics.DebuggerStepThrough]
			get { return targetPropertyNamePropertyStorage; }
			// Passes the name to TargetPropertyNamePropertyHandler.Instance.
			[Diagnostics.DebuggerStepThrough]
			set { TargetPropertyNamePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for TargetPropertyName, bound to targetPropertyNamePropertyStorage.
		/// </summary>
		internal sealed class TargetPropertyNamePropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private TargetPropertyNamePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetPropertyNameDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.targetPropertyNamePropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// ValueChanging receives the value read by GetValue just above, so it always
				// reports what the field held right before the write.
				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.targetPropertyNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared TargetPropertyName handler.
			/// </summary>
			public static readonly TargetPropertyNamePropertyHandler Instance = new TargetPropertyNamePropertyHandler();
		}

		#endregion // TargetPropertyName domain property handler

		#region TargetFriendKey domain property handler

		/// <summary>
		/// TargetFriendKey domain property Id.
		/// </summary>
		public static readonly Guid TargetFriendKeyDomainPropertyId = new Guid(0x78775fb8, 0x4fec, 0x4f83, 0x8b, 0x54, 0xf6, 0x61, 0x7a, 0x6f, 0x06, 0xfb);

		/// <summary>
		/// TargetFriendKey starts as an empty string.
		/// </summary>
		private string targetFriendKeyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Friend key of the target side.
		/// </summary>
		[DomainObjectId("78775fb8-4fec-4f83-8b54-f6617a6f06fb")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetFriendKey.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetFriendKey.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetFriendKey.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetFriendKey
		{
			[Diagnostics.DebuggerStepThrough]
			get { return targetFriendKeyPropertyStorage; }
			// Sends the key through TargetFriendKeyPropertyHandler, so the change is announced.
			[Diagnostics.DebuggerStepThrough]
			set { TargetFriendKeyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the string TargetFriendKey, bound to TargetFriendKeyDomainPropertyId.
		/// </summary>
		internal sealed class TargetFriendKeyPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private TargetFriendKeyPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetFriendKeyDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.targetFriendKeyPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Example: with the field at "", assigning "ParentId" passes the test, so
				// ValueChanging gets "" and "ParentId" and the field is then updated. Assigning
				// "ParentId" again is ignored.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.targetFriendKeyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared TargetFriendKey handler.
			/// </summary>
			public static readonly TargetFriendKeyPropertyHandler Instance = new TargetFriendKeyPropertyHandler();
		}

		#endregion // TargetFriendKey domain property handler

		#region TargetUseNullable domain property handler

		/// <summary>
		/// TargetUseNullable domain property Id.
		/// </summary>
		public static readonly Guid TargetUseNullableDomainPropertyId = new Guid(0x9fab4da5, 0xbc9c, 0x4e3a, 0x8e, 0xd0, 0x1e, 0x82, 0x07, 0x7b, 0x54, 0x7b);

		/// <summary>
		/// TargetUseNullable starts as true, and the DefaultValue(true) attribute on the property
		/// repeats that value.
		/// </summary>
		private bool targetUseNullablePropertyStorage = true;

		/// <summary>
		/// Whether the target side uses a nullable type.
		/// </summary>
		[DomainObjectId("9fab4da5-bc9c-4e3a-8ed0-1e82077b547b")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetUseNullable.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetUseNullable.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/TargetUseNullable.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool TargetUseNullable
		{
			[Diagnostics.DebuggerStepThrough]
			get { return targetUseNullablePropertyStorage; }
			// Passes the flag to TargetUseNullablePropertyHandler.Instance.
			[Diagnostics.DebuggerStepThrough]
			set { TargetUseNullablePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the bool TargetUseNullable, bound to its own Guid and field.
		/// </summary>
		internal sealed class TargetUseNullablePropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, bool>
		{
			private TargetUseNullablePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetUseNullableDomainPropertyId; }
			}

			public sealed override bool GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.targetUseNullablePropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Only switching between true and false passes, so clearing the flag on a new link
				// raises one ValueChanging and one ValueChanged call.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.targetUseNullablePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared TargetUseNullable handler.
			/// </summary>
			public static readonly TargetUseNullablePropertyHandler Instance = new TargetUseNullablePropertyHandler();
		}

		#endregion // TargetUseNullable domain property handler

		#region SourceCustomWhere domain property handler

		/// <summary>
		/// SourceCustomWhere domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomWhereDomainPropertyId = new Guid(0x92c36f30, 0x7ad1, 0x47c4, 0x99, 0x57, 0xef, 0x50, 0xeb, 0xc4, 0xbf, 0xfb);

		/// <summary>
		/// SourceCustomWhere has its own field, separate from SourceWhere. Setting one never
		/// changes the other, and both start as "".
		/// </summary>
		private string sourceCustomWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom where clause of the source side.
		/// </summary>
		[DomainObjectId("92c36f30-7ad1-47c4-9957-ef50ebc4bffb")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomWhere
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomWherePropertyStorage; }
			// Delegates to SourceCustomWherePropertyHandler.Instance.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for SourceCustomWhere, bound to sourceCustomWherePropertyStorage and
		/// SourceCustomWhereDomainPropertyId.
		/// </summary>
		internal sealed class SourceCustomWherePropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourceCustomWherePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomWhereDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomWherePropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Uses the same case-sensitive text comparison as SourceWhere, so only different
				// text causes a write and notifications.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.sourceCustomWherePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourceCustomWhere handler.
			/// </summary>
			public static readonly SourceCustomWherePropertyHandler Instance = new SourceCustomWherePropertyHandler();
		}

		#endregion // SourceCustomWhere domain property handler

		#region SourceCustomRelationType domain property handler

		/// <summary>
		/// SourceCustomRelationType domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomRelationTypeDomainPropertyId = new Guid(0xf392f7b8, 0x9083, 0x4800, 0xb2, 0x2c, 0xbc, 0x1e, 0x7c, 0x76, 0xe6, 0x7f);

		/// <summary>
		/// SourceCustomRelationType is stored as free text, not as an enum like SourceQuery, and
		/// starts as "".
		/// </summary>
		private string sourceCustomRelationTypePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom relation type of the source side.
		/// </summary>
		[DomainObjectId("f392f7b8-9083-4800-b22c-bc1e7c76e67f")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomRelationType.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomRelationType.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomRelationType.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomRelationType
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomRelationTypePropertyStorage; }
			// Sends the text through SourceCustomRelationTypePropertyHandler without checking it.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomRelationTypePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the string SourceCustomRelationType.
		/// </summary>
		internal sealed class SourceCustomRelationTypePropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourceCustomRelationTypePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomRelationTypeDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomRelationTypePropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// An unchanged value returns early. Any other value, null included, is written and
				// announced.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.sourceCustomRelationTypePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourceCustomRelationType handler.
			/// </summary>
			public static readonly SourceCustomRelationTypePropertyHandler Instance = new SourceCustomRelationTypePropertyHandler();
		}

		#endregion // SourceCustomRelationType domain property handler

		#region SourceCustomOrderBy domain property handler

		/// <summary>
		/// SourceCustomOrderBy domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomOrderByDomainPropertyId = new Guid(0xf2146c21, 0x0e5c, 0x4801, 0xb6, 0x9a, 0xeb, 0x7a, 0xff, 0x59, 0x68, 0xd9);

		/// <summary>
		/// SourceCustomOrderBy starts as "" and is separate from SourceOrderBy.
		/// </summary>
		private string sourceCustomOrderByPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom order-by clause of the source side.
		/// </summary>
		[DomainObjectId("f2146c21-0e5c-4801-b69a-eb7aff5968d9")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomOrderBy.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomOrderBy.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomOrderBy.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomOrderBy
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomOrderByPropertyStorage; }
			// Delegates to SourceCustomOrderByPropertyHandler.Instance.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomOrderByPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for SourceCustomOrderBy, bound to sourceCustomOrderByPropertyStorage.
		/// </summary>
		internal sealed class SourceCustomOrderByPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourceCustomOrderByPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomOrderByDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomOrderByPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Equal text is ignored, so assigning "" to a new link raises no notifications.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.sourceCustomOrderByPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourceCustomOrderBy handler.
			/// </summary>
			public static readonly SourceCustomOrderByPropertyHandler Instance = new SourceCustomOrderByPropertyHandler();
		}

		#endregion // SourceCustomOrderBy domain property handler

		#region SourceCustomProperty domain property handler

		/// <summary>
		/// SourceCustomProperty domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomPropertyDomainPropertyId = new Guid(0x27b99f97, 0xb589, 0x46ee, 0xb1, 0x89, 0xfd, 0xfa, 0xc4, 0x28, 0x76, 0x7d);

		/// <summary>
		/// SourceCustomProperty starts as an empty string, like every other string setting on this
		/// link.
		/// </summary>
		private string sourceCustomPropertyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom property of the source side.
		/// </summary>
		[DomainObjectId("27b99f97-b589-46ee-b189-fdfac428767d")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomProperty.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomProperty.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToOneRelation/SourceCustomProperty.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomProperty
		{
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomPropertyPropertyStorage; }
			// Sends the value through SourceCustomPropertyPropertyHandler so the change is
			// announced.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomPropertyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for SourceCustomProperty, bound to SourceCustomPropertyDomainPropertyId.
		/// </summary>
		internal sealed class SourceCustomPropertyPropertyHandler : DomainPropertyValueHandler<ManyToOneRelation, string>
		{
			private SourceCustomPropertyPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomPropertyDomainPropertyId; }
			}

			public sealed override string GetValue(ManyToOneRelation element)
			{
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomPropertyPropertyStorage;
			}

			public sealed override void SetValue(ManyToOneRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// As in every handler here, the field is written only when the new value differs
				// from the stored one, and always between the two notifications.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.sourceCustomPropertyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared SourceCustomProperty handler.
			/// </summary>
			public static readonly SourceCustomPropertyPropertyHandler Instance = new SourceCustomPropertyPropertyHandler();
		}

		#endregion // SourceCustomProperty domain property handler

		#region GetLinksTo methods

		/// <summary>
		/// Gets all ManyToOneRelation links in which the given ModelInterface plays the Source role.
		/// </summary>
		[Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<ManyToOneRelation> GetLinksToTargets(ModelInterface sourceInstance)
		{
			// Returns the links in which sourceInstance plays the Source role, which are the links
			// behind the Targets navigation property named on that role. Duplicates are allowed,
			// so the same target can appear through more than one link. The collection is
			// read-only; to add a link, construct a new ManyToOneRelation.
			return DomainRoleInfo.GetElementLinks<ManyToOneRelation>(sourceInstance, SourceDomainRoleId);
		}

		/// <summary>
		/// Gets all ManyToOneRelation links in which the given ModelInterface plays the Target role.
		/// </summary>
		[Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<ManyToOneRelation> GetLinksToSources(ModelInterface targetInstance)
		{
			// Looks links up by TargetDomainRoleId, so it returns the links in which
			// targetInstance is the one side. These are the links behind the Sources navigation
			// property, and each one's Source gives a many-side element.
			return DomainRoleInfo.GetElementLinks<ManyToOneRelation>(targetInstance, TargetDomainRoleId);
		}

		#endregion // GetLinksTo methods
	}
}
