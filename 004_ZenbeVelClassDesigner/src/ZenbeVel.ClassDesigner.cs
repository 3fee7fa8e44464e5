using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ZenbeVel.ClassDesigner
{
	#region ModelInterface
	/// <summary>
	/// ModelInterface
	/// </summary>
	[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("3ffc6e59-c65b-477d-a527-6eb82e2c69d4")]
	[CLSCompliant(true)]
	public class ModelInterface : ModelElementWithAccess
	{
		#region Constructor
		/// <summary>
		/// ModelInterface Constructor.
		/// </summary>
		/// <param name="store">Store in which this element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element has been created.</param>
		public ModelInterface(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// ModelInterface Constructor.
		/// </summary>
		/// <param name="partition">Partition in which this element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element has been created.</param>
		public ModelInterface(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

        #region Domain Class Id
        /// <summary>
        /// Domain Class ModelInterface, Id: 3ffc6e59-c65b-477d-a527-6eb82e2c69d4
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x3FFC6E59, 0xC65B, 0x477D, 0xA5, 0x27, 0x6E, 0xB8, 0x2E, 0x2C, 0x69, 0xD4);
        #endregion

        #region Domain Properties
        #region Relation

        /// <summary>
        /// DomainProperty Id Relation.
        /// </summary>
        /// <remarks>Id: 490010f1-19a9-4a41-aa9f-139d5419f908</remarks>
        public static readonly System.Guid RelationDomainPropertyId = new System.Guid(0x490010F1, 0x19A9, 0x4A41, 0xAA, 0x9F, 0x13, 0x9D, 0x54, 0x19, 0xF9, 0x08);

		/// <summary>
		/// Storage for Relation.
		/// </summary>
		private bool relationPropertyStorage;

		/// <summary>
		/// Plain boolean domain property, false until set. Every write goes through
		/// RelationPropertyHandler so that the store can track the change.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface/Relation.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface/Relation.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("490010f1-19a9-4a41-aa9f-139d5419f908")]
		public bool Relation
		{
			[DebuggerStepThrough]
			get
			{
				return relationPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writing relationPropertyStorage directly would skip ValueChanging and
				// ValueChanged, so rules, undo and the property grid would miss the change. Every
				// setter in this class follows the same pattern for the same reason.
				ModelInterface.RelationPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Relation value handler.
		/// </summary>
		internal sealed class RelationPropertyHandler : DomainPropertyValueHandler<ModelInterface, bool>
		{
			/// <summary>
			/// The constructor is private so that Instance is the only handler for Relation.
			/// </summary>
			private RelationPropertyHandler()
			{
			}
			
			/// <summary>
			/// Gets the Id of the domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					// Must stay equal to the Guid in the DomainObjectId attribute on Relation,
					// because both identify the same domain property.
					return ModelInterface.RelationDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the domain property <see cref="ModelInterface.Relation"/>.
			/// </summary>
			public sealed override bool GetValue(ModelInterface element)
			{
				// Handlers are shared singletons, so the element is always passed in, and null
				// throws before any storage is read.
				if (element == null) throw new System.ArgumentNullException("element");
				return element.relationPropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of the domain property <see cref="ModelInterface.Relation"/>.
			/// </summary>
			public sealed override void SetValue(ModelInterface element, bool newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Equal values return early, so assigning the current value raises no change
				// events and records nothing in the store transaction.
				if (newValue != oldValue)
				{
					// Changing runs while the field still holds the old value and Changed runs
					// after the write. Listeners rely on this order, so keep it.
					ValueChanging(element, oldValue, newValue);
					element.relationPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// A singleton instance of the <see cref="RelationPropertyHandler"/>.
			/// </summary>
			public static readonly RelationPropertyHandler Instance = new RelationPropertyHandler();
		}
		#endregion
		#region Base

        /// <summary>
        /// DomainProperty Id Base.
        /// </summary>
        /// <remarks>Id: 87c7511b-e15f-4f2f-89d4-09b098217cff</remarks>
        public static readonly System.Guid BaseDomainPropertyId = new System.Guid(0x87C7511B, 0xE15F, 0x4F2F, 0x89, 0xD4, 0x09, 0xB0, 0x98, 0x21, 0x7C, 0xFF);

		/// <summary>
		/// Storage for Base.
		/// </summary>
		private string basePropertyStorage = "Entity";

		/// <summary>
		/// "Entity" appears both here and in the field initializer. Keep the two in step, because
		/// the property grid compares against DefaultValueAttribute to offer reset and to mark the
		/// value as changed.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface/Base.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface/Base.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DefaultValueAttribute("Entity")]
		[DomainObjectId("87c7511b-e15f-4f2f-89d4-09b098217cff")]
		public string Base
		{
			[DebuggerStepThrough]
			get
			{
				return basePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// As with Relation, the handler is required so the change is tracked, here for a
				// string value.
				ModelInterface.BasePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Base value handler.
		/// </summary>
		internal sealed class BasePropertyHandler : DomainPropertyValueHandler<ModelInterface, string>
		{
			private BasePropertyHandler()
			{
			}
			
			/// <summary>
			/// Gets the Id of the domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return ModelInterface.BaseDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the domain property <see cref="ModelInterface.Base"/>.
			/// </summary>
			public sealed override string GetValue(ModelInterface element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.basePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of the domain property <see cref="ModelInterface.Base"/>.
			/// </summary>
			public sealed override void SetValue(ModelInterface element, string newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				// For strings, != compares by value, not by reference. Null and string.Empty count
				// as different values, so changing the empty default to null still raises change
				// events.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.basePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// A singleton instance of the <see cref="BasePropertyHandler"/>.
			/// </summary>
			public static readonly BasePropertyHandler Instance = new BasePropertyHandler();
		}
		#endregion
		#region BatchUpdate

        /// <summary>
        /// DomainProperty Id BatchUpdate.
        /// </summary>
        /// <remarks>Id: a2a3ca79-2511-454b-bc90-6340754daa35</remarks>
        public static readonly System.Guid BatchUpdateDomainPropertyId = new System.Guid(0xA2A3CA79, 0x2511, 0x454B, 0xBC, 0x90, 0x63, 0x40, 0x75, 0x4D, 0xAA, 0x35);

		/// <summary>
		/// Storage for BatchUpdate.
		/// </summary>
		private string batchUpdatePropertyStorage = string.Empty;

		/// <summary>
		/// Starts as string.Empty and has no DefaultValueAttribute, unlike Base.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface/BatchUpdate.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface/BatchUpdate.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("a2a3ca79-2511-454b-bc90-6340754daa35")]
		public string BatchUpdate
		{
			[DebuggerStepThrough]
			get
			{
				return batchUpdatePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				ModelInterface.BatchUpdatePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property BatchUpdate value handler.
		/// </summary>
		internal sealed class BatchUpdatePropertyHandler : DomainPropertyValueHandler<ModelInterface, string>
		{
			private BatchUpdatePropertyHandler()
			{
			}
			
			/// <summary>
			/// Gets the Id of the domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return ModelInterface.BatchUpdateDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the domain property <see cref="ModelInterface.BatchUpdate"/>.
			/// </summary>
			public sealed override string GetValue(ModelInterface element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.batchUpdatePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of the domain property <see cref="ModelInterface.BatchUpdate"/>.
			/// </summary>
			public sealed override void SetValue(ModelInterface element, string newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Same value comparison as Base. An empty string and null are not treated as
				// equal.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.batchUpdatePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// A singleton instance of the <see cref="BatchUpdatePropertyHandler"/>.
			/// </summary>
			public static readonly BatchUpdatePropertyHandler Instance = new BatchUpdatePropertyHandler();
		}
		#endregion
		#region OutputNamespace

        /// <summary>
        /// DomainProperty Id OutputNamespace.
        /// </summary>
        /// <remarks>Id: e954e478-921c-4e30-85c1-c84cdea68e07</remarks>
        public static readonly System.Guid OutputNamespaceDomainPropertyId = new System.Guid(0xE954E478, 0x921C, 0x4E30, 0x85, 0xC1, 0xC8, 0x4C, 0xDE, 0xA6, 0x8E, 0x07);

		/// <summary>
		/// Storage for OutputNamespace.
		/// </summary>
		private string outputNamespacePropertyStorage = string.Empty;

		/// <summary>
		/// Starts as string.Empty. Nothing in this class checks that the text is a valid namespace.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface/OutputNamespace.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface/OutputNamespace.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("e954e478-921c-4e30-85c1-c84cdea68e07")]
		public string OutputNamespace
		{
			[DebuggerStepThrough]
			get
			{
				return outputNamespacePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				ModelInterface.OutputNamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property OutputNamespace value handler.
		/// </summary>
		internal sealed class OutputNamespacePropertyHandler : DomainPropertyValueHandler<ModelInterface, string>
		{
			private OutputNamespacePropertyHandler()
			{
			}
			
			/// <summary>
			/// Gets the Id of the domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return ModelInterface.OutputNamespaceDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the domain property <see cref="ModelInterface.OutputNamespace"/>.
			/// </summary>
			public sealed override string GetValue(ModelInterface element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.outputNamespacePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of the domain property <see cref="ModelInterface.OutputNamespace"/>.
			/// </summary>
			public sealed override void SetValue(ModelInterface element, string newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.outputNamespacePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// A singleton instance of the <see cref="OutputNamespacePropertyHandler"/>.
			/// </summary>
			public static readonly OutputNamespacePropertyHandler Instance = new OutputNamespacePropertyHandler();
		}
		#endregion
		#region ImplementInterface

        /// <summary>
        /// DomainProperty Id ImplementInterface.
        /// </summary>
        /// <remarks>Id: 0739e6f0-48a2-45c2-974f-7f076ecbbb83</remarks>
        public static readonly System.Guid ImplementInterfaceDomainPropertyId = new System.Guid(0x0739E6F0, 0x48A2, 0x45C2, 0x97, 0x4F, 0x7F, 0x07, 0x6E, 0xCB, 0xBB, 0x83);

		/// <summary>
		/// Storage for ImplementInterface.
		/// </summary>
		private string implementInterfacePropertyStorage = string.Empty;

		/// <summary>
		/// The attributes appear in a different order than on the other properties, which has no
		/// effect on behavior.
		/// </summary>
		[DomainObjectId("0739e6f0-48a2-45c2-974f-7f076ecbbb83")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface/ImplementInterface.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface/ImplementInterface.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public string ImplementInterface
		{
			[DebuggerStepThrough]
			get
			{
				return implementInterfacePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				ModelInterface.ImplementInterfacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Domain Property ImplementInterface value handler.
		/// </summary>
		internal sealed class ImplementInterfacePropertyHandler : DomainPropertyValueHandler<ModelInterface, string>
		{
			private ImplementInterfacePropertyHandler()
			{
			}

			/// <summary>
			/// Gets the Id of the domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return ModelInterface.ImplementInterfaceDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the domain property <see cref="ModelInterface.ImplementInterface"/>.
			/// </summary>
			public sealed override string GetValue(ModelInterface element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.implementInterfacePropertyStorage;
			}

			/// <summary>
			/// Sets the value of the domain property <see cref="ModelInterface.ImplementInterface"/>.
			/// </summary>
			public sealed override void SetValue(ModelInterface element, string newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.implementInterfacePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// A singleton instance of the <see cref="ImplementInterfacePropertyHandler"/>.
			/// </summary>
			public static readonly ImplementInterfacePropertyHandler Instance = new ImplementInterfacePropertyHandler();
		}
		#endregion
		#region AutoPreLoad

        /// <summary>
        /// DomainProperty Id AutoPreLoad.
        /// </summary>
        /// <remarks>Id: 87a660ff-a858-4810-a647-19cbfa19f3b1</remarks>
        public static readonly System.Guid AutoPreLoadDomainPropertyId = new System.Guid(0x87A660FF, 0xA858, 0x4810, 0xA6, 0x47, 0x19, 0xCB, 0xFA, 0x19, 0xF3, 0xB1);

		/// <summary>
		/// Storage for AutoPreLoad.
		/// </summary>
		private bool autoPreLoadPropertyStorage;

		/// <summary>
		/// Boolean domain property, false until set.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface/AutoPreLoad.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface/AutoPreLoad.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("87a660ff-a858-4810-a647-19cbfa19f3b1")]
		public bool AutoPreLoad
		{
			[DebuggerStepThrough]
			get
			{
				return autoPreLoadPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				ModelInterface.AutoPreLoadPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property AutoPreLoad value handler.
		/// </summary>
		internal sealed class AutoPreLoadPropertyHandler : DomainPropertyValueHandler<ModelInterface, bool>
		{
			private AutoPreLoadPropertyHandler()
			{
			}
			
			/// <summary>
			/// Gets the Id of the domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return ModelInterface.AutoPreLoadDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the domain property <see cref="ModelInterface.AutoPreLoad"/>.
			/// </summary>
			public sealed override bool GetValue(ModelInterface element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.autoPreLoadPropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of the domain property <see cref="ModelInterface.AutoPreLoad"/>.
			/// </summary>
			public sealed override void SetValue(ModelInterface element, bool newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.autoPreLoadPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// A singleton instance of the <see cref="AutoPreLoadPropertyHandler"/>.
			/// </summary>
			public static readonly AutoPreLoadPropertyHandler Instance = new AutoPreLoadPropertyHandler();
		}
		#endregion
		#region ReadOnly

        /// <summary>
        /// DomainProperty Id ReadOnly.
        /// </summary>
        /// <remarks>Id: 6a2e4e4a-99a2-4ce9-a736-592a2e8ab0d5</remarks>
        public static readonly System.Guid ReadOnlyDomainPropertyId = new System.Guid(0x6A2E4E4A, 0x99A2, 0x4CE9, 0xA7, 0x36, 0x59, 0x2A, 0x2E, 0x8A, 0xB0, 0xD5);

		/// <summary>
		/// Storage for ReadOnly.
		/// </summary>
		private bool readOnlyPropertyStorage;

		/// <summary>
		/// Boolean domain property, false until set. Nothing in this class blocks edits to the
		/// element when it is true.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelInterface/ReadOnly.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.ModelInterface/ReadOnly.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("6a2e4e4a-99a2-4ce9-a736-592a2e8ab0d5")]
		public bool ReadOnly
		{
			[DebuggerStepThrough]
			get
			{
				return readOnlyPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				ModelInterface.ReadOnlyPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property ReadOnly value handler.
		/// </summary>
		internal sealed class ReadOnlyPropertyHandler : DomainPropertyValueHandler<ModelInterface, bool>
		{
			private ReadOnlyPropertyHandler()
			{
			}
			
			/// <summary>
			/// Gets the Id of the domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return ModelInterface.ReadOnlyDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the domain property <see cref="ModelInterface.ReadOnly"/>.
			/// </summary>
			public sealed override bool GetValue(ModelInterface element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.readOnlyPropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of the domain property <see cref="ModelInterface.ReadOnly"/>.
			/// </summary>
			public sealed override void SetValue(ModelInterface element, bool newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.readOnlyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// A singleton instance of the <see cref="ReadOnlyPropertyHandler"/>.
			/// </summary>
			public static readonly ReadOnlyPropertyHandler Instance = new ReadOnlyPropertyHandler();
		}
		#endregion
		#endregion
		
		#region Model
		/// <summary>
		/// Gets or sets the linked element to which the element is related by the <see cref="global::ZenbeVel.ClassDesigner.ModelHasInterface"/> relationship.
		/// Source <see cref="global::ZenbeVel.ClassDesigner.Model"/>.
		/// </summary>
		public virtual global::ZenbeVel.ClassDesigner.Model Model
		{
			[DebuggerStepThrough]
			get
			{
				// Returns null when no ModelHasInterface link exists, and also when the linked
				// element is not a Model, because of the as cast.
				return DomainRoleInfo.GetLinkedElement(this, ModelHasInterface.ModelInterfaceDomainRoleId) as global::ZenbeVel.ClassDesigner.Model;
			}
			[DebuggerStepThrough]
			set
			{
				// This element plays the ModelInterface role of ModelHasInterface, with the Model
				// on the other end. Like every store change, this needs an open transaction.
				DomainRoleInfo.SetLinkedElement(this, ModelHasInterface.ModelInterfaceDomainRoleId, value);
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets the collection of linked elements to which the element is related by the <see cref="global::ZenbeVel.ClassDesigner.InterfaceHasProperty"/> relationship.
		/// Target <see cref="global::ZenbeVel.ClassDesigner.ModelProperty"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelProperty> Properties
		{
			[DebuggerStepThrough]
			get
			{
				// Each call builds a new collection, but it is a live view over the links rather
				// than a snapshot. Adding or removing items creates or deletes
				// InterfaceHasProperty links.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelProperty>(this, InterfaceHasProperty.ModelInterfaceDomainRoleId);
			}
		}
		#endregion
		#region OneToOneTarget
		/// <summary>
		/// Gets the collection of many-to-many linked elements for which the element is the source of the <see cref="global::ZenbeVel.ClassDesigner.OneToOneRelation"/> relationship.
		/// Target <see cref="global::ZenbeVel.ClassDesigner.ModelInterface"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> OneToOneTarget
		{
			[DebuggerStepThrough]
			get
			{
				// This element plays the Source role, so the list holds the interfaces it points
				// to. OneToOneSources uses the Target role for the opposite direction, and
				// swapping the role ids would invert both lists.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(this, OneToOneRelation.SourceDomainRoleId);
			}
		}
		#endregion
		#region OneToOneSources
		/// <summary>
		/// Gets the collection of many-to-many linked elements for which the element is the target of the <see cref="global::ZenbeVel.ClassDesigner.OneToOneRelation"/> relationship.
		/// Source <see cref="global::ZenbeVel.ClassDesigner.ModelInterface"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> OneToOneSources
		{
			[DebuggerStepThrough]
			get
			{
				// The opposite side of OneToOneTarget: interfaces that point at this one through
				// OneToOneRelation.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(this, OneToOneRelation.TargetDomainRoleId);
			}
		}
		#endregion
		#region Targets
		/// <summary>
		/// Gets the collection of many-to-many linked elements for which the element is the source of the <see cref="global::ZenbeVel.ClassDesigner.ManyToOneRelation"/> relationship.
		/// Target <see cref="global::ZenbeVel.ClassDesigner.ModelInterface"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> Targets
		{
			[DebuggerStepThrough]
			get
			{
				// Source role of ManyToOneRelation: the interfaces this one points to.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(this, ManyToOneRelation.SourceDomainRoleId);
			}
		}
		#endregion
		#region Sources
		/// <summary>
		/// Gets the collection of many-to-many linked elements for which the element is the target of the <see cref="global::ZenbeVel.ClassDesigner.ManyToOneRelation"/> relationship.
		/// Source <see cref="global::ZenbeVel.ClassDesigner.ModelInterface"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> Sources
		{
			[DebuggerStepThrough]
			get
			{
				// Target role of ManyToOneRelation: the interfaces pointing at this one. This is
				// the reverse of Targets.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(this, ManyToOneRelation.TargetDomainRoleId);
			}
		}
		#endregion
		#region ManyToManyTargets
		/// <summary>
		/// Gets the collection of many-to-many linked elements for which the element is the source of the <see cref="global::ZenbeVel.ClassDesigner.ManyToManyRelation"/> relationship.
		/// Target <see cref="global::ZenbeVel.ClassDesigner.ModelInterface"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> ManyToManyTargets
		{
			[DebuggerStepThrough]
			get
			{
				// Source role of ManyToManyRelation. Reading from this side and from
				// ManyToManySources gives the two directions of the same links.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(this, ManyToManyRelation.SourceDomainRoleId);
			}
		}
		#endregion
		#region ManyToManySources
		/// <summary>
		/// Gets the collection of many-to-many linked elements for which the element is the target of the <see cref="global::ZenbeVel.ClassDesigner.ManyToManyRelation"/> relationship.
		/// Source <see cref="global::ZenbeVel.ClassDesigner.ModelInterface"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> ManyToManySources
		{
			[DebuggerStepThrough]
			get
			{
				// Target role of ManyToManyRelation: interfaces that list this one among their
				// ManyToManyTargets.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(this, ManyToManyRelation.TargetDomainRoleId);
			}
		}
		#endregion
		#region Merge
		/// <summary>
		/// Can merge element.
		/// </summary>
		/// <param name="rootElement">Element to be merged with the current element.</param>
		/// <param name="elementGroupPrototype">Element group prototype of the current element.</param>
		/// <returns>True if the element passed in is a ModelProperty, else result of base.CanMerge</returns>
		protected override bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype is required even when rootElement would be accepted. A null
			// rootElement skips the class check and falls through to base.CanMerge.
			if (elementGroupPrototype == null) throw new System.ArgumentNullException("elementGroupPrototype");
			if (rootElement != null)
			{
				// The check uses domain class metadata from the store's directory rather than a
				// CLR type test, so it works on a prototype before any element exists.
				DomainClassInfo rootClassInfo = Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// Accepts ModelProperty and classes derived from it. Anything accepted here must
				// be something MergeRelate can link, or a drop would pass the check and then go
				// unlinked.
				if (rootClassInfo.IsDerivedFrom(ModelProperty.DomainClassId))
				{
					return true;
				}
			}
			// Every other kind of element is left to the base class's rules.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
				
		/// <summary>
		/// Merges the element with given model element.
		/// </summary>
		/// <param name="sourceElement">Model element to be merged with the current element.</param>
		/// <param name="elementGroup">Element group prototype of the current element.</param>
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			// Unlike CanMerge, a null element is rejected here rather than passed to the base
			// class.
			if (sourceElement == null) throw new System.ArgumentNullException("sourceElement");
			ModelProperty property = sourceElement as ModelProperty;
			if (property != null)
			{
				// Adding to Properties creates the InterfaceHasProperty link with this interface
				// on the owning end.
				Properties.Add(property);
			}
			else
			{
				 // Elements that are not ModelProperty are handled by the base class.
				 base.MergeRelate(sourceElement, elementGroup);
			}
		}
		
		/// <summary>
		/// Disconnect the element from the given model element.
		/// </summary>
		/// <param name="sourceElement">Model element to be disconnected from current model element.</param>
		protected override void MergeDisconnect(ModelElement sourceElement)
		{
			if (sourceElement == null) throw new System.ArgumentNullException("sourceElement");
						// Only ModelProperty links are undone here, which matches what MergeRelate
						// creates.
						ModelProperty targetProperty = sourceElement as ModelProperty;
			if (targetProperty != null)
			{
				// Look for an existing link
				foreach (InterfaceHasProperty link in InterfaceHasProperty.GetLinks(this, targetProperty))
				{
					// Every link between the two elements is deleted, so duplicate links are all
					// removed. The role ids passed to Delete stop the deletion from spreading
					// through either end, so only the link goes and both the interface and the
					// property remain.
					link.Delete(new System.Guid[] { InterfaceHasProperty.ModelInterfaceDomainRoleId, InterfaceHasProperty.PropertyDomainRoleId });
				}
				
				// Returning here keeps the base class from processing the same element a second
				// time.
				return;
			}
			
			// Elements that are not ModelProperty are disconnected by the base class.
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}
	#endregion
}
