namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Diagnostics;
	using System.ComponentModel;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;

	#region NamedElement domain class
	/// <summary>
	/// NamedElement domain class.
	/// </summary>
	[DisplayNameResource("ZenbeVel.ClassDesigner.NamedElement.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.NamedElement.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[DomainObjectId("fb3321f0-a4dc-4e36-9750-53eafcaa4613")]
	public abstract class NamedElement : ModelElement
	{
		/// <summary>
		/// Storage for the Name domain property.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// Storage for the Comment domain property.
		/// </summary>
		private string commentPropertyStorage = string.Empty;

		/// <summary>
		/// DomainClass Id for NamedElement.
		/// </summary>
		public new static readonly Guid DomainClassId = new Guid(0xfb3321f0, 0xa4dc, 0x4e36, 0x97, 0x50, 0x53, 0xea, 0xfc, 0xaa, 0x46, 0x13);
		#region Constructor
		/// <summary>
		/// NamedElement Constructor.  Called only from derived classes.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		protected NamedElement(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		
		#region Property Name

		/// <summary>
		/// DomainProperty Id for Name.
		/// </summary>
		public static readonly Guid NameDomainPropertyId = new Guid(0x8ceb1802, 0xa445, 0x4b8e, 0xab, 0x1f, 0x36, 0x72, 0xc3, 0x4d, 0xf6, 0x47);
		#region NamePropertyHandler
		/// <summary>
		/// NamePropertyHandler: provides easy access to handle changes to the value.
		/// </summary>
		internal sealed class NamePropertyHandler : DomainPropertyValueHandler<NamedElement, string>
		{
			/// <summary>
			/// Private ctor to ensure there is only ever one instance of handler to minimize memory usage
			/// and allow easy use of == reference comparison if desired.
			/// </summary>
			private NamePropertyHandler()
			{
			}
			/// <summary>
			/// Gets the DomainPropertyId.  Useful if you are trying to write custom code that
			/// applies to multiple properties or domain classes.
			/// </summary>
			public sealed override Guid DomainPropertyId { [DebuggerStepThrough] get { return NamedElement.NameDomainPropertyId; } }

			/// <summary>
			/// Get element's Name property value
			/// </summary>
			/// <param name="element">NamedElement instance whose property value is to be retrieved</param>
			/// <returns>Current value</returns>
			public sealed override string GetValue(NamedElement element)
			{
				// Only the element is checked for null. A null newValue is accepted, and because
				// it differs from the initial empty string it raises change events.
				if (element == null) throw new ArgumentNullException("element");
			    	return element.namePropertyStorage;
			}

			/// <summary>
			/// Set element's Name property to a new value.
			/// </summary>
			/// <param name="element">NamedElement instance whose property value is to be set.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(NamedElement element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Assigning an equal value returns without raising any change events. The
				// comparison is ordinal string equality, so changing "Order" to "order" still
				// counts as a change.
				if (newValue != oldValue)
				{
					// ValueChanging fires while the old value is still stored and ValueChanged
					// fires after the write, so handlers read the old value first and the new
					// value second.
					ValueChanging(element, oldValue, newValue);
				    	element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static field holding single instance of the NamePropertyHandler class.
			/// </summary>
			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();
		}
		#endregion
		/// <summary>
		/// This GUID must stay equal to NameDomainPropertyId. ElementName marks Name as the
		/// element's name property for the modeling framework.
		/// </summary>
		[DomainObjectId("8ceb1802-a445-4b8e-ab1f-3672c34df647")]
		[Microsoft.VisualStudio.Modeling.ElementName]
		[DisplayNameResource("ZenbeVel.ClassDesigner.NamedElement/Name.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.NamedElement/Name.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string Name
		{
			[DebuggerStepThrough]
			get
			{
				return this.namePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Every write goes through the single shared handler so that change events are
				// raised. Assigning namePropertyStorage directly would skip them.
				NamedElement.NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Property Comment

		/// <summary>
		/// DomainProperty Id for Comment.
		/// </summary>
		public static readonly Guid CommentDomainPropertyId = new Guid(0x01be5796, 0xc91a, 0x4f47, 0x99, 0x17, 0xeb, 0xf6, 0xb3, 0x99, 0xc4, 0xab);
		#region CommentPropertyHandler
		/// <summary>
		/// CommentPropertyHandler: provides easy access to handle changes to the value.
		/// </summary>
		internal sealed class CommentPropertyHandler : DomainPropertyValueHandler<NamedElement, string>
		{
			/// <summary>
			/// Private ctor to ensure there is only ever one instance of handler to minimize memory usage
			/// and allow easy use of == reference comparison if desired.
			/// </summary>
			private CommentPropertyHandler()
			{
			}
			/// <summary>
			/// Gets the DomainPropertyId.  Useful if you are trying to write custom code that
			/// applies to multiple properties or domain classes.
			/// </summary>
			public sealed override Guid DomainPropertyId { [DebuggerStepThrough] get { return NamedElement.CommentDomainPropertyId; } }

			/// <summary>
			/// Get element's Comment property value
			/// </summary>
			/// <param name="element">NamedElement instance whose property value is to be retrieved</param>
			/// <returns>Current value</returns>
			public sealed override string GetValue(NamedElement element)
			{
				if (element == null) throw new ArgumentNullException("element");
			    	return element.commentPropertyStorage;
			}

			/// <summary>
			/// Set element's Comment property to a new value.
			/// </summary>
			/// <param name="element">NamedElement instance whose property value is to be set.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(NamedElement element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// The same rule as Name applies: equal strings raise no events, and a null comment
				// is stored as a real change from the empty default.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
				    	element.commentPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static field holding single instance of the CommentPropertyHandler class.
			/// </summary>
			public static readonly CommentPropertyHandler Instance = new CommentPropertyHandler();
		}
		#endregion
		[DomainObjectId("01be5796-c91a-4f47-9917-ebf6b399c4ab")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.NamedElement/Comment.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.NamedElement/Comment.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string Comment
		{
			[DebuggerStepThrough]
			get
			{
				return this.commentPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes are routed through the handler so that Comment changes raise the same
				// notifications as Name changes.
				NamedElement.CommentPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
	}
	#endregion
	#region ModelElementWithAccess domain class
	/// <summary>
	/// ModelElementWithAccess domain class.
	/// </summary>
	[DisplayNameResource("ZenbeVel.ClassDesigner.ModelElementWithAccess.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.ModelElementWithAccess.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("88aab888-0d63-4cc0-973e-60fe845dba16")]
	public abstract class ModelElementWithAccess : global::ZenbeVel.ClassDesigner.NamedElement
	{
		/// <summary>
		/// Storage for the Access domain property.
		/// </summary>
		private Accessor accessPropertyStorage = Accessor.Public;

		/// <summary>
		/// Storage for the MappingName domain property.
		/// </summary>
		private string mappingNamePropertyStorage = string.Empty;

		/// <summary>
		/// DomainClass Id for ModelElementWithAccess.
		/// </summary>
		public new static readonly Guid DomainClassId = new Guid(0x88aab888, 0x0d63, 0x4cc0, 0x97, 0x3e, 0x60, 0xfe, 0x84, 0x5d, 0xba, 0x16);
		#region Constructor
		/// <summary>
		/// ModelElementWithAccess Constructor.  Called only from derived classes.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		protected ModelElementWithAccess(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		
		#region Property Access

		/// <summary>
		/// DomainProperty Id for Access.
		/// </summary>
		public static readonly Guid AccessDomainPropertyId = new Guid(0x587949b0, 0x1cd1, 0x4529, 0xbc, 0xf4, 0xa5, 0x9c, 0x67, 0x21, 0x0a, 0xfc);
		#region AccessPropertyHandler
		/// <summary>
		/// AccessPropertyHandler: provides easy access to handle changes to the value.
		/// </summary>
		internal sealed class AccessPropertyHandler : DomainPropertyValueHandler<ModelElementWithAccess, Accessor>
		{
			/// <summary>
			/// Private ctor to ensure there is only ever one instance of handler to minimize memory usage
			/// and allow easy use of == reference comparison if desired.
			/// </summary>
			private AccessPropertyHandler()
			{
			}
			/// <summary>
			/// Gets the DomainPropertyId.  Useful if you are trying to write custom code that
			/// applies to multiple properties or domain classes.
			/// </summary>
			public sealed override Guid DomainPropertyId { [DebuggerStepThrough] get { return ModelElementWithAccess.AccessDomainPropertyId; } }

			/// <summary>
			/// Get element's Access property value
			/// </summary>
			/// <param name="element">ModelElementWithAccess instance whose property value is to be retrieved</param>
			/// <returns>Current value</returns>
			public sealed override Accessor GetValue(ModelElementWithAccess element)
			{
				if (element == null) throw new ArgumentNullException("element");
			    	return element.accessPropertyStorage;
			}

			/// <summary>
			/// Set element's Access property to a new value.
			/// </summary>
			/// <param name="element">ModelElementWithAccess instance whose property value is to be set.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(ModelElementWithAccess element, Accessor newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				Accessor oldValue = GetValue(element);
				// Accessor values are compared by value, so re-selecting the current access level
				// raises nothing.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
				    	element.accessPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static field holding single instance of the AccessPropertyHandler class.
			/// </summary>
			public static readonly AccessPropertyHandler Instance = new AccessPropertyHandler();
		}
		#endregion
		/// <summary>
		/// DefaultValue(Accessor.Public) must match the storage initializer. If only one of them
		/// changes, the property grid will mark the wrong value as the default.
		/// </summary>
		[DomainObjectId("587949b0-1cd1-4529-bcf4-a59c67210afc")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelElementWithAccess/Access.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelElementWithAccess/Access.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DefaultValue(Accessor.Public)]
		public Accessor Access
		{
			[DebuggerStepThrough]
			get
			{
				return this.accessPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				ModelElementWithAccess.AccessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Property MappingName

		/// <summary>
		/// DomainProperty Id for MappingName.
		/// </summary>
		public static readonly Guid MappingNameDomainPropertyId = new Guid(0xde6c00ed, 0xad67, 0x4d05, 0x9e, 0x07, 0x5c, 0x1a, 0x8d, 0xd5, 0x85, 0x01);
		#region MappingNamePropertyHandler
		/// <summary>
		/// MappingNamePropertyHandler: provides easy access to handle changes to the value.
		/// </summary>
		internal sealed class MappingNamePropertyHandler : DomainPropertyValueHandler<ModelElementWithAccess, string>
		{
			/// <summary>
			/// Private ctor to ensure there is only ever one instance of handler to minimize memory usage
			/// and allow easy use of == reference comparison if desired.
			/// </summary>
			private MappingNamePropertyHandler()
			{
			}
			/// <summary>
			/// Gets the DomainPropertyId.  Useful if you are trying to write custom code that
			/// applies to multiple properties or domain classes.
			/// </summary>
			public sealed override Guid DomainPropertyId { [DebuggerStepThrough] get { return ModelElementWithAccess.MappingNameDomainPropertyId; } }

			/// <summary>
			/// Get element's MappingName property value
			/// </summary>
			/// <param name="element">ModelElementWithAccess instance whose property value is to be retrieved</param>
			/// <returns>Current value</returns>
			public sealed override string GetValue(ModelElementWithAccess element)
			{
				if (element == null) throw new ArgumentNullException("element");
			    	return element.mappingNamePropertyStorage;
			}

			/// <summary>
			/// Set element's MappingName property to a new value.
			/// </summary>
			/// <param name="element">ModelElementWithAccess instance whose property value is to be set.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(ModelElementWithAccess element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// MappingName starts as an empty string, which is stored like any other value;
				// nothing here rejects empty or null names.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
				    	element.mappingNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static field holding single instance of the MappingNamePropertyHandler class.
			/// </summary>
			public static readonly MappingNamePropertyHandler Instance = new MappingNamePropertyHandler();
		}
		#endregion
		[DomainObjectId("de6c00ed-ad67-4d05-9e07-5c1a8dd58501")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelElementWithAccess/MappingName.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelElementWithAccess/MappingName.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string MappingName
		{
			[DebuggerStepThrough]
			get
			{
				return this.mappingNamePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// As with the other properties, the handler is the only path that raises change
				// events for MappingName.
				ModelElementWithAccess.MappingNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
	}
	#endregion
}
