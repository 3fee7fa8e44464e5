namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region ZenbeVel.ClassDesigner.InterfaceShape class

	/// <summary>
	/// InterfaceShape displays a ModelInterface on a diagram.
	/// </summary>
	/// <remarks>
	/// The shape shows the interface's name in its "Name" decorator and lists the interface's properties in its
	/// "Properties" compartment.
	/// </remarks>
	[DomainObjectId("9a5a4ad5-c2ea-455f-8955-bc49ed50738a")]
	[DisplayNameResource("ZenbeVel.ClassDesigner.InterfaceShape.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.InterfaceShape.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class InterfaceShape : CompartmentShape
	{
		/// <summary>
		/// The stores the StyleSet for this shape type.
		/// </summary>
		private static StyleSet classStyleSet;

		/// <summary>
		/// Stores the shape fields for this shape type.
		/// </summary>
		private static IList<ShapeField> shapeFields;

		/// <summary>
		/// Stores the decorators for this shape type.
		/// </summary>
		private static IList<Decorator> decorators;

		/// <summary>
		/// Stores the compartment mappings for this shape type.
		/// </summary>
		private static CompartmentMapping[] compartmentMappings;

		/// <summary>
		/// Handlers of the DecoratorsInitialized event.
		/// </summary>
		private static EventHandler DecoratorsInitializedLocal;
		
		#region Constructor, domain class Id
		
		#region InterfaceShape(Partition) constructor
		/// <summary>
		/// InterfaceShape Constructor
		/// </summary>
		/// <param name="partition">Partition where this DomainClass is to be created</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		public InterfaceShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		/// <summary>
		/// Returns the identifier of the principal domain class for this shape type: InterfaceShape
		/// </summary>
		public new static readonly System.Guid DomainClassId = new System.Guid(0x9a5a4ad5, 0xc2ea, 0x455f, 0x89, 0x55, 0xbc, 0x49, 0xed, 0x50, 0x73, 0x8a);
		#endregion
		
		#region Protected ShapeBase methods
		/// <summary>
		/// Method returns the style set for a particular shape type
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// Cached statically like the connectors' style sets, so every InterfaceShape shares it.
				if(classStyleSet == null)
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		/// <summary>
		/// Return fields for this shape type. This is a combination of any custom display fields defined on 
		/// this shape and any custom fields defined on any base shapes.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Raised after the decorators have been created. ZenbeVelClassDesignerDiagram binds the "Name"
		/// decorator to NamedElement.Name in its handler.
		/// </summary>
		public new static event EventHandler DecoratorsInitialized
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				DecoratorsInitializedLocal += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				DecoratorsInitializedLocal -= value;
			}
		}

		/// <summary>
		/// Gets the list of decorators for this shape.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// Built on the first access from any instance; DecoratorsInitialized handlers fire only then.
					decorators = base.CreateDecorators();

					EventHandler handler = DecoratorsInitializedLocal;
					if (handler != null)
					{
						handler(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Default size for this shape; the diagram gives every new InterfaceShape this size.
		/// </summary>
		public override SizeD DefaultSize
		{
			get
			{
				return new SizeD(1.5, 1);
			}
		}

		/// <summary>
		/// Gets the compartment mappings of this shape: the "Properties" compartment lists the interface's
		/// ModelProperty elements (through InterfaceHasProperty) by name. The rules refresh it by this id.
		/// </summary>
		public override CompartmentMapping[] GetCompartmentMappings()
		{
			if (compartmentMappings == null)
			{
				compartmentMappings = new CompartmentMapping[]
				{
					new CompartmentMapping("Properties", InterfaceHasProperty.ModelInterfaceDomainRoleId, NamedElement.NameDomainPropertyId)
				};
			}
			return compartmentMappings;
		}
		#endregion
		
		#region Protected ShapeElement methods.
		/// <summary>
		/// Called after this instance is loaded, after references to
		/// domain elements have been successfully resolved.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();

			// Configure any decorators which may be host for other decorators.
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion

		#region Overrides of ShapeBase methods.
		/// <summary>
		/// Initializes the additional Decorators (not inherited from base classes) 
		/// that will be displayed when an instance of InterfaceShape is rendered.
		/// </summary>
		/// <param name="shapeFields">The list of fields on this shape</param>
		/// <param name="decorators">The list of decorators on this shape</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			
			// The field name "Name" is the key that the diagram's decorator map binds to NamedElement.Name.
			ShapeField nameDecoratorTextField = new TextField("Name")
			{
				DefaultFocusable = true,
				DefaultAutoSize = true
			};
			nameDecoratorTextField.AnchoringBehavior.MinimumHeightInLines = 1;
			nameDecoratorTextField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			
			Decorator nameDecorator = new ShapeDecorator(nameDecoratorTextField, ShapeDecoratorPosition.InnerTopCenter, PointD.Empty);
			decorators.Add(nameDecorator);
		}
		#endregion
	}
	#endregion

}
