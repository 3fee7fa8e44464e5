/*
 * Defines a link type in a Visual Studio modeling store that joins two ModelInterface elements.
 * Either end may take part in any number of links, and more than one link between the same pair is
 * allowed. The two ends are read and written through DomainRoleInfo by the source and target role
 * ids, and static helpers return either the elements at the opposite end or the link objects
 * themselves. Each of the eighteen settable properties keeps its value in a private field that its
 * getter reads directly. Its setter goes through a nested singleton handler, which compares old
 * and new values and brackets the field write with the base handler's ValueChanging and
 * ValueChanged calls.
 */
namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Diagnostics = global::System.Diagnostics;

	/// <summary>
	/// DomainRelationship ManyToManyRelation.
	/// </summary>
	[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("0cc18f75-2b72-4d21-9d40-918582a02ec6")]
	[CLSCompliant(true)]
	[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainRelationship(AllowsDuplicates = true)]
	public class ManyToManyRelation : ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ManyToManyRelation domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x0cc18f75, 0x2b72, 0x4d21, 0x9d, 0x40, 0x91, 0x85, 0x82, 0xa0, 0x2e, 0xc6);

		/// <summary>
		/// ManyToManyRelation constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ManyToManyRelation(Store store, params RoleAssignment[] roleAssignments) :
				base((store == null ? null : store.DefaultPartition), roleAssignments, null)
		{ }

		/// <summary>
		/// ManyToManyRelation constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link is created..</param>
		public ManyToManyRelation(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : base((store == null ? null : store.DefaultPartition), roleAssignments, propertyAssignments)
		{ }

		/// <summary>
		/// ManyToManyRelation constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ManyToManyRelation(Partition partition, params RoleAssignment[] roleAssignments)
            : base(partition, roleAssignments, null)
		{ }

		/// <summary>
		/// ManyToManyRelation constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link is created..</param>
		public ManyToManyRelation(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
		{ }

		/// <summary>
		/// ManyToManyRelation constructor.
		/// </summary>
		/// <param name="source">First end of the link.</param>
		/// <param name="target">Second end of the link.</param>
		public ManyToManyRelation(ModelInterface source, ModelInterface target)
            : base((source == null ? null : source.Partition), new RoleAssignment[]{new RoleAssignment(SourceDomainRoleId, source), new RoleAssignment(TargetDomainRoleId, target)}, null)
		{ }

		#endregion // Constructor, domain class Id

		#region Source domain role handler

		/// <summary>
		/// Source domain role Id.
		/// </summary>
		public static readonly Guid SourceDomainRoleId = new Guid(0x6a676087, 0xa600, 0x4022, 0xa9, 0xc9, 0xf0, 0xe4, 0x97, 0xb1, 0x17, 0xa3);

		/// <summary>
		/// Gets and sets the ModelInterface at the Source end of the ManyToManyRelation relationship.
		/// </summary>
		[DomainObjectId("6a676087-a600-4022-a9c9-f0e497b117a3")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/Source.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/Source.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.SourceRole, PropertyName = "ManyToManyTargets", PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.ManyToManyRelation/Source.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual ModelInterface Source
		{
			// DebuggerStepThrough makes the debugger step over this accessor. The getter asks the
			// store for whatever element plays the Source role on this link and casts it with a
			// direct cast, so a player of another type would throw InvalidCastException rather
			// than return null.
			[Diagnostics.DebuggerStepThrough]
			get { return (ModelInterface)DomainRoleInfo.GetRolePlayer(this, SourceDomainRoleId); }
			// Reassigns the Source end of this existing link to another element through
			// DomainRoleInfo. The link object stays the same, so its stored Source and Target
			// settings move with it.
			[Diagnostics.DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, SourceDomainRoleId, value); }
		}

		/// <summary>
		/// Returns a collection of ModelInterface elements connected to the Target end of the ManyToManyRelation relationship.
		/// </summary>
		[Diagnostics.DebuggerStepThrough]
		public static LinkedElementCollection<ModelInterface> GetManyToManySources(ModelInterface element)
		{
			// The element passed in is taken as the Target player, so a collection keyed on
			// TargetDomainRoleId yields the elements at the Source end of its links. For a target
			// B linked from A1 and from A2, the result holds A1 and A2. This backs the
			// ManyToManySources property name declared on the Target role.
			return new LinkedElementCollection<ModelInterface>(element, TargetDomainRoleId);
		}

		#endregion // Source domain role handler

		#region Target domain role handler

		/// <summary>
		/// Target domain role Id.
		/// </summary>
		public static readonly Guid TargetDomainRoleId = new Guid(0xd618538b, 0x7e94, 0x4f4c, 0xaf, 0xa7, 0xea, 0x71, 0x88, 0x79, 0x70, 0xb1);

		/// <summary>
		/// Gets and sets the ModelInterface at the Target end of the ManyToManyRelation relationship.
		/// </summary>
		[DomainObjectId("d618538b-7e94-4f4c-afa7-ea71887970b1")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/Target.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/Target.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.TargetRole, PropertyName = "ManyToManySources", PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.ManyToManyRelation/Target.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual ModelInterface Target
		{
			// Same lookup as the Source getter but keyed on TargetDomainRoleId, with the same
			// direct cast to ModelInterface.
			[Diagnostics.DebuggerStepThrough]
			get { return (ModelInterface)DomainRoleInfo.GetRolePlayer(this, TargetDomainRoleId); }
			// Moves only the Target end of this link. The Source end and every stored setting on
			// the link are left as they were.
			[Diagnostics.DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, TargetDomainRoleId, value); }
		}

		/// <summary>
		/// Returns a collection of ModelInterface elements connected to the Source end of the ManyToManyRelation relationship.
		/// </summary>
		[Diagnostics.DebuggerStepThrough]
		public static LinkedElementCollection<ModelInterface> GetManyToManyTargets(ModelInterface element)
		{
			// Mirror of GetManyToManySources. The element is taken as the Source player, so keying
			// on SourceDomainRoleId yields the elements at the Target end. For a source A linked
			// to B1 and to B2, the result holds B1 and B2; this backs the ManyToManyTargets
			// property name declared on the Source role.
			return new LinkedElementCollection<ModelInterface>(element, SourceDomainRoleId);
		}

		#endregion // Target domain role handler

		#region SourceQuery domain property handler

		/// <summary>
		/// SourceQuery domain property Id.
		/// </summary>
		public static readonly Guid SourceQueryDomainPropertyId = new Guid(0x3429240e, 0x5803, 0x47c0, 0xaf, 0xee, 0x30, 0xb7, 0xaa, 0x68, 0x2c, 0xea);

		/// <summary>
		/// Every new link starts with ManyToManyQuery here, which is the same value the
		/// DefaultValue attribute on SourceQuery states. If one of the two changes, the other
		/// should change with it, so the designer's idea of the default matches what a fresh link
		/// actually holds.
		/// </summary>
		private QueryType sourceQueryPropertyStorage = global::ZenbeVel.ClassDesigner.QueryType.ManyToManyQuery;

		/// <summary>
		/// Gets and sets the value of the SourceQuery domain property.
		/// </summary>
		[DomainObjectId("3429240e-5803-47c0-afee-30b7aa682cea")]
		[DefaultValue(global::ZenbeVel.ClassDesigner.QueryType.ManyToManyQuery)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceQuery.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceQuery.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceQuery.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public QueryType SourceQuery
		{
			// Reads the backing field directly instead of calling the handler's GetValue, so a
			// read raises no notification.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceQueryPropertyStorage; }
			// Every write from this property goes through the shared handler, so a real change is
			// announced through ValueChanging and ValueChanged. Assigning the field directly would
			// skip both calls.
			[Diagnostics.DebuggerStepThrough]
			set { SourceQueryPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Ties the SourceQuery property id to the sourceQueryPropertyStorage field. The property
		/// setter and any other caller holding this handler use the same GetValue and SetValue
		/// pair.
		/// </summary>
		internal sealed class SourceQueryPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, QueryType>
		{
			/// <summary>
			/// Private, so the static Instance below stays the only object of this handler type.
			/// </summary>
			private SourceQueryPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Names the domain property that the ValueChanging and ValueChanged calls in SetValue
			/// refer to.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceQueryDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored field as it is, with no conversion or default substitution.
			/// </summary>
			public sealed override QueryType GetValue(ManyToManyRelation element)
			{
				// A null element is rejected before any field access, so callers get
				// ArgumentNullException rather than NullReferenceException.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceQueryPropertyStorage;
			}

			/// <summary>
			/// Writes the value only when it differs from the current one, so repeated assignments
			/// of the same value cost nothing and announce nothing.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, QueryType newValue)
			{
				// The element is checked first, so a null element fails before any notification is
				// sent.
				if (element == null) throw new ArgumentNullException("element");
				// The old value is read through GetValue, the same path any other reader of the
				// handler uses.
				QueryType oldValue = GetValue(element);
				// For the QueryType enum, != compares the underlying values. Setting
				// ManyToManyQuery on a link that already holds ManyToManyQuery returns at once,
				// with neither ValueChanging nor ValueChanged called.
				if (newValue != oldValue)
				{
					// Called while the field still holds oldValue, so anything reacting to the
					// coming change still sees the old state on the element.
					ValueChanging(element, oldValue, newValue);
					// The actual write sits between the two notifications. Moving it before
					// ValueChanging or after ValueChanged would break that before-and-after order.
					element.sourceQueryPropertyStorage = newValue;
					// Called after the field holds newValue, so reactions that read SourceQuery
					// see the new value.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Created once when the nested class is initialized and shared by every
			/// ManyToManyRelation. It holds no per-link state, because the value always lives on
			/// the element passed in.
			/// </summary>
			public static readonly SourceQueryPropertyHandler Instance = new SourceQueryPropertyHandler();
		}

		#endregion // SourceQuery domain property handler

		#region TargetQuery domain property handler

		/// <summary>
		/// TargetQuery domain property Id.
		/// </summary>
		public static readonly Guid TargetQueryDomainPropertyId = new Guid(0x82f4ffed, 0xbd7f, 0x4775, 0x85, 0x8d, 0x49, 0x50, 0x9b, 0x0c, 0x16, 0x23);

		/// <summary>
		/// Starts at ManyToManyQuery for each new link, matching the DefaultValue attribute on
		/// TargetQuery. It is kept apart from sourceQueryPropertyStorage, so the two ends can be
		/// set to different query kinds.
		/// </summary>
		private QueryType targetQueryPropertyStorage = global::ZenbeVel.ClassDesigner.QueryType.ManyToManyQuery;

		/// <summary>
		/// Gets and sets the value of the TargetQuery domain property.
		/// </summary>
		[DomainObjectId("82f4ffed-bd7f-4775-858d-49509b0c1623")]
		[DefaultValue(global::ZenbeVel.ClassDesigner.QueryType.ManyToManyQuery)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetQuery.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetQuery.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetQuery.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public QueryType TargetQuery
		{
			// Direct field read; no handler call and no notification.
			[Diagnostics.DebuggerStepThrough]
			get { return targetQueryPropertyStorage; }
			// Routes through TargetQueryPropertyHandler, so an unchanged value is dropped and a
			// changed one is announced.
			[Diagnostics.DebuggerStepThrough]
			set { TargetQueryPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Same shape as SourceQueryPropertyHandler but bound to targetQueryPropertyStorage and
		/// TargetQueryDomainPropertyId. Editing one handler does not affect the other.
		/// </summary>
		internal sealed class TargetQueryPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, QueryType>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private TargetQueryPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Reports TargetQueryDomainPropertyId, so notifications from this handler are
			/// attributed to TargetQuery and not to SourceQuery.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetQueryDomainPropertyId; }
			}

			/// <summary>
			/// Returns the target-side query field for the given link.
			/// </summary>
			public sealed override QueryType GetValue(ManyToManyRelation element)
			{
				// Throws ArgumentNullException for a null element.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetQueryPropertyStorage;
			}

			/// <summary>
			/// Updates the target-side query kind with the same compare, notify, write, notify
			/// order as SourceQuery.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, QueryType newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Fetches the current value first so that an unchanged assignment can be dropped.
				QueryType oldValue = GetValue(element);
				// Enum comparison by value: changing from ManyToManyQuery to any other QueryType
				// member passes this test once, and assigning that member again afterwards does
				// not.
				if (newValue != oldValue)
				{
					// Runs before the write while TargetQuery still shows the previous kind.
					ValueChanging(element, oldValue, newValue);
					// Only this field changes. SourceQuery is untouched even when the two held the
					// same value.
					element.targetQueryPropertyStorage = newValue;
					// Runs after the write with both values passed, so listeners can tell what the
					// kind changed from.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Single shared handler used by the TargetQuery setter for every link.
			/// </summary>
			public static readonly TargetQueryPropertyHandler Instance = new TargetQueryPropertyHandler();
		}

		#endregion // TargetQuery domain property handler

		#region SourceRelationKey domain property handler

		/// <summary>
		/// SourceRelationKey domain property Id.
		/// </summary>
		public static readonly Guid SourceRelationKeyDomainPropertyId = new Guid(0x0ff3bae7, 0xd8c5, 0x4d16, 0x8b, 0x69, 0xc8, 0x24, 0xf4, 0x0e, 0xfc, 0x36);

		/// <summary>
		/// Starts as an empty string, not null. Unlike the query and flag properties, the
		/// SourceRelationKey property carries no DefaultValue attribute.
		/// </summary>
		private string sourceRelationKeyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the SourceRelationKey domain property.
		/// </summary>
		[DomainObjectId("0ff3bae7-d8c5-4d16-8b69-c824f40efc36")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceRelationKey.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceRelationKey.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceRelationKey.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceRelationKey
		{
			// Returns whatever string was last stored, which can be null if null was assigned,
			// because SetValue rejects only a null element.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceRelationKeyPropertyStorage; }
			// Sends the new key through the handler, so an assignment equal to the current key
			// produces no notifications.
			[Diagnostics.DebuggerStepThrough]
			set { SourceRelationKeyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side relation key string, bound to
		/// sourceRelationKeyPropertyStorage.
		/// </summary>
		internal sealed class SourceRelationKeyPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance remains the only object of this type.
			/// </summary>
			private SourceRelationKeyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Identifies SourceRelationKey in the notifications this handler sends.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceRelationKeyDomainPropertyId; }
			}

			/// <summary>
			/// Reads the stored key without trimming or replacing a null.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Throws for a null element; a null key value is still allowed.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceRelationKeyPropertyStorage;
			}

			/// <summary>
			/// Stores a new source relation key and announces it only when the text differs from
			/// the stored one.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Reads the current key so the comparison below can skip unchanged assignments.
				string oldValue = GetValue(element);
				// String != compares content with case and culture ignored in favour of exact
				// characters. "Id" to "Id" is no change, "Id" to "ID" is a change, and "" to null
				// is also a change, so clearing a key to null still notifies.
				if (newValue != oldValue)
				{
					// Raised before the new key is stored.
					ValueChanging(element, oldValue, newValue);
					// Only the source-side key is written; TargetRelationKey keeps its own field.
					element.sourceRelationKeyPropertyStorage = newValue;
					// Raised after the new key is stored, with old and new text passed.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// One handler object serves all links for this property.
			/// </summary>
			public static readonly SourceRelationKeyPropertyHandler Instance = new SourceRelationKeyPropertyHandler();
		}

		#endregion // SourceRelationKey domain property handler

		#region SourceWhere domain property handler

		/// <summary>
		/// SourceWhere domain property Id.
		/// </summary>
		public static readonly Guid SourceWhereDomainPropertyId = new Guid(0xb5bf7741, 0x7c8e, 0x4095, 0x97, 0x78, 0xdc, 0x90, 0xd9, 0xaf, 0xa6, 0x06);

		/// <summary>
		/// Each link starts with an empty source where text; there is no DefaultValue attribute on
		/// SourceWhere.
		/// </summary>
		private string sourceWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the SourceWhere domain property.
		/// </summary>
		[DomainObjectId("b5bf7741-7c8e-4095-9778-dc90d9afa606")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceWhere
		{
			// Direct field read; returns null if null was the last value assigned.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceWherePropertyStorage; }
			// Goes through the handler so that listeners are told of real changes only.
			[Diagnostics.DebuggerStepThrough]
			set { SourceWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side where text, bound to sourceWherePropertyStorage.
		/// </summary>
		internal sealed class SourceWherePropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private SourceWherePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Reports SourceWhereDomainPropertyId for this handler's notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceWhereDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored where text unchanged.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// A null element is an ArgumentNullException; the text itself may be null or
				// empty.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceWherePropertyStorage;
			}

			/// <summary>
			/// Applies a new source where text only when it differs by exact string comparison.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// The current text is fetched first to support the comparison.
				string oldValue = GetValue(element);
				// Whitespace counts: "a = 1" and "a = 1 " are different strings, so the second
				// assignment notifies even though the texts look alike.
				if (newValue != oldValue)
				{
					// Announced while sourceWherePropertyStorage still holds the old text.
					ValueChanging(element, oldValue, newValue);
					// The field is the only storage for this value; nothing else on the link is
					// changed.
					element.sourceWherePropertyStorage = newValue;
					// Announced once the new text is in place.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared singleton used by the SourceWhere setter.
			/// </summary>
			public static readonly SourceWherePropertyHandler Instance = new SourceWherePropertyHandler();
		}

		#endregion // SourceWhere domain property handler

		#region SourceLazyLoad domain property handler

		/// <summary>
		/// SourceLazyLoad domain property Id.
		/// </summary>
		public static readonly Guid SourceLazyLoadDomainPropertyId = new Guid(0x08ecc407, 0x8387, 0x4fc4, 0x81, 0xc1, 0xcc, 0x82, 0x84, 0x08, 0x60, 0xbe);

		/// <summary>
		/// True for every new link, matching DefaultValue(true) on SourceLazyLoad. Changing one
		/// without the other would make the designer report a different default than links really
		/// start with.
		/// </summary>
		private bool sourceLazyLoadPropertyStorage = true;

		/// <summary>
		/// Gets and sets the value of the SourceLazyLoad domain property.
		/// </summary>
		[DomainObjectId("08ecc407-8387-4fc4-81c1-cc82840860be")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceLazyLoad.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceLazyLoad.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceLazyLoad.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool SourceLazyLoad
		{
			// Returns the stored flag without going through the handler.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceLazyLoadPropertyStorage; }
			// Handler route means only an actual flip between true and false is announced.
			[Diagnostics.DebuggerStepThrough]
			set { SourceLazyLoadPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side lazy-load flag, bound to sourceLazyLoadPropertyStorage.
		/// </summary>
		internal sealed class SourceLazyLoadPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, bool>
		{
			/// <summary>
			/// Private, so Instance is the only object of this type.
			/// </summary>
			private SourceLazyLoadPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Names SourceLazyLoad in this handler's notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceLazyLoadDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored flag for the given link.
			/// </summary>
			public sealed override bool GetValue(ManyToManyRelation element)
			{
				// Throws for a null element before reading the flag.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceLazyLoadPropertyStorage;
			}

			/// <summary>
			/// Flips the stored flag only when the new value differs from the current one.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Reads the current flag so that an unchanged assignment can be skipped.
				bool oldValue = GetValue(element);
				// With a bool only two outcomes exist: setting true on a fresh link, which already
				// holds true, is a no-op, while setting false passes once and a second false is
				// again a no-op.
				if (newValue != oldValue)
				{
					// Raised before the flag is changed.
					ValueChanging(element, oldValue, newValue);
					// Writes the flag; the target-side lazy-load flag is independent and keeps its
					// own value.
					element.sourceLazyLoadPropertyStorage = newValue;
					// Raised after the flag is changed, with both the old and new flag passed.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler used by the SourceLazyLoad setter for all links.
			/// </summary>
			public static readonly SourceLazyLoadPropertyHandler Instance = new SourceLazyLoadPropertyHandler();
		}

		#endregion // SourceLazyLoad domain property handler

		#region SourceIsSerialization domain property handler

		/// <summary>
		/// SourceIsSerialization domain property Id.
		/// </summary>
		public static readonly Guid SourceIsSerializationDomainPropertyId = new Guid(0x323a0904, 0xccc7, 0x4075, 0x9d, 0xe1, 0xdc, 0xfa, 0xb1, 0xda, 0x0f, 0x83);

		/// <summary>
		/// True for each new link, as DefaultValue(true) on SourceIsSerialization also states; keep
		/// the two in step.
		/// </summary>
		private bool sourceIsSerializationPropertyStorage = true;

		/// <summary>
		/// Gets and sets the value of the SourceIsSerialization domain property.
		/// </summary>
		[DomainObjectId("323a0904-ccc7-4075-9de1-dcfab1da0f83")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceIsSerialization.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceIsSerialization.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceIsSerialization.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool SourceIsSerialization
		{
			// Direct field read of the source-side serialization flag.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceIsSerializationPropertyStorage; }
			// Routes writes through the handler so that only real changes are announced.
			[Diagnostics.DebuggerStepThrough]
			set { SourceIsSerializationPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side serialization flag, bound to
		/// sourceIsSerializationPropertyStorage.
		/// </summary>
		internal sealed class SourceIsSerializationPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, bool>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private SourceIsSerializationPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Identifies SourceIsSerialization in the notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceIsSerializationDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored flag.
			/// </summary>
			public sealed override bool GetValue(ManyToManyRelation element)
			{
				// Null element check, as in the other handlers.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceIsSerializationPropertyStorage;
			}

			/// <summary>
			/// Changes the flag only when the requested value differs from the stored one.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Current value read first for the comparison.
				bool oldValue = GetValue(element);
				// A link still at its initial true ignores an assignment of true; false passes
				// this test.
				if (newValue != oldValue)
				{
					// Sent before the write.
					ValueChanging(element, oldValue, newValue);
					// Only the source-side serialization flag changes here.
					element.sourceIsSerializationPropertyStorage = newValue;
					// Sent after the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// One handler shared by all links.
			/// </summary>
			public static readonly SourceIsSerializationPropertyHandler Instance = new SourceIsSerializationPropertyHandler();
		}

		#endregion // SourceIsSerialization domain property handler

		#region TargetRelationKey domain property handler

		/// <summary>
		/// TargetRelationKey domain property Id.
		/// </summary>
		public static readonly Guid TargetRelationKeyDomainPropertyId = new Guid(0xe362d07d, 0xf142, 0x4449, 0x95, 0x48, 0x35, 0x80, 0xe3, 0xe5, 0x07, 0x3d);

		/// <summary>
		/// Empty string for each new link; TargetRelationKey has no DefaultValue attribute.
		/// </summary>
		private string targetRelationKeyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the TargetRelationKey domain property.
		/// </summary>
		[DomainObjectId("e362d07d-f142-4449-9548-3580e3e5073d")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetRelationKey.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetRelationKey.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetRelationKey.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetRelationKey
		{
			// Returns the stored target-side key, which may be null after a null assignment.
			[Diagnostics.DebuggerStepThrough]
			get { return targetRelationKeyPropertyStorage; }
			// Sends the key through the handler so that unchanged assignments are ignored.
			[Diagnostics.DebuggerStepThrough]
			set { TargetRelationKeyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side relation key, bound to targetRelationKeyPropertyStorage.
		/// </summary>
		internal sealed class TargetRelationKeyPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the only object of this type.
			/// </summary>
			private TargetRelationKeyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Reports TargetRelationKeyDomainPropertyId, keeping these notifications apart from
			/// those of SourceRelationKey.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetRelationKeyDomainPropertyId; }
			}

			/// <summary>
			/// Returns the target-side key as stored.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Null element check before the field is read.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetRelationKeyPropertyStorage;
			}

			/// <summary>
			/// Stores a new target relation key when its text differs from the current one.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Fetches the current key for the comparison.
				string oldValue = GetValue(element);
				// Exact string comparison: an equal key notifies nothing, while a case change or a
				// switch between "" and null notifies once.
				if (newValue != oldValue)
				{
					// Announced before the key is replaced.
					ValueChanging(element, oldValue, newValue);
					// Writes only the target-side key.
					element.targetRelationKeyPropertyStorage = newValue;
					// Announced after the key is replaced.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Single shared handler for TargetRelationKey.
			/// </summary>
			public static readonly TargetRelationKeyPropertyHandler Instance = new TargetRelationKeyPropertyHandler();
		}

		#endregion // TargetRelationKey domain property handler

		#region TargetWhere domain property handler

		/// <summary>
		/// TargetWhere domain property Id.
		/// </summary>
		public static readonly Guid TargetWhereDomainPropertyId = new Guid(0x79a9b5fa, 0xf519, 0x4ead, 0x90, 0xdb, 0x37, 0x3a, 0xed, 0x5d, 0xd9, 0x5d);

		/// <summary>
		/// Each link starts with an empty target where text; no DefaultValue attribute is declared
		/// for it.
		/// </summary>
		private string targetWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the TargetWhere domain property.
		/// </summary>
		[DomainObjectId("79a9b5fa-f519-4ead-90db-373aed5dd95d")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetWhere
		{
			// Returns the stored target where text directly.
			[Diagnostics.DebuggerStepThrough]
			get { return targetWherePropertyStorage; }
			// Handler route means that writing the same text again does nothing.
			[Diagnostics.DebuggerStepThrough]
			set { TargetWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side where text, bound to targetWherePropertyStorage.
		/// </summary>
		internal sealed class TargetWherePropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private TargetWherePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Identifies TargetWhere in this handler's notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetWhereDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text for the given link.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Rejects a null element; a null text is accepted by SetValue.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetWherePropertyStorage;
			}

			/// <summary>
			/// Replaces the target where text when it differs by exact comparison.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Current text read first.
				string oldValue = GetValue(element);
				// Leading or trailing spaces, or a change of case, are enough to count as a change
				// here.
				if (newValue != oldValue)
				{
					// Raised while the old text is still stored.
					ValueChanging(element, oldValue, newValue);
					// Only targetWherePropertyStorage is written.
					element.targetWherePropertyStorage = newValue;
					// Raised after the new text is stored.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared singleton behind the TargetWhere setter.
			/// </summary>
			public static readonly TargetWherePropertyHandler Instance = new TargetWherePropertyHandler();
		}

		#endregion // TargetWhere domain property handler

		#region TargetLazyLoad domain property handler

		/// <summary>
		/// TargetLazyLoad domain property Id.
		/// </summary>
		public static readonly Guid TargetLazyLoadDomainPropertyId = new Guid(0x2972d987, 0xaf45, 0x4912, 0xb7, 0xc0, 0xe5, 0x3c, 0xe6, 0x83, 0xe6, 0xfd);

		/// <summary>
		/// True for each new link, matching DefaultValue(true) on TargetLazyLoad. The flag is
		/// independent of SourceLazyLoad.
		/// </summary>
		private bool targetLazyLoadPropertyStorage = true;

		/// <summary>
		/// Gets and sets the value of the TargetLazyLoad domain property.
		/// </summary>
		[DomainObjectId("2972d987-af45-4912-b7c0-e53ce683e6fd")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetLazyLoad.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetLazyLoad.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetLazyLoad.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool TargetLazyLoad
		{
			// Returns the target-side lazy-load flag without a handler call.
			[Diagnostics.DebuggerStepThrough]
			get { return targetLazyLoadPropertyStorage; }
			// Writes go through the handler so that a repeated value is not announced.
			[Diagnostics.DebuggerStepThrough]
			set { TargetLazyLoadPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side lazy-load flag, bound to targetLazyLoadPropertyStorage.
		/// </summary>
		internal sealed class TargetLazyLoadPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, bool>
		{
			/// <summary>
			/// Private, so Instance is the only object of this type.
			/// </summary>
			private TargetLazyLoadPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Names TargetLazyLoad in the notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetLazyLoadDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored flag.
			/// </summary>
			public sealed override bool GetValue(ManyToManyRelation element)
			{
				// Throws for a null element.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetLazyLoadPropertyStorage;
			}

			/// <summary>
			/// Changes the target-side flag only when the value actually differs.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Reads the current flag for the comparison.
				bool oldValue = GetValue(element);
				// Example: a link at its initial true ignores an assignment of true, and an
				// assignment of false changes it and notifies once.
				if (newValue != oldValue)
				{
					// Sent before the flag changes.
					ValueChanging(element, oldValue, newValue);
					// The source-side lazy-load flag is not touched.
					element.targetLazyLoadPropertyStorage = newValue;
					// Sent after the flag changes.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// One handler for all links.
			/// </summary>
			public static readonly TargetLazyLoadPropertyHandler Instance = new TargetLazyLoadPropertyHandler();
		}

		#endregion // TargetLazyLoad domain property handler

		#region TargetIsSerialization domain property handler

		/// <summary>
		/// TargetIsSerialization domain property Id.
		/// </summary>
		public static readonly Guid TargetIsSerializationDomainPropertyId = new Guid(0x44c70a90, 0xeb70, 0x4286, 0xb2, 0xba, 0x26, 0xaf, 0x5b, 0x3d, 0xd2, 0x59);

		/// <summary>
		/// True on each new link, as DefaultValue(true) on TargetIsSerialization also states.
		/// </summary>
		private bool targetIsSerializationPropertyStorage = true;

		/// <summary>
		/// Gets and sets the value of the TargetIsSerialization domain property.
		/// </summary>
		[DomainObjectId("44c70a90-eb70-4286-b2ba-26af5b3dd259")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetIsSerialization.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetIsSerialization.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetIsSerialization.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool TargetIsSerialization
		{
			// Returns the target-side serialization flag directly.
			[Diagnostics.DebuggerStepThrough]
			get { return targetIsSerializationPropertyStorage; }
			// Routed through the handler so that only real flips are announced.
			[Diagnostics.DebuggerStepThrough]
			set { TargetIsSerializationPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side serialization flag, bound to
		/// targetIsSerializationPropertyStorage.
		/// </summary>
		internal sealed class TargetIsSerializationPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, bool>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private TargetIsSerializationPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Identifies TargetIsSerialization in this handler's notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetIsSerializationDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored flag.
			/// </summary>
			public sealed override bool GetValue(ManyToManyRelation element)
			{
				// Null element check.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetIsSerializationPropertyStorage;
			}

			/// <summary>
			/// Writes the new flag only when it differs from the current one.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// The current flag is fetched first.
				bool oldValue = GetValue(element);
				// An assignment equal to the stored flag returns here with no notification.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only the target-side serialization flag changes.
					element.targetIsSerializationPropertyStorage = newValue;
					// After the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler for TargetIsSerialization.
			/// </summary>
			public static readonly TargetIsSerializationPropertyHandler Instance = new TargetIsSerializationPropertyHandler();
		}

		#endregion // TargetIsSerialization domain property handler

		#region SourceCustomWhere domain property handler

		/// <summary>
		/// SourceCustomWhere domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomWhereDomainPropertyId = new Guid(0x42329f49, 0xea08, 0x41e9, 0xb3, 0xca, 0xc6, 0xe5, 0xd4, 0x03, 0xa0, 0x68);

		/// <summary>
		/// Empty string for each new link; SourceCustomWhere carries no DefaultValue attribute. It
		/// is stored apart from SourceWhere, so the two texts can differ.
		/// </summary>
		private string sourceCustomWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the SourceCustomWhere domain property.
		/// </summary>
		[DomainObjectId("42329f49-ea08-41e9-b3ca-c6e5d403a068")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomWhere
		{
			// Returns the stored custom where text, which may be null after a null assignment.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomWherePropertyStorage; }
			// Handler route skips unchanged assignments.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side custom where text, bound to
		/// sourceCustomWherePropertyStorage.
		/// </summary>
		internal sealed class SourceCustomWherePropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the only object of this type.
			/// </summary>
			private SourceCustomWherePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Reports SourceCustomWhereDomainPropertyId for the notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomWhereDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text for the given link.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Rejects a null element.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomWherePropertyStorage;
			}

			/// <summary>
			/// Replaces the text when it differs by exact string comparison.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Reads the current text for the comparison.
				string oldValue = GetValue(element);
				// Setting the same characters again does nothing; any difference, including null
				// against "", is treated as a change.
				if (newValue != oldValue)
				{
					// Raised while the old text is in place.
					ValueChanging(element, oldValue, newValue);
					// Writes only this field; SourceWhere keeps its own value.
					element.sourceCustomWherePropertyStorage = newValue;
					// Raised after the new text is stored.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Single handler used by all links.
			/// </summary>
			public static readonly SourceCustomWherePropertyHandler Instance = new SourceCustomWherePropertyHandler();
		}

		#endregion // SourceCustomWhere domain property handler

		#region SourceCustomRelationType domain property handler

		/// <summary>
		/// SourceCustomRelationType domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomRelationTypeDomainPropertyId = new Guid(0x1cc5366b, 0xf8d5, 0x46ed, 0x93, 0x83, 0xd1, 0x9f, 0x9c, 0x8a, 0x59, 0xf7);

		/// <summary>
		/// Each link starts with an empty source custom relation type text; no DefaultValue
		/// attribute is declared.
		/// </summary>
		private string sourceCustomRelationTypePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the SourceCustomRelationType domain property.
		/// </summary>
		[DomainObjectId("1cc5366b-f8d5-46ed-9383-d19f9c8a59f7")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomRelationType.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomRelationType.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomRelationType.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomRelationType
		{
			// Returns the stored text directly.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomRelationTypePropertyStorage; }
			// Handler route announces only real changes.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomRelationTypePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side custom relation type text, bound to
		/// sourceCustomRelationTypePropertyStorage.
		/// </summary>
		internal sealed class SourceCustomRelationTypePropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private SourceCustomRelationTypePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Names SourceCustomRelationType in this handler's notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomRelationTypeDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text unchanged.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Null element check.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomRelationTypePropertyStorage;
			}

			/// <summary>
			/// Stores new text only when it differs from the current text.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Current text read first.
				string oldValue = GetValue(element);
				// Exact comparison, so a case-only edit still counts as a change.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only this field is written.
					element.sourceCustomRelationTypePropertyStorage = newValue;
					// After the write, with old and new text passed.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared singleton for SourceCustomRelationType.
			/// </summary>
			public static readonly SourceCustomRelationTypePropertyHandler Instance = new SourceCustomRelationTypePropertyHandler();
		}

		#endregion // SourceCustomRelationType domain property handler

		#region SourceCustomOrderBy domain property handler

		/// <summary>
		/// SourceCustomOrderBy domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomOrderByDomainPropertyId = new Guid(0x10d44516, 0x6efd, 0x4ec6, 0xb3, 0x4a, 0xd1, 0xc8, 0x55, 0xd3, 0xfa, 0xa3);

		/// <summary>
		/// Empty string on each new link; no DefaultValue attribute is declared for
		/// SourceCustomOrderBy.
		/// </summary>
		private string sourceCustomOrderByPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the SourceCustomOrderBy domain property.
		/// </summary>
		[DomainObjectId("10d44516-6efd-4ec6-b34a-d1c855d3faa3")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomOrderBy.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomOrderBy.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomOrderBy.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomOrderBy
		{
			// Returns the stored order-by text.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomOrderByPropertyStorage; }
			// Writes pass through the handler so that a repeated value is ignored.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomOrderByPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side custom order-by text, bound to
		/// sourceCustomOrderByPropertyStorage.
		/// </summary>
		internal sealed class SourceCustomOrderByPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the only object of this type.
			/// </summary>
			private SourceCustomOrderByPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Identifies SourceCustomOrderBy in notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomOrderByDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Throws for a null element.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomOrderByPropertyStorage;
			}

			/// <summary>
			/// Replaces the text when it differs by exact comparison.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Fetches the current text.
				string oldValue = GetValue(element);
				// Unchanged text stops here; changed or null-versus-empty text continues to the
				// notifications.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only the source-side order-by field changes.
					element.sourceCustomOrderByPropertyStorage = newValue;
					// After the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// One handler shared by all links.
			/// </summary>
			public static readonly SourceCustomOrderByPropertyHandler Instance = new SourceCustomOrderByPropertyHandler();
		}

		#endregion // SourceCustomOrderBy domain property handler

		#region SourceCustomProperty domain property handler

		/// <summary>
		/// SourceCustomProperty domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomPropertyDomainPropertyId = new Guid(0xcb1329b5, 0x00f3, 0x44e9, 0xb0, 0xd3, 0x90, 0x57, 0xd3, 0x99, 0xa2, 0x48);

		/// <summary>
		/// Empty string for each new link; SourceCustomProperty has no DefaultValue attribute.
		/// </summary>
		private string sourceCustomPropertyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the SourceCustomProperty domain property.
		/// </summary>
		[DomainObjectId("cb1329b5-00f3-44e9-b0d3-9057d399a248")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomProperty.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomProperty.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/SourceCustomProperty.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomProperty
		{
			// Returns the stored text directly.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomPropertyPropertyStorage; }
			// Routed through the handler so that listeners hear only real changes.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomPropertyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source-side custom property text, bound to
		/// sourceCustomPropertyPropertyStorage.
		/// </summary>
		internal sealed class SourceCustomPropertyPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private SourceCustomPropertyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Reports SourceCustomPropertyDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomPropertyDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Null element check.
				if (element == null) throw new ArgumentNullException("element");

				return element.sourceCustomPropertyPropertyStorage;
			}

			/// <summary>
			/// Stores a differing text and announces it.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Current text read for the comparison.
				string oldValue = GetValue(element);
				// Same exact comparison as the other string handlers; equal text produces no
				// notification.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only this field changes.
					element.sourceCustomPropertyPropertyStorage = newValue;
					// After the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared singleton for SourceCustomProperty.
			/// </summary>
			public static readonly SourceCustomPropertyPropertyHandler Instance = new SourceCustomPropertyPropertyHandler();
		}

		#endregion // SourceCustomProperty domain property handler

		#region TargetCustomWhere domain property handler

		/// <summary>
		/// TargetCustomWhere domain property Id.
		/// </summary>
		public static readonly Guid TargetCustomWhereDomainPropertyId = new Guid(0xa93d4aae, 0x9ccb, 0x434b, 0x97, 0x79, 0x88, 0xc8, 0x6c, 0x30, 0x67, 0xde);

		/// <summary>
		/// Empty string on each new link; it is separate from TargetWhere and from the source-side
		/// custom where text.
		/// </summary>
		private string targetCustomWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the TargetCustomWhere domain property.
		/// </summary>
		[DomainObjectId("a93d4aae-9ccb-434b-9779-88c86c3067de")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetCustomWhere
		{
			// Returns the stored target custom where text.
			[Diagnostics.DebuggerStepThrough]
			get { return targetCustomWherePropertyStorage; }
			// Handler route drops unchanged assignments.
			[Diagnostics.DebuggerStepThrough]
			set { TargetCustomWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side custom where text, bound to
		/// targetCustomWherePropertyStorage.
		/// </summary>
		internal sealed class TargetCustomWherePropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the only object of this type.
			/// </summary>
			private TargetCustomWherePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Names TargetCustomWhere in the notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetCustomWhereDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Rejects a null element.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetCustomWherePropertyStorage;
			}

			/// <summary>
			/// Replaces the text when it differs by exact comparison.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Current text fetched first.
				string oldValue = GetValue(element);
				// Example: from "" to "x" notifies once, and a second "x" does nothing.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only the target-side custom where field changes.
					element.targetCustomWherePropertyStorage = newValue;
					// After the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// One handler for all links.
			/// </summary>
			public static readonly TargetCustomWherePropertyHandler Instance = new TargetCustomWherePropertyHandler();
		}

		#endregion // TargetCustomWhere domain property handler

		#region TargetCustomRelationType domain property handler

		/// <summary>
		/// TargetCustomRelationType domain property Id.
		/// </summary>
		public static readonly Guid TargetCustomRelationTypeDomainPropertyId = new Guid(0x2ed1322b, 0x61f1, 0x4edc, 0xa2, 0x87, 0x4a, 0x3d, 0x30, 0x52, 0x9d, 0x77);

		/// <summary>
		/// Empty string on each new link; there is no DefaultValue attribute.
		/// </summary>
		private string targetCustomRelationTypePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the TargetCustomRelationType domain property.
		/// </summary>
		[DomainObjectId("2ed1322b-61f1-4edc-a287-4a3d30529d77")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomRelationType.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomRelationType.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomRelationType.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetCustomRelationType
		{
			// Returns the stored target custom relation type text.
			[Diagnostics.DebuggerStepThrough]
			get { return targetCustomRelationTypePropertyStorage; }
			// Writes pass through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetCustomRelationTypePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side custom relation type text, bound to
		/// targetCustomRelationTypePropertyStorage.
		/// </summary>
		internal sealed class TargetCustomRelationTypePropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private TargetCustomRelationTypePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Identifies TargetCustomRelationType in notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetCustomRelationTypeDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Null element check.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetCustomRelationTypePropertyStorage;
			}

			/// <summary>
			/// Stores a differing text and announces it.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Reads the current text.
				string oldValue = GetValue(element);
				// Equal text ends the call with no notification.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only this field is written.
					element.targetCustomRelationTypePropertyStorage = newValue;
					// After the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared singleton for TargetCustomRelationType.
			/// </summary>
			public static readonly TargetCustomRelationTypePropertyHandler Instance = new TargetCustomRelationTypePropertyHandler();
		}

		#endregion // TargetCustomRelationType domain property handler

		#region TargetCustomOrderBy domain property handler

		/// <summary>
		/// TargetCustomOrderBy domain property Id.
		/// </summary>
		public static readonly Guid TargetCustomOrderByDomainPropertyId = new Guid(0xb1df7d3f, 0x453f, 0x494e, 0x94, 0x5f, 0x7c, 0x77, 0x08, 0x29, 0x88, 0x0c);

		/// <summary>
		/// Empty string on each new link; no DefaultValue attribute.
		/// </summary>
		private string targetCustomOrderByPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the TargetCustomOrderBy domain property.
		/// </summary>
		[DomainObjectId("b1df7d3f-453f-494e-945f-7c770829880c")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomOrderBy.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomOrderBy.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomOrderBy.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetCustomOrderBy
		{
			// Returns the stored target order-by text.
			[Diagnostics.DebuggerStepThrough]
			get { return targetCustomOrderByPropertyStorage; }
			// Handler route announces only real changes.
			[Diagnostics.DebuggerStepThrough]
			set { TargetCustomOrderByPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side custom order-by text, bound to
		/// targetCustomOrderByPropertyStorage.
		/// </summary>
		internal sealed class TargetCustomOrderByPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the only object of this type.
			/// </summary>
			private TargetCustomOrderByPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Reports TargetCustomOrderByDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetCustomOrderByDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Throws for a null element.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetCustomOrderByPropertyStorage;
			}

			/// <summary>
			/// Replaces the text when it differs by exact comparison.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Current text read first.
				string oldValue = GetValue(element);
				// Null and "" are distinct here, so clearing the text either way notifies once.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only this field changes.
					element.targetCustomOrderByPropertyStorage = newValue;
					// After the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// One handler shared by all links.
			/// </summary>
			public static readonly TargetCustomOrderByPropertyHandler Instance = new TargetCustomOrderByPropertyHandler();
		}

		#endregion // TargetCustomOrderBy domain property handler

		#region TargetCustomProperty domain property handler

		/// <summary>
		/// TargetCustomProperty domain property Id.
		/// </summary>
		public static readonly Guid TargetCustomPropertyDomainPropertyId = new Guid(0x9f6c2de0, 0x6573, 0x4ed3, 0x8a, 0xba, 0xa3, 0xd1, 0xaf, 0xc9, 0xb5, 0x24);

		/// <summary>
		/// Empty string on each new link; no DefaultValue attribute.
		/// </summary>
		private string targetCustomPropertyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets and sets the value of the TargetCustomProperty domain property.
		/// </summary>
		[DomainObjectId("9f6c2de0-6573-4ed3-8aba-a3d1afc9b524")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomProperty.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomProperty.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.ManyToManyRelation/TargetCustomProperty.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetCustomProperty
		{
			// Returns the stored target custom property text.
			[Diagnostics.DebuggerStepThrough]
			get { return targetCustomPropertyPropertyStorage; }
			// Writes pass through the handler so that unchanged values are dropped.
			[Diagnostics.DebuggerStepThrough]
			set { TargetCustomPropertyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target-side custom property text, bound to
		/// targetCustomPropertyPropertyStorage.
		/// </summary>
		internal sealed class TargetCustomPropertyPropertyHandler : DomainPropertyValueHandler<ManyToManyRelation, string>
		{
			/// <summary>
			/// Private, so Instance is the single object of this type.
			/// </summary>
			private TargetCustomPropertyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Names TargetCustomProperty in the notifications.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetCustomPropertyDomainPropertyId; }
			}

			/// <summary>
			/// Returns the stored text.
			/// </summary>
			public sealed override string GetValue(ManyToManyRelation element)
			{
				// Null element check.
				if (element == null) throw new ArgumentNullException("element");

				return element.targetCustomPropertyPropertyStorage;
			}

			/// <summary>
			/// Stores a differing text and announces it.
			/// </summary>
			public sealed override void SetValue(ManyToManyRelation element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// Fetches the current text.
				string oldValue = GetValue(element);
				// Exact comparison; equal text returns without notification.
				if (newValue != oldValue)
				{
					// Before the write.
					ValueChanging(element, oldValue, newValue);
					// Only this field is written.
					element.targetCustomPropertyPropertyStorage = newValue;
					// After the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared singleton for TargetCustomProperty.
			/// </summary>
			public static readonly TargetCustomPropertyPropertyHandler Instance = new TargetCustomPropertyPropertyHandler();
		}

		#endregion // TargetCustomProperty domain property handler

		#region GetLinksTo/GetLinksToTargets methods (M:N links)

		/// <summary>
		/// Gets all ManyToManyRelation links in which the given ModelInterface plays the Source role.
		/// </summary>
		/// <param name="sourceInstance">ModelInterface instance to start from.</param>
		/// <returns>ReadOnlyCollection{ManyToManyRelation}.</returns>
		[Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<ManyToManyRelation> GetLinksToManyToManyTargets(ModelInterface sourceInstance)
		{
			// Returns the link objects, not the elements at the other end, so callers can read or
			// change each link's own settings. Because duplicates are allowed, a source linked
			// twice to the same target yields two entries here.
			return DomainRoleInfo.GetElementLinks<ManyToManyRelation>(sourceInstance, SourceDomainRoleId);
		}

		/// <summary>
		/// Gets all ManyToManyRelation links in which the given ModelInterface plays the Target role.
		/// </summary>
		/// <param name="targetInstance">ModelInterface instance to start from.</param>
		/// <returns>ReadOnlyCollection{ManyToManyRelation}.</returns>
		[Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<ManyToManyRelation> GetLinksToManyToManySources(ModelInterface targetInstance)
		{
			// Same as the previous method but looks the instance up in the Target role, giving the
			// links whose Target is this instance.
			return DomainRoleInfo.GetElementLinks<ManyToManyRelation>(targetInstance, TargetDomainRoleId);
		}
		#endregion // GetLinksTo/GetLinksToTargets methods (M:N links)

		/// <summary>
		/// Returns all ManyToManyRelation instances between a specific source and target instance.
		/// </summary>
		/// <param name="source">Instance of ModelInterface to find ManyToManyRelation links for.</param>
		/// <param name="target">Instance of ModelInterface to find ManyToManyRelation links for.</param>
		/// <returns>ReadOnlyCollection{ManyToManyRelation} of all ManyToManyRelation instances for the specified source and target instances. Returns an empty collection if no matching links are found.</returns>
		[Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<ManyToManyRelation> GetLinks(ModelInterface source, ModelInterface target)
		{
			// The matches are collected in a new list, so the result is built fresh on each call.
			List<ManyToManyRelation> links = new List<ManyToManyRelation>();
			// Only the source's links are scanned and then filtered by target. The cost grows with
			// the number of links the source has, not with the size of the model.
			foreach (ManyToManyRelation relation in DomainRoleInfo.GetElementLinks<ManyToManyRelation>(source, SourceDomainRoleId))
			{
				// Calls Equals on target, so target must be non-null whenever source has at least
				// one link. With no links the loop body never runs and a null target is never
				// touched. Example: links A→B, A→B and A→C give two matches for GetLinks(A, B).
				if (target.Equals(relation.Target))
				{
					// Every matching link is added, duplicates included, in the order the store
					// enumerated them.
					links.Add(relation);
				}
			}
			// Wrapped read-only, so callers cannot add or remove entries; with no matches the
			// collection is empty rather than null.
			return links.AsReadOnly();
		}
	}
}
