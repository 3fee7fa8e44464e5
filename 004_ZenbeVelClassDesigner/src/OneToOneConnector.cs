namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region ZenbeVel.ClassDesigner.OneToOneConnector class

	/// <summary>
	/// OneToOneConnector displays a OneToOneConnector on a diagram.
	/// </summary>
	/// <remarks>
	/// The OneToOneConnector shape is the diagram element that represents the OneToOneConnector domain class.
	/// </remarks>
	[DomainObjectId("88348b6d-7f0d-434b-82ee-94d2d55f1599")]
	[DisplayNameResource("ZenbeVel.ClassDesigner.OneToOneConnector.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.OneToOneConnector.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class OneToOneConnector : BinaryLinkShape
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
		
		#region Constructor, domain class Id
		
		#region OneToOneConnector(Partition) constructor
		/// <summary>
		/// OneToOneConnector Constructor
		/// </summary>
		/// <param name="partition">Partition where this DomainClass is to be created</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		public OneToOneConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		/// <summary>
		/// Returns the identifier of the principal domain class for this shape type: OneToOneConnector
		/// </summary>
		public new static readonly System.Guid DomainClassId = new System.Guid(0x88348b6d, 0x7f0d, 0x434b, 0x82, 0xee, 0x94, 0xd2, 0xd5, 0x5f, 0x15, 0x99);
		#endregion
		
		#region Protected ShapeBase methods
		/// <summary>
		/// Method returns the style set for a particular shape type
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// A static cache of its own: pen changes here do not affect the other connectors.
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
		/// Gets the list of decorators for this shape.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// Built on the first access and shared by every OneToOneConnector; nothing binds
					// its decorators, so no DecoratorsInitialized event is raised.
					decorators = base.CreateDecorators();
				}
				return decorators;
			}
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
		/// Initializes class styleset resources, which are shared by all
		/// instances of this shape class.
		/// </summary>
		/// <param name="classStyleSet">Class styleset associated with the shape.</param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			
			PenSettings connectionLinePenSettings = new PenSettings();
			connectionLinePenSettings.Width = 0.01f;
			connectionLinePenSettings.DashStyle = global::System.Drawing.Drawing2D.DashStyle.Dash;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, connectionLinePenSettings);

		}

		/// <summary>
		/// Initializes instance resources, which are specific to this instance.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			
			// No marker at the source end and a filled arrow at the target end; the diamonds at the
			// source end belong to the many-to-one and many-to-many connectors.
			this.SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
		}

		/// <summary>
		/// Initializes the additional Decorators (not inherited from base classes) 
		/// that will be displayed when an instance of OneToOneConnector is rendered.
		/// </summary>
		/// <param name="shapeFields">The list of fields on this shape</param>
		/// <param name="decorators">The list of decorators on this shape</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			
			ShapeField oneSourceDecoratorTextField = new TextField("OneSource")
			{
				DefaultText = ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString("OneToOneConnectorOneSourceDefaultText"),
				DefaultFocusable = true,
				DefaultAutoSize = true
			};
			oneSourceDecoratorTextField.AnchoringBehavior.MinimumHeightInLines = 1;
			oneSourceDecoratorTextField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			
			// Both ends are labelled as one: OneSource at the source end and OneTarget at the
			// target end.
			Decorator oneSourceDecorator = new ConnectorDecorator(oneSourceDecoratorTextField, ConnectorDecoratorPosition.SourceTop, PointD.Empty);
			decorators.Add(oneSourceDecorator);
			
			ShapeField oneTargetDecoratorTextField = new TextField("OneTarget")
			{
				DefaultText = ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString("OneToOneConnectorOneTargetDefaultText"),
				DefaultFocusable = true,
				DefaultAutoSize = true
			};
			oneTargetDecoratorTextField.AnchoringBehavior.MinimumHeightInLines = 1;
			oneTargetDecoratorTextField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			
			Decorator oneTargetDecorator = new ConnectorDecorator(oneTargetDecoratorTextField, ConnectorDecoratorPosition.TargetTop, PointD.Empty);
			decorators.Add(oneTargetDecorator);
			
		}
		#endregion
	}
	#endregion

}
