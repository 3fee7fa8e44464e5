/*
 * Defines a link in a Visual Studio Modeling SDK store that joins a source ModelInterface to a
 * target ModelInterface and carries per-side settings for that join: query kinds, key and mapping
 * names, where and order-by text, and flags such as lazy loading, serialization, nullable use and
 * containment. Each setting lives in a private field. Its public getter reads the field directly,
 * but its setter goes through a single shared nested DomainPropertyValueHandler. That handler
 * compares old and new values and, only on a real change, calls ValueChanging, writes the field
 * and calls ValueChanged. The two role properties read and write their ModelInterface through
 * DomainRoleInfo using the static role Ids, and the two static GetLinksTo methods return every
 * link in which a given interface plays one role. Both roles are declared ZeroMany and the
 * relationship allows duplicates, so these declarations alone do not limit an interface to a
 * single such link.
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
	/// DomainRelationship OneToOneRelation: a one-to-one relation from one ModelInterface to another.
	/// </summary>
	[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("5609c37b-9adc-44a4-b651-9f1e60e4760d")]
	[CLSCompliant(true)]
	[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainRelationship(AllowsDuplicates = true)]
	public class OneToOneRelation : ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// OneToOneRelation domain class Id.
		/// </summary>
		public new static readonly Guid DomainClassId = new Guid(0x5609c37b, 0x9adc, 0x44a4, 0xb6, 0x51, 0x9f, 0x1e, 0x60, 0xe4, 0x76, 0x0d);

		/// <summary>
		/// OneToOneRelation constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public OneToOneRelation(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{ }

		/// <summary>
		/// OneToOneRelation constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to live.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link is created.</param>
		public OneToOneRelation(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{ }

		/// <summary>
		/// OneToOneRelation constructor.
		/// </summary>
		/// <param name="source">First end of the link.</param>
		/// <param name="target">Second end of the link.</param>
		public OneToOneRelation(ModelInterface source, ModelInterface target)
			: base((source == null ? null : source.Partition), new RoleAssignment[]{new RoleAssignment(SourceDomainRoleId, source), new RoleAssignment(TargetDomainRoleId, target)}, null)
		{ }

		#endregion // Constructor, domain class Id

		#region Source domain role handler

		/// <summary>
		/// Source domain role Id.
		/// </summary>
		public static readonly Guid SourceDomainRoleId = new Guid(0xe80968d3, 0x44e4, 0x47c3, 0x89, 0x8c, 0x96, 0x88, 0x6a, 0x47, 0x06, 0xa9);

		/// <summary>
		/// Gets and sets the ModelInterface at the Source end of the OneToOneRelation relationship (navigated as ModelInterface.OneToOneTarget).
		/// </summary>
		[DomainObjectId("e80968d3-44e4-47c3-898c-96886a4706a9")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/Source.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/Source.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.SourceRole, PropertyName = "OneToOneTarget", PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.OneToOneRelation/Source.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual ModelInterface Source
		{
			// Asks DomainRoleInfo for the element that plays the source role on this link,
			// identified by SourceDomainRoleId, and casts it to ModelInterface; an element of any
			// other type in that role would make the cast throw.
			[Diagnostics.DebuggerStepThrough]
			get { return (ModelInterface)DomainRoleInfo.GetRolePlayer(this, SourceDomainRoleId); }
			// Hands the new element to SetRolePlayer, which moves this same link onto the new
			// source instead of creating a second link, so every property value stored on the link
			// stays as it was.
			[Diagnostics.DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, SourceDomainRoleId, value); }
		}

		#endregion // Source domain role handler

		#region Target domain role handler

		/// <summary>
		/// Target domain role Id.
		/// </summary>
		public static readonly Guid TargetDomainRoleId = new Guid(0x7d07ae9e, 0x6405, 0x45f5, 0xb5, 0x87, 0xea, 0x05, 0x53, 0xcc, 0xfd, 0xd1);

		/// <summary>
		/// Gets and sets the ModelInterface at the Target end of the OneToOneRelation relationship (navigated as ModelInterface.OneToOneSources).
		/// </summary>
		[DomainObjectId("7d07ae9e-6405-45f5-b587-ea0553ccfdd1")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/Target.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/Target.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.TargetRole, PropertyName = "OneToOneSources", PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.OneToOneRelation/Target.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual ModelInterface Target
		{
			// Same lookup as the Source getter, but keyed by TargetDomainRoleId; getting the two
			// Ids mixed up would silently swap which interface each side's settings describe.
			[Diagnostics.DebuggerStepThrough]
			get { return (ModelInterface)DomainRoleInfo.GetRolePlayer(this, TargetDomainRoleId); }
			// Re-points the target end of this link through SetRolePlayer; the source end and all
			// the per-side settings below are left untouched.
			[Diagnostics.DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, TargetDomainRoleId, value); }
		}

		#endregion // Target domain role handler

		#region SourceQuery domain property handler

		/// <summary>
		/// SourceQuery domain property Id.
		/// </summary>
		public static readonly Guid SourceQueryDomainPropertyId = new Guid(0x7ecc5b80, 0x265a, 0x4700, 0xbc, 0x4d, 0x85, 0x0b, 0xc9, 0x01, 0x2a, 0x6c);

		/// <summary>
		/// A fresh link starts with FkQuery on the source side, which matches the DefaultValue
		/// attribute below; if one of the two is changed without the other, designers compare
		/// against the wrong default.
		/// </summary>
		private QueryType sourceQueryPropertyStorage = global::ZenbeVel.ClassDesigner.QueryType.FkQuery;

		/// <summary>
		/// Query kind of the source side.
		/// </summary>
		[DomainObjectId("7ecc5b80-265a-4700-bc4d-850bc9012a6c")]
		[DefaultValue(global::ZenbeVel.ClassDesigner.QueryType.FkQuery)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceQuery.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceQuery.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceQuery.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public QueryType SourceQuery
		{
			// The getter returns the field directly, without going through the handler, so reads
			// never raise notifications and cannot fail.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceQueryPropertyStorage; }
			// Writes go through the shared handler instead of the field, so equal values are
			// ignored and the store hears about every real change before and after it happens.
			[Diagnostics.DebuggerStepThrough]
			set { SourceQueryPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// There is one handler class per domain property; it ties the property Id to its field and
		/// holds the only code in this class that writes that field.
		/// </summary>
		internal sealed class SourceQueryPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, QueryType>
		{
			/// <summary>
			/// The private constructor means the static Instance below is the only object of this
			/// type.
			/// </summary>
			private SourceQueryPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns SourceQueryDomainPropertyId, the same Guid written as text in the property's
			/// DomainObjectId attribute, so the store can match this handler to its property.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceQueryDomainPropertyId; }
			}

			public sealed override QueryType GetValue(OneToOneRelation element)
			{
				// A null element is rejected with ArgumentNullException before any field is read.
				if (element == null) throw new ArgumentNullException("element");

				// Hands back the stored enum value unchanged; for a link that has never been
				// edited this is FkQuery.
				return element.sourceQueryPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, QueryType newValue)
			{
				// This check comes first, so a null element fails before GetValue runs or any
				// notification goes out.
				if (element == null) throw new ArgumentNullException("element");
				// The old value is read through GetValue, so it goes through the same null check
				// and reads the same field the assignment below overwrites.
				QueryType oldValue = GetValue(element);
				// Enum values compare by their underlying number; setting FkQuery on a link that
				// already holds FkQuery skips all three steps below, so nothing is announced and
				// nothing changes.
				if (newValue != oldValue)
				{
					// ValueChanging runs while the old value is still stored, so anything that
					// reacts to it sees the state from before the change.
					ValueChanging(element, oldValue, newValue);
					// This is the only place the source query field is written; the getter will
					// return the new value from here on.
					element.sourceQueryPropertyStorage = newValue;
					// ValueChanged runs after the field is written, so handlers it reaches that
					// read SourceQuery get the new value; moving it above the assignment would
					// show them the old one.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Created once when the class is initialized and shared by every link; it keeps no
			/// per-link state, because each call receives the element as an argument.
			/// </summary>
			public static readonly SourceQueryPropertyHandler Instance = new SourceQueryPropertyHandler();
		}

		#endregion // SourceQuery domain property handler

		#region TargetQuery domain property handler

		/// <summary>
		/// TargetQuery domain property Id.
		/// </summary>
		public static readonly Guid TargetQueryDomainPropertyId = new Guid(0x77b134dd, 0x6dff, 0x431f, 0x88, 0xf3, 0x03, 0x4b, 0x2a, 0xa9, 0xfc, 0x04);

		/// <summary>
		/// The target side starts as FkReverseQuery, unlike the source side's FkQuery, and this
		/// matches the DefaultValue attribute on TargetQuery.
		/// </summary>
		private QueryType targetQueryPropertyStorage = global::ZenbeVel.ClassDesigner.QueryType.FkReverseQuery;

		/// <summary>
		/// Query kind of the target side.
		/// </summary>
		[DomainObjectId("77b134dd-6dff-431f-88f3-034b2aa9fc04")]
		[DefaultValue(global::ZenbeVel.ClassDesigner.QueryType.FkReverseQuery)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetQuery.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetQuery.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetQuery.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public QueryType TargetQuery
		{
			// Direct field read, like SourceQuery, so it raises no notification and does no null
			// check.
			[Diagnostics.DebuggerStepThrough]
			get { return targetQueryPropertyStorage; }
			// Routed through TargetQueryPropertyHandler.Instance so that writing the current value
			// again does nothing.
			[Diagnostics.DebuggerStepThrough]
			set { TargetQueryPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Same shape as the SourceQuery handler but bound to the target query field and Id; the
		/// two must not share storage, or editing one side would change the other.
		/// </summary>
		internal sealed class TargetQueryPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, QueryType>
		{
			/// <summary>
			/// Private, so TargetQueryPropertyHandler.Instance is the only object of this type.
			/// </summary>
			private TargetQueryPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Links this handler to TargetQueryDomainPropertyId, the Guid also given as text in
			/// TargetQuery's DomainObjectId attribute.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetQueryDomainPropertyId; }
			}

			public sealed override QueryType GetValue(OneToOneRelation element)
			{
				// Throws ArgumentNullException for a null element.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the target query field as stored, FkReverseQuery until it is first
				// changed.
				return element.targetQueryPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, QueryType newValue)
			{
				// Validates the element first, before anything else happens.
				if (element == null) throw new ArgumentNullException("element");
				// Reads the current value so the comparison below can skip no-op writes.
				QueryType oldValue = GetValue(element);
				// For example, moving from FkReverseQuery to FkQuery passes this test and runs all
				// three steps, while setting FkReverseQuery again skips them.
				if (newValue != oldValue)
				{
					// Runs before the write, while the old query kind is still in the field.
					ValueChanging(element, oldValue, newValue);
					// The only writer of the target query field.
					element.targetQueryPropertyStorage = newValue;
					// Runs after the write, with both the old and the new query kind passed along.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// One shared, stateless instance used by every OneToOneRelation.
			/// </summary>
			public static readonly TargetQueryPropertyHandler Instance = new TargetQueryPropertyHandler();
		}

		#endregion // TargetQuery domain property handler

		#region SourceRelationKey domain property handler

		/// <summary>
		/// SourceRelationKey domain property Id.
		/// </summary>
		public static readonly Guid SourceRelationKeyDomainPropertyId = new Guid(0x1875d81b, 0x1f76, 0x4c1a, 0xa0, 0xc8, 0x64, 0x1c, 0x1c, 0xdb, 0x52, 0xc4);

		/// <summary>
		/// Starts as an empty string; unlike the enum and bool properties, SourceRelationKey
		/// carries no DefaultValue attribute.
		/// </summary>
		private string sourceRelationKeyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Relation key column of the source side.
		/// </summary>
		[DomainObjectId("1875d81b-1f76-4c1a-a0c8-641c1cdb52c4")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceRelationKey.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceRelationKey.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceRelationKey.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceRelationKey
		{
			// Returns the field as stored, which may be null if null was ever assigned.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceRelationKeyPropertyStorage; }
			// Goes through the handler, so a write of the same text does nothing and a different
			// one raises change notifications.
			[Diagnostics.DebuggerStepThrough]
			set { SourceRelationKeyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source relation key text; it follows the same compare, announce, write,
		/// announce steps as the other handlers.
		/// </summary>
		internal sealed class SourceRelationKeyPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private so that the static Instance stays the only object.
			/// </summary>
			private SourceRelationKeyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns SourceRelationKeyDomainPropertyId, matching the DomainObjectId text on
			/// SourceRelationKey.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceRelationKeyDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element check, which throws ArgumentNullException.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored string reference as it is.
				return element.sourceRelationKeyPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Rejects a null element before the comparison.
				if (element == null) throw new ArgumentNullException("element");
				// Fetches the current text for comparison.
				string oldValue = GetValue(element);
				// String inequality compares contents, not references, so an equal copy of the
				// current text is skipped; null and the empty string count as different. For
				// example, a fresh link holds an empty string, so assigning null passes this test,
				// raises both notifications and leaves null stored.
				if (newValue != oldValue)
				{
					// Announces the change while the old key text is still in place.
					ValueChanging(element, oldValue, newValue);
					// Stores the new reference; no trimming or validation is done on the text.
					element.sourceRelationKeyPropertyStorage = newValue;
					// Announces the change after the field holds the new text.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Single shared handler, built when the class is initialized.
			/// </summary>
			public static readonly SourceRelationKeyPropertyHandler Instance = new SourceRelationKeyPropertyHandler();
		}

		#endregion // SourceRelationKey domain property handler

		#region SourceWhere domain property handler

		/// <summary>
		/// SourceWhere domain property Id.
		/// </summary>
		public static readonly Guid SourceWhereDomainPropertyId = new Guid(0xb20eec6e, 0x5acd, 0x48a0, 0xae, 0xd4, 0x1c, 0x11, 0x6f, 0xee, 0x68, 0xf7);

		/// <summary>
		/// Source where text starts empty and, like the other string settings, has no DefaultValue
		/// attribute.
		/// </summary>
		private string sourceWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Where clause of the source side.
		/// </summary>
		[DomainObjectId("b20eec6e-5acd-48a0-aed4-1c116fee68f7")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceWhere
		{
			// Plain field read without notifications.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceWherePropertyStorage; }
			// Writes go through the handler so that unchanged text is ignored.
			[Diagnostics.DebuggerStepThrough]
			set { SourceWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler that owns writes to the source where field.
		/// </summary>
		internal sealed class SourceWherePropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor; Instance below is the only object.
			/// </summary>
			private SourceWherePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Ties this handler to SourceWhereDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceWhereDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Throws if element is null.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored where text as it is, which is not parsed or checked here.
				return element.sourceWherePropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Null element check done before the comparison.
				if (element == null) throw new ArgumentNullException("element");
				// Current where text, for the equality test.
				string oldValue = GetValue(element);
				// Content comparison: re-entering identical where text raises nothing, but
				// switching between null and an empty string does.
				if (newValue != oldValue)
				{
					// Raised before the new where text is stored.
					ValueChanging(element, oldValue, newValue);
					// Only writer of the source where field.
					element.sourceWherePropertyStorage = newValue;
					// Raised after the store, with both values passed along.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared across all links; it holds no state of its own.
			/// </summary>
			public static readonly SourceWherePropertyHandler Instance = new SourceWherePropertyHandler();
		}

		#endregion // SourceWhere domain property handler

		#region SourceLazyLoad domain property handler

		/// <summary>
		/// SourceLazyLoad domain property Id.
		/// </summary>
		public static readonly Guid SourceLazyLoadDomainPropertyId = new Guid(0xf13ee96a, 0x4dfa, 0x4761, 0x9a, 0x08, 0xd4, 0x28, 0x89, 0x73, 0xf6, 0xd3);

		/// <summary>
		/// Source lazy loading is on by default, matching DefaultValue(true) on SourceLazyLoad.
		/// </summary>
		private bool sourceLazyLoadPropertyStorage = true;

		/// <summary>
		/// Whether the source side is loaded lazily.
		/// </summary>
		[DomainObjectId("f13ee96a-4dfa-4761-9a08-d4288973f6d3")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceLazyLoad.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceLazyLoad.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceLazyLoad.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool SourceLazyLoad
		{
			// Direct read of the flag.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceLazyLoadPropertyStorage; }
			// Through the handler, so setting true on a link that is already true does nothing.
			[Diagnostics.DebuggerStepThrough]
			set { SourceLazyLoadPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source lazy load flag.
		/// </summary>
		internal sealed class SourceLazyLoadPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, bool>
		{
			/// <summary>
			/// Private so that the single Instance is the only object.
			/// </summary>
			private SourceLazyLoadPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns SourceLazyLoadDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceLazyLoadDomainPropertyId; }
			}

			public sealed override bool GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the flag, true until it is first cleared.
				return element.sourceLazyLoadPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, bool newValue)
			{
				// Guard runs before the comparison.
				if (element == null) throw new ArgumentNullException("element");
				// Reads the current flag.
				bool oldValue = GetValue(element);
				// With only two values, every call either flips the flag and raises both
				// notifications, or matches the current value and does nothing.
				if (newValue != oldValue)
				{
					// Announced before the flip.
					ValueChanging(element, oldValue, newValue);
					// Writes the flag.
					element.sourceLazyLoadPropertyStorage = newValue;
					// Announced after the flip.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Single shared handler instance.
			/// </summary>
			public static readonly SourceLazyLoadPropertyHandler Instance = new SourceLazyLoadPropertyHandler();
		}

		#endregion // SourceLazyLoad domain property handler

		#region TargetLazyLoad domain property handler

		/// <summary>
		/// TargetLazyLoad domain property Id.
		/// </summary>
		public static readonly Guid TargetLazyLoadDomainPropertyId = new Guid(0xc5a42eaa, 0xa073, 0x44df, 0x9a, 0xd2, 0x9a, 0x04, 0x13, 0x6a, 0xe3, 0x33);

		/// <summary>
		/// Target lazy loading is also on by default, matching its DefaultValue(true).
		/// </summary>
		private bool targetLazyLoadPropertyStorage = true;

		/// <summary>
		/// Whether the target side is loaded lazily.
		/// </summary>
		[DomainObjectId("c5a42eaa-a073-44df-9ad2-9a04136ae333")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetLazyLoad.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetLazyLoad.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetLazyLoad.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool TargetLazyLoad
		{
			// Direct field read.
			[Diagnostics.DebuggerStepThrough]
			get { return targetLazyLoadPropertyStorage; }
			// Routed through the handler so that no-op writes are dropped.
			[Diagnostics.DebuggerStepThrough]
			set { TargetLazyLoadPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target lazy load flag, kept separate from the source one.
		/// </summary>
		internal sealed class TargetLazyLoadPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, bool>
		{
			/// <summary>
			/// Private, leaving Instance as the only object.
			/// </summary>
			private TargetLazyLoadPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetLazyLoadDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetLazyLoadDomainPropertyId; }
			}

			public sealed override bool GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the target flag.
				return element.targetLazyLoadPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, bool newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current flag, for the comparison.
				bool oldValue = GetValue(element);
				// Skips everything when the flag already has the requested value.
				if (newValue != oldValue)
				{
					// Notification before the write.
					ValueChanging(element, oldValue, newValue);
					// Writes the target lazy load field.
					element.targetLazyLoadPropertyStorage = newValue;
					// Notification after the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared instance.
			/// </summary>
			public static readonly TargetLazyLoadPropertyHandler Instance = new TargetLazyLoadPropertyHandler();
		}

		#endregion // TargetLazyLoad domain property handler

		#region TargetMappingName domain property handler

		/// <summary>
		/// TargetMappingName domain property Id.
		/// </summary>
		public static readonly Guid TargetMappingNameDomainPropertyId = new Guid(0x73d9464f, 0xf347, 0x4464, 0x8a, 0xb3, 0x05, 0xcd, 0x44, 0x04, 0xbd, 0xb1);

		/// <summary>
		/// Target mapping name starts as an empty string, with no DefaultValue attribute on the
		/// property.
		/// </summary>
		private string targetMappingNamePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Mapping name of the target side.
		/// </summary>
		[DomainObjectId("73d9464f-f347-4464-8ab3-05cd4404bdb1")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetMappingName.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetMappingName.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetMappingName.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetMappingName
		{
			// Returns the stored name, which could be null after a null assignment.
			[Diagnostics.DebuggerStepThrough]
			get { return targetMappingNamePropertyStorage; }
			// Goes through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetMappingNamePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target mapping name text.
		/// </summary>
		internal sealed class TargetMappingNamePropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private TargetMappingNamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetMappingNameDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetMappingNameDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the mapping name unchanged.
				return element.targetMappingNamePropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current name, for comparison.
				string oldValue = GetValue(element);
				// Compares contents, so retyping the same name is a no-op, while null against an
				// empty string counts as a change.
				if (newValue != oldValue)
				{
					// Announced with the old name still stored.
					ValueChanging(element, oldValue, newValue);
					// Writes the mapping name field.
					element.targetMappingNamePropertyStorage = newValue;
					// Announced after the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly TargetMappingNamePropertyHandler Instance = new TargetMappingNamePropertyHandler();
		}

		#endregion // TargetMappingName domain property handler

		#region TargetFriendKey domain property handler

		/// <summary>
		/// TargetFriendKey domain property Id.
		/// </summary>
		public static readonly Guid TargetFriendKeyDomainPropertyId = new Guid(0xd3fc1ae8, 0x3364, 0x4f20, 0x87, 0x77, 0xae, 0x0c, 0x25, 0x05, 0x44, 0x7f);

		/// <summary>
		/// Target friend key starts as an empty string.
		/// </summary>
		private string targetFriendKeyPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Friend key of the target side.
		/// </summary>
		[DomainObjectId("d3fc1ae8-3364-4f20-8777-ae0c2505447f")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetFriendKey.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetFriendKey.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetFriendKey.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetFriendKey
		{
			// Direct read of the stored key.
			[Diagnostics.DebuggerStepThrough]
			get { return targetFriendKeyPropertyStorage; }
			// Writes through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetFriendKeyPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target friend key text.
		/// </summary>
		internal sealed class TargetFriendKeyPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private TargetFriendKeyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetFriendKeyDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetFriendKeyDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored key.
				return element.targetFriendKeyPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current key, for comparison.
				string oldValue = GetValue(element);
				// Equal text skips the update and the notifications.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the friend key field.
					element.targetFriendKeyPropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly TargetFriendKeyPropertyHandler Instance = new TargetFriendKeyPropertyHandler();
		}

		#endregion // TargetFriendKey domain property handler

		#region TargetIsSerialization domain property handler

		/// <summary>
		/// TargetIsSerialization domain property Id.
		/// </summary>
		public static readonly Guid TargetIsSerializationDomainPropertyId = new Guid(0x4b88c248, 0x8afd, 0x4461, 0x83, 0x94, 0x34, 0x44, 0x60, 0x08, 0xbe, 0x09);

		/// <summary>
		/// Target serialization starts as true, matching DefaultValue(true).
		/// </summary>
		private bool targetIsSerializationPropertyStorage = true;

		/// <summary>
		/// Whether the target side is serialized.
		/// </summary>
		[DomainObjectId("4b88c248-8afd-4461-8394-34446008be09")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetIsSerialization.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetIsSerialization.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetIsSerialization.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool TargetIsSerialization
		{
			// Direct read of the flag.
			[Diagnostics.DebuggerStepThrough]
			get { return targetIsSerializationPropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetIsSerializationPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target serialization flag.
		/// </summary>
		internal sealed class TargetIsSerializationPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, bool>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private TargetIsSerializationPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetIsSerializationDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetIsSerializationDomainPropertyId; }
			}

			public sealed override bool GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the flag.
				return element.targetIsSerializationPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, bool newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current flag.
				bool oldValue = GetValue(element);
				// Only a real flip proceeds.
				if (newValue != oldValue)
				{
					// Announced before the write.
					ValueChanging(element, oldValue, newValue);
					// Writes the serialization flag.
					element.targetIsSerializationPropertyStorage = newValue;
					// Announced after the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly TargetIsSerializationPropertyHandler Instance = new TargetIsSerializationPropertyHandler();
		}

		#endregion // TargetIsSerialization domain property handler

		#region TargetUseNullable domain property handler

		/// <summary>
		/// TargetUseNullable domain property Id.
		/// </summary>
		public static readonly Guid TargetUseNullableDomainPropertyId = new Guid(0xd2c7834c, 0x47e7, 0x4682, 0xab, 0x38, 0x5a, 0x90, 0xd4, 0xaf, 0x34, 0x4a);

		/// <summary>
		/// Target nullable use starts as true, matching DefaultValue(true).
		/// </summary>
		private bool targetUseNullablePropertyStorage = true;

		/// <summary>
		/// Whether the target side uses a nullable type.
		/// </summary>
		[DomainObjectId("d2c7834c-47e7-4682-ab38-5a90d4af344a")]
		[DefaultValue(true)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetUseNullable.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetUseNullable.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetUseNullable.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool TargetUseNullable
		{
			// Direct read of the flag.
			[Diagnostics.DebuggerStepThrough]
			get { return targetUseNullablePropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetUseNullablePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target nullable flag.
		/// </summary>
		internal sealed class TargetUseNullablePropertyHandler : DomainPropertyValueHandler<OneToOneRelation, bool>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private TargetUseNullablePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetUseNullableDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetUseNullableDomainPropertyId; }
			}

			public sealed override bool GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the flag.
				return element.targetUseNullablePropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, bool newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current flag.
				bool oldValue = GetValue(element);
				// Setting the same value is ignored.
				if (newValue != oldValue)
				{
					// Announced before the write.
					ValueChanging(element, oldValue, newValue);
					// Writes the nullable flag.
					element.targetUseNullablePropertyStorage = newValue;
					// Announced after the write.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly TargetUseNullablePropertyHandler Instance = new TargetUseNullablePropertyHandler();
		}

		#endregion // TargetUseNullable domain property handler

		#region SourceCustomWhere domain property handler

		/// <summary>
		/// SourceCustomWhere domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomWhereDomainPropertyId = new Guid(0x8e9866fa, 0xb475, 0x4d85, 0xa8, 0xf9, 0xe3, 0xc2, 0x93, 0x51, 0x79, 0xbd);

		/// <summary>
		/// Source custom where text starts empty; it is stored separately from SourceWhere, and
		/// neither field is ever copied into the other here.
		/// </summary>
		private string sourceCustomWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom where clause of the source side.
		/// </summary>
		[DomainObjectId("8e9866fa-b475-4d85-a8f9-e3c2935179bd")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceCustomWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceCustomWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceCustomWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomWhere
		{
			// Direct read of the stored text.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomWherePropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source custom where text.
		/// </summary>
		internal sealed class SourceCustomWherePropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private SourceCustomWherePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns SourceCustomWhereDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomWhereDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored text.
				return element.sourceCustomWherePropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current text, for comparison.
				string oldValue = GetValue(element);
				// Content comparison, so equal text is skipped.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the custom where field.
					element.sourceCustomWherePropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly SourceCustomWherePropertyHandler Instance = new SourceCustomWherePropertyHandler();
		}

		#endregion // SourceCustomWhere domain property handler

		#region SourceCustomRelationType domain property handler

		/// <summary>
		/// SourceCustomRelationType domain property Id.
		/// </summary>
		public static readonly Guid SourceCustomRelationTypeDomainPropertyId = new Guid(0x4d48b116, 0xf03b, 0x422e, 0xa3, 0x17, 0x9a, 0x51, 0x5d, 0x28, 0x93, 0xd0);

		/// <summary>
		/// Source custom relation type starts as an empty string; it is free text, not a QueryType
		/// value.
		/// </summary>
		private string sourceCustomRelationTypePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom relation type of the source side.
		/// </summary>
		[DomainObjectId("4d48b116-f03b-422e-a317-9a515d2893d0")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceCustomRelationType.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceCustomRelationType.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceCustomRelationType.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceCustomRelationType
		{
			// Direct read.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomRelationTypePropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { SourceCustomRelationTypePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source custom relation type text.
		/// </summary>
		internal sealed class SourceCustomRelationTypePropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private SourceCustomRelationTypePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns SourceCustomRelationTypeDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceCustomRelationTypeDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored text.
				return element.sourceCustomRelationTypePropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current text.
				string oldValue = GetValue(element);
				// Unchanged text is skipped.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the field.
					element.sourceCustomRelationTypePropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly SourceCustomRelationTypePropertyHandler Instance = new SourceCustomRelationTypePropertyHandler();
		}

		#endregion // SourceCustomRelationType domain property handler

		#region sourceCustomOrderBy domain property handler

		/// <summary>
		/// sourceCustomOrderBy domain property Id.
		/// </summary>
		public static readonly Guid sourceCustomOrderByDomainPropertyId = new Guid(0x61351603, 0x4fee, 0x4a11, 0x9a, 0x1a, 0xc4, 0x40, 0x95, 0x74, 0xfe, 0x96);

		/// <summary>
		/// Starts as an empty string. The lower-case spelling is used consistently by the property,
		/// its Id field, its handler class and its resource keys, so renaming any one of them alone
		/// would break the matching references.
		/// </summary>
		private string sourceCustomOrderByPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom order-by clause of the source side. The lower-case name is the one its serializer, the code generator and the domain model's reflection list use.
		/// </summary>
		[DomainObjectId("61351603-4fee-4a11-9a1a-c4409574fe96")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/sourceCustomOrderBy.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/sourceCustomOrderBy.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/sourceCustomOrderBy.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string sourceCustomOrderBy
		{
			// Direct read of the stored text.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceCustomOrderByPropertyStorage; }
			// Refers to the handler class whose name also starts in lower case.
			[Diagnostics.DebuggerStepThrough]
			set { sourceCustomOrderByPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source custom order-by text.
		/// </summary>
		internal sealed class sourceCustomOrderByPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private sourceCustomOrderByPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns sourceCustomOrderByDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return sourceCustomOrderByDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored text.
				return element.sourceCustomOrderByPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current text.
				string oldValue = GetValue(element);
				// Content comparison skips equal text.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the field.
					element.sourceCustomOrderByPropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly sourceCustomOrderByPropertyHandler Instance = new sourceCustomOrderByPropertyHandler();
		}

		#endregion // sourceCustomOrderBy domain property handler

		#region TargetCustomWhere domain property handler

		/// <summary>
		/// TargetCustomWhere domain property Id.
		/// </summary>
		public static readonly Guid TargetCustomWhereDomainPropertyId = new Guid(0x87d4ada9, 0xe00d, 0x4f39, 0xa0, 0x5d, 0x24, 0xd3, 0x1c, 0xe9, 0xb7, 0x66);

		/// <summary>
		/// Target custom where text starts empty.
		/// </summary>
		private string targetCustomWherePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom where clause of the target side.
		/// </summary>
		[DomainObjectId("87d4ada9-e00d-4f39-a05d-24d31ce9b766")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomWhere.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomWhere.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomWhere.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetCustomWhere
		{
			// Direct read.
			[Diagnostics.DebuggerStepThrough]
			get { return targetCustomWherePropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetCustomWherePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target custom where text.
		/// </summary>
		internal sealed class TargetCustomWherePropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private TargetCustomWherePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetCustomWhereDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetCustomWhereDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored text.
				return element.targetCustomWherePropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current text.
				string oldValue = GetValue(element);
				// Skips when the text is unchanged.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the field.
					element.targetCustomWherePropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly TargetCustomWherePropertyHandler Instance = new TargetCustomWherePropertyHandler();
		}

		#endregion // TargetCustomWhere domain property handler

		#region TargetCustomRelationType domain property handler

		/// <summary>
		/// TargetCustomRelationType domain property Id.
		/// </summary>
		public static readonly Guid TargetCustomRelationTypeDomainPropertyId = new Guid(0xcb2e7274, 0x3eb6, 0x4249, 0xb5, 0x01, 0x3a, 0xb5, 0x24, 0xbc, 0x9a, 0x20);

		/// <summary>
		/// Target custom relation type starts as an empty string.
		/// </summary>
		private string targetCustomRelationTypePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom relation type of the target side.
		/// </summary>
		[DomainObjectId("cb2e7274-3eb6-4249-b501-3ab524bc9a20")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomRelationType.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomRelationType.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomRelationType.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetCustomRelationType
		{
			// Direct read.
			[Diagnostics.DebuggerStepThrough]
			get { return targetCustomRelationTypePropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetCustomRelationTypePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target custom relation type text.
		/// </summary>
		internal sealed class TargetCustomRelationTypePropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private TargetCustomRelationTypePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetCustomRelationTypeDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetCustomRelationTypeDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored text.
				return element.targetCustomRelationTypePropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current text.
				string oldValue = GetValue(element);
				// Skips when the text is unchanged.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the field.
					element.targetCustomRelationTypePropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly TargetCustomRelationTypePropertyHandler Instance = new TargetCustomRelationTypePropertyHandler();
		}

		#endregion // TargetCustomRelationType domain property handler

		#region TargetCustomOrderBy domain property handler

		/// <summary>
		/// TargetCustomOrderBy domain property Id.
		/// </summary>
		public static readonly Guid TargetCustomOrderByDomainPropertyId = new Guid(0x8d685490, 0x9814, 0x4b50, 0x97, 0x47, 0x7d, 0xff, 0x35, 0xf8, 0x3f, 0x7e);

		/// <summary>
		/// Target custom order-by text starts empty.
		/// </summary>
		private string targetCustomOrderByPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Custom order-by clause of the target side.
		/// </summary>
		[DomainObjectId("8d685490-9814-4b50-9747-7dff35f83f7e")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomOrderBy.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomOrderBy.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/TargetCustomOrderBy.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string TargetCustomOrderBy
		{
			// Direct read.
			[Diagnostics.DebuggerStepThrough]
			get { return targetCustomOrderByPropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { TargetCustomOrderByPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the target custom order-by text.
		/// </summary>
		internal sealed class TargetCustomOrderByPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private TargetCustomOrderByPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns TargetCustomOrderByDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return TargetCustomOrderByDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored text.
				return element.targetCustomOrderByPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current text.
				string oldValue = GetValue(element);
				// Skips when the text is unchanged.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the field.
					element.targetCustomOrderByPropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly TargetCustomOrderByPropertyHandler Instance = new TargetCustomOrderByPropertyHandler();
		}

		#endregion // TargetCustomOrderBy domain property handler

		#region SourceOrderBy domain property handler

		/// <summary>
		/// SourceOrderBy domain property Id.
		/// </summary>
		public static readonly Guid SourceOrderByDomainPropertyId = new Guid(0x7ad94565, 0xc1e6, 0x4818, 0xaa, 0xd1, 0x58, 0xdf, 0xe1, 0xd4, 0x8c, 0xd2);

		/// <summary>
		/// Source order-by text starts empty; it is stored apart from sourceCustomOrderBy.
		/// </summary>
		private string sourceOrderByPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Order-by clause of the source side.
		/// </summary>
		[DomainObjectId("7ad94565-c1e6-4818-aad1-58dfe1d48cd2")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceOrderBy.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceOrderBy.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceOrderBy.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string SourceOrderBy
		{
			// Direct read.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceOrderByPropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { SourceOrderByPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source order-by text.
		/// </summary>
		internal sealed class SourceOrderByPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, string>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private SourceOrderByPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns SourceOrderByDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceOrderByDomainPropertyId; }
			}

			public sealed override string GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the stored text.
				return element.sourceOrderByPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, string newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current text.
				string oldValue = GetValue(element);
				// Skips when the text is unchanged.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the field.
					element.sourceOrderByPropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly SourceOrderByPropertyHandler Instance = new SourceOrderByPropertyHandler();
		}

		#endregion // SourceOrderBy domain property handler

		#region SourceContained domain property handler

		/// <summary>
		/// SourceContained domain property Id.
		/// </summary>
		public static readonly Guid SourceContainedDomainPropertyId = new Guid(0xb49d7433, 0x07ed, 0x44e0, 0xb1, 0xe3, 0x46, 0x07, 0xc8, 0xdf, 0xca, 0xff);

		/// <summary>
		/// Source containment starts as false, the only boolean setting here that defaults to
		/// false; it matches DefaultValue(false).
		/// </summary>
		private bool sourceContainedPropertyStorage = false;

		/// <summary>
		/// Whether the source side is contained.
		/// </summary>
		[DomainObjectId("b49d7433-07ed-44e0-b1e3-4607c8dfcaff")]
		[DefaultValue(false)]
		[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceContained.DisplayName", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceContained.Description", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ZenbeVel.ClassDesigner.OneToOneRelation/SourceContained.Category", typeof(ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public bool SourceContained
		{
			// Direct read of the flag.
			[Diagnostics.DebuggerStepThrough]
			get { return sourceContainedPropertyStorage; }
			// Through the handler.
			[Diagnostics.DebuggerStepThrough]
			set { SourceContainedPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Handler for the source containment flag.
		/// </summary>
		internal sealed class SourceContainedPropertyHandler : DomainPropertyValueHandler<OneToOneRelation, bool>
		{
			/// <summary>
			/// Private constructor for the single instance.
			/// </summary>
			private SourceContainedPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Returns SourceContainedDomainPropertyId.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[Diagnostics.DebuggerStepThrough]
				get { return SourceContainedDomainPropertyId; }
			}

			public sealed override bool GetValue(OneToOneRelation element)
			{
				// Null element guard.
				if (element == null) throw new ArgumentNullException("element");

				// Returns the flag, false until it is first set.
				return element.sourceContainedPropertyStorage;
			}

			public sealed override void SetValue(OneToOneRelation element, bool newValue)
			{
				// Guard runs first.
				if (element == null) throw new ArgumentNullException("element");
				// Current flag.
				bool oldValue = GetValue(element);
				// Only a real flip proceeds.
				if (newValue != oldValue)
				{
					// Before-change notification.
					ValueChanging(element, oldValue, newValue);
					// Writes the containment flag; this only stores a value and does not itself
					// make the link an embedding relationship.
					element.sourceContainedPropertyStorage = newValue;
					// After-change notification.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared handler instance.
			/// </summary>
			public static readonly SourceContainedPropertyHandler Instance = new SourceContainedPropertyHandler();
		}

		#endregion // SourceContained domain property handler

		#region GetLinksTo methods

		/// <summary>
		/// Gets all OneToOneRelation links in which the given ModelInterface plays the Source role.
		/// </summary>
		[Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<OneToOneRelation> GetLinksToOneToOneTarget(ModelInterface sourceInstance)
		{
			// Collects the OneToOneRelation links in which sourceInstance plays the source role.
			// Because that role is ZeroMany and duplicates are allowed, the read-only collection
			// may hold several links, including more than one to the same target.
			return DomainRoleInfo.GetElementLinks<OneToOneRelation>(sourceInstance, SourceDomainRoleId);
		}

		/// <summary>
		/// Gets all OneToOneRelation links in which the given ModelInterface plays the Target role.
		/// </summary>
		[Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<OneToOneRelation> GetLinksToOneToOneSources(ModelInterface targetInstance)
		{
			// Mirror of the method above for the target role. An interface used as the target of
			// three links returns all three here, whatever their sources are.
			return DomainRoleInfo.GetElementLinks<OneToOneRelation>(targetInstance, TargetDomainRoleId);
		}

		#endregion // GetLinksTo methods
	}
}
