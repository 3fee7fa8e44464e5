using System;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace ZenbeVel.ClassDesigner
{
	#region Model
	/// <summary>
	/// Model: the root element of a model file. It holds the interfaces and the settings used for
	/// the generated code.
	/// </summary>
	[DisplayNameResource("ZenbeVel.ClassDesigner.Model.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.Model.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("6d175d1a-5a5e-4f73-b2b2-52126cf57c41")]
	[CLSCompliant(true)]
	public class Model : ModelElement
	{
		#region Constructor
		/// <summary>
		/// Model Constructor.
		/// </summary>
		/// <param name="partition">Partition in which this element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element has been created.</param>
		public Model(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Domain Class Id
		/// <summary>
		/// Domain Class Model, Id: 6d175d1a-5a5e-4f73-b2b2-52126cf57c41
		/// </summary>
		public new static readonly System.Guid DomainClassId = new System.Guid(0x6d175d1a, 0x5a5e, 0x4f73, 0xb2, 0xb2, 0x52, 0x12, 0x6c, 0xf5, 0x7c, 0x41);
		#endregion

		#region Domain Properties
		#region Language

		/// <summary>
		/// DomainProperty Id Language.
		/// </summary>
		/// <remarks>Id: 80651f29-a80d-4088-8376-f46f769d0547</remarks>
		public static readonly System.Guid LanguageDomainPropertyId = new System.Guid(0x80651f29, 0xa80d, 0x4088, 0x83, 0x76, 0xf4, 0x6f, 0x76, 0x9d, 0x05, 0x47);

		/// <summary>
		/// Storage for Language. The initial value must stay equal to the DefaultValue attribute,
		/// which the serializer's "CSharp" default also assumes.
		/// </summary>
		private CodeLanguage languagePropertyStorage = CodeLanguage.CSharp;

		/// <summary>
		/// Language of the generated code.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.Model/Language.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.Model/Language.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DefaultValue(CodeLanguage.CSharp)]
		[DomainObjectId("80651f29-a80d-4088-8376-f46f769d0547")]
		public CodeLanguage Language
		{
			[DebuggerStepThrough]
			get
			{
				return languagePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				Model.LanguagePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Domain Property Language value handler.
		/// </summary>
		internal sealed class LanguagePropertyHandler : DomainPropertyValueHandler<Model, CodeLanguage>
		{
			private LanguagePropertyHandler()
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
					return Model.LanguageDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the domain property <see cref="Model.Language"/>.
			/// </summary>
			public sealed override CodeLanguage GetValue(Model element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.languagePropertyStorage;
			}

			/// <summary>
			/// Sets the value of the domain property <see cref="Model.Language"/>.
			/// </summary>
			public sealed override void SetValue(Model element, CodeLanguage newValue)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				CodeLanguage oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.languagePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// A singleton instance of the <see cref="LanguagePropertyHandler"/>.
			/// </summary>
			public static readonly LanguagePropertyHandler Instance = new LanguagePropertyHandler();
		}
		#endregion
		#region OutputNamespace

		/// <summary>
		/// DomainProperty Id OutputNamespace.
		/// </summary>
		/// <remarks>Id: db124698-b32c-456d-82f9-549ce371d920</remarks>
		public static readonly System.Guid OutputNamespaceDomainPropertyId = new System.Guid(0xdb124698, 0xb32c, 0x456d, 0x82, 0xf9, 0x54, 0x9c, 0xe3, 0x71, 0xd9, 0x20);

		/// <summary>
		/// Storage for OutputNamespace. Empty means no model-wide namespace.
		/// </summary>
		private string outputNamespacePropertyStorage = string.Empty;

		/// <summary>
		/// Namespace of the generated code for the whole model.
		/// </summary>
		[DisplayNameResource("ZenbeVel.ClassDesigner.Model/OutputNamespace.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ZenbeVel.ClassDesigner.Model/OutputNamespace.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("db124698-b32c-456d-82f9-549ce371d920")]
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
				Model.OutputNamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Domain Property OutputNamespace value handler.
		/// </summary>
		internal sealed class OutputNamespacePropertyHandler : DomainPropertyValueHandler<Model, string>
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
					return Model.OutputNamespaceDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the domain property <see cref="Model.OutputNamespace"/>.
			/// </summary>
			public sealed override string GetValue(Model element)
			{
				if (element == null) throw new System.ArgumentNullException("element");
				return element.outputNamespacePropertyStorage;
			}

			/// <summary>
			/// Sets the value of the domain property <see cref="Model.OutputNamespace"/>.
			/// </summary>
			public sealed override void SetValue(Model element, string newValue)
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
		#endregion

		#region Interfaces
		/// <summary>
		/// Gets the collection of linked elements to which the element is related by the <see cref="global::ZenbeVel.ClassDesigner.ModelHasInterface"/> relationship.
		/// Target <see cref="global::ZenbeVel.ClassDesigner.ModelInterface"/>.
		/// </summary>
		public virtual LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> Interfaces
		{
			[DebuggerStepThrough]
			get
			{
				// A live view over the ModelHasInterface links in which this element plays the
				// Model role.
				return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(this, ModelHasInterface.ModelDomainRoleId);
			}
		}
		#endregion

		#region Merge
		/// <summary>
		/// Can merge element.
		/// </summary>
		/// <param name="rootElement">Element to be merged with the current element.</param>
		/// <param name="elementGroupPrototype">Element group prototype of the current element.</param>
		/// <returns>True if the element passed in is a ModelInterface, else result of base.CanMerge</returns>
		protected override bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			if (elementGroupPrototype == null) throw new System.ArgumentNullException("elementGroupPrototype");
			if (rootElement != null)
			{
				DomainClassInfo rootClassInfo = Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				if (rootClassInfo.IsDerivedFrom(ModelInterface.DomainClassId))
				{
					return true;
				}
			}
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Merges the element with given model element.
		/// </summary>
		/// <param name="sourceElement">Model element to be merged with the current element.</param>
		/// <param name="elementGroup">Element group prototype of the current element.</param>
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			if (sourceElement == null) throw new System.ArgumentNullException("sourceElement");
			ModelInterface modelInterface = sourceElement as ModelInterface;
			if (modelInterface != null)
			{
				Interfaces.Add(modelInterface);
			}
			else
			{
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
			ModelInterface targetInterface = sourceElement as ModelInterface;
			if (targetInterface != null)
			{
				foreach (ModelHasInterface link in ModelHasInterface.GetLinks(this, targetInterface))
				{
					// The role ids keep the deletion to the link: the model and the interface remain.
					link.Delete(new System.Guid[] { ModelHasInterface.ModelDomainRoleId, ModelHasInterface.ModelInterfaceDomainRoleId });
				}
				return;
			}
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}
	#endregion
}
