namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region ZenbeVel.ClassDesigner.ManyToOneConnector class

	/// <summary>
	/// ManyToOneConnector displays a ManyToOneConnector on a diagram.
	/// </summary>
	/// <remarks>
	/// The ManyToOneConnector shape is the diagram element that represents the ManyToOneConnector domain class.
	/// </remarks>
	[DomainObjectId("4498be8a-38c0-41d9-b5cc-8143373b60ae")]
	[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToOneConnector.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.ManyToOneConnector.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class ManyToOneConnector : BinaryLinkShape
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
		/// Handlers of the DecoratorsInitialized event.
		/// </summary>
		private static EventHandler DecoratorsInitializedLocal;
		
		#region Constructor, domain class Id
		
		#region ManyToOneConnector(Partition) constructor
		/// <summary>
		/// ManyToOneConnector Constructor
		/// </summary>
		/// <param name="partition">Partition where this DomainClass is to be created</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		public ManyToOneConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ManyToOneConnector(Store) constructor
		/// <summary>
		/// ManyToOneConnector Constructor.
		/// </summary>
		/// <param name="store">Store in which element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		public ManyToOneConnector(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		#endregion
		/// <summary>
		/// Returns the identifier of the principal domain class for this shape type: ManyToOneConnector
		/// </summary>
		public new static readonly System.Guid DomainClassId = new System.Guid(0x4498be8a, 0x38c0, 0x41d9, 0xb5, 0xcc, 0x81, 0x43, 0x37, 0x3b, 0x60, 0xae);
		#endregion
		
		#region Protected ShapeBase methods
		/// <summary>
		/// Method returns the style set for a particular shape type
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The style set is cached in a static field, so after first use every
				// ManyToOneConnector on every diagram shares it. Styling meant for one link
				// belongs in InitializeInstanceResources instead.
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
					// The fields are cached statically, like the style set, and are shared by all
					// instances of this type.
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Raised after the decorators have been created.
		/// </summary>
		public new static event EventHandler DecoratorsInitialized
		{
			// The accessors are synchronized so that concurrent subscribe and unsubscribe calls on
			// the shared static delegate do not lose a handler.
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
					// The decorator list is static and built only on the first access from any
					// instance. DecoratorsInitialized handlers therefore fire only then, and a
					// handler subscribed after that point is never called for this shape type.
					decorators = base.CreateDecorators();

					// The handler is copied to a local before the null check, so a handler removed
					// by another thread between the check and the call cannot leave a null
					// delegate to invoke.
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
		/// Finds a decorator by name.
		///		Valid values for decoratorName for the 'ZenbeVel.ClassDesigner.ManyToOneConnector' shape:
		///			<para>'One'</para>
		///			<para>'Many'</para>
		/// </summary>
		/// <param name="decoratorName">Name of the decorator to find.</param>
		/// <returns>The decorator found. Returns null if no decorator exists with the provided name.</returns>
		public static Decorator FindManyToOneConnectorDecorator(string decoratorName)
		{
			// This returns null until the Decorators getter has run on some instance. A lookup
			// made before any connector has been initialized gets null, not a freshly built list.
			if (decorators == null)
			{
				return null;
			}
			// Lookup is by the TextField name given in InitializeDecorators, so "One" and "Many"
			// must match the names used there.
			return ShapeElement.FindDecorator(decorators, decoratorName);
		}
		#endregion
		
		#region Protected ShapeElement methods.
		/// <summary>
		/// Called after this instance is loaded, after references to
		/// domain elements have been successfully resolved.
		/// </summary>
		public override void OnInitialize()
		{
			// Base initialization runs first, so the link's domain references are resolved before
			// decorators are attached to it.
			base.OnInitialize();

			// Configure any decorators which may be host for other decorators.
			foreach (Decorator decorator in this.Decorators)
			{
				// Only decorators that report they need a host are configured; all others are
				// drawn without one.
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
			// The width is in diagram world units, so 0.01 gives a very thin line, and the dash
			// style tells this connector apart from a solid default line.
			connectionLinePenSettings.Width = 0.01f;
			connectionLinePenSettings.DashStyle = global::System.Drawing.Drawing2D.DashStyle.Dash;
			// Because this overrides the pen on the class style set, every ManyToOneConnector is
			// drawn dashed, not just the instance being initialized.
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, connectionLinePenSettings);

		}

		/// <summary>
		/// Initializes instance resources, which are specific to this instance.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			
			// The empty diamond goes at the source end and the filled arrow at the target end. The
			// filled diamond used by ManyToManyConnector is what visually separates the two link
			// kinds.
			this.SetDecorators(LinkDecorator.DecoratorEmptyDiamond, LinkDecorator.DecoratorFilledArrow, false);
		}

		/// <summary>
		/// Customizes the additional display fields (not inherited from base classes)
		/// that will be displayed when an instance of ManyToOneConnector is rendered.
		/// </summary>
		/// <param name="shapeFields"></param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			// No fields are added beyond the base ones; this connector shows its text only through
			// decorators.
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// Initializes the additional Decorators (not inherited from base classes) 
		/// that will be displayed when an instance of ManyToOneConnector is rendered.
		/// </summary>
		/// <param name="shapeFields">The list of fields on this shape</param>
		/// <param name="decorators">The list of decorators on this shape</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			
			// The field name "One" is the key that FindManyToOneConnectorDecorator searches for.
			// The default text comes from the domain model resources, and GetString returns null
			// when the key is absent.
			ShapeField oneDecoratorTextField = new TextField("One")
			{
				DefaultText = ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString("ManyToOneConnectorOneDefaultText"),
				DefaultFocusable = true,
				DefaultAutoSize = true
			};
			// A minimum of one line by one character keeps the auto-sized label from shrinking to
			// nothing when its text is empty, so it still has an area to focus.
			oneDecoratorTextField.AnchoringBehavior.MinimumHeightInLines = 1;
			oneDecoratorTextField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			
			// "One" sits at the target end and "Many" at the source end, so the source class of
			// this link is the many side.
			Decorator oneDecorator = new ConnectorDecorator(oneDecoratorTextField, ConnectorDecoratorPosition.TargetTop, PointD.Empty);
			decorators.Add(oneDecorator);
			
			ShapeField manyDecoratorTextField = new TextField("Many")
			{
				DefaultText = ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString("ManyToOneConnectorManyDefaultText"),
				DefaultFocusable = true,
				DefaultAutoSize = true
			};
			manyDecoratorTextField.AnchoringBehavior.MinimumHeightInLines = 1;
			manyDecoratorTextField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			
			Decorator manyDecorator = new ConnectorDecorator(manyDecoratorTextField, ConnectorDecoratorPosition.SourceTop, PointD.Empty);
			decorators.Add(manyDecorator);
			
		}
		#endregion
	}
	#endregion

	#region ZenbeVel.ClassDesigner.ManyToManyConnector class

	/// <summary>
	/// ManyToManyConnector displays a ManyToManyConnector on a diagram.
	/// </summary>
	/// <remarks>
	/// The ManyToManyConnector shape is the diagram element that represents the ManyToManyConnector domain class.
	/// </remarks>
	[DomainObjectId("548fe448-8c32-482b-84c3-01e9005ed6f6")]
	[DisplayNameResource("ZenbeVel.ClassDesigner.ManyToManyConnector.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.ManyToManyConnector.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class ManyToManyConnector : BinaryLinkShape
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
		/// Handlers of the DecoratorsInitialized event.
		/// </summary>
		private static EventHandler DecoratorsInitializedLocal;
		
		#region Constructor, domain class Id
		
		#region ManyToManyConnector(Partition) constructor
		/// <summary>
		/// ManyToManyConnector Constructor
		/// </summary>
		/// <param name="partition">Partition where this DomainClass is to be created</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		public ManyToManyConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ManyToManyConnector(Store) constructor
		/// <summary>
		/// ManyToManyConnector Constructor.
		/// </summary>
		/// <param name="store">Store in which element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned on create.</param>
		public ManyToManyConnector(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		#endregion
		/// <summary>
		/// Returns the identifier of the principal domain class for this shape type: ManyToManyConnector
		/// </summary>
		public new static readonly System.Guid DomainClassId = new System.Guid(0x548fe448, 0x8c32, 0x482b, 0x84, 0xc3, 0x01, 0xe9, 0x00, 0x5e, 0xd6, 0xf6);
		#endregion
		
		#region Protected ShapeBase methods
		/// <summary>
		/// Method returns the style set for a particular shape type
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// This is a separate static cache from ManyToOneConnector's, since static fields
				// belong to each class. Pen changes here do not affect the other connector.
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
		/// Raised after the decorators have been created.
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
					// The first access builds the list and raises DecoratorsInitialized exactly as
					// ManyToOneConnector does, but with its own handler list.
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
		/// Finds a decorator by name.
		///		Valid values for decoratorName for the 'ZenbeVel.ClassDesigner.ManyToManyConnector' shape:
		///			<para>'ManySource'</para>
		///			<para>'ManyTarget'</para>
		/// </summary>
		/// <param name="decoratorName">Name of the decorator to find.</param>
		/// <returns>The decorator found. Returns null if no decorator exists with the provided name.</returns>
		public static Decorator FindManyToManyConnectorDecorator(string decoratorName)
		{
			if (decorators == null)
			{
				return null;
			}
			// The valid names here are "ManySource" and "ManyTarget", which are the TextField
			// names set in InitializeDecorators.
			return ShapeElement.FindDecorator(decorators, decoratorName);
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
			
			// The filled diamond at the source end, instead of the empty diamond, is the only
			// end-marker difference from ManyToOneConnector.
			this.SetDecorators(LinkDecorator.DecoratorFilledDiamond, LinkDecorator.DecoratorFilledArrow, false);
		}

		/// <summary>
		/// Customizes the additional display fields (not inherited from base classes)
		/// that will be displayed when an instance of ManyToManyConnector is rendered.
		/// </summary>
		/// <param name="shapeFields"></param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// Initializes the additional Decorators (not inherited from base classes) 
		/// that will be displayed when an instance of ManyToManyConnector is rendered.
		/// </summary>
		/// <param name="shapeFields">The list of fields on this shape</param>
		/// <param name="decorators">The list of decorators on this shape</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			
			ShapeField manySourceDecoratorTextField = new TextField("ManySource")
			{
				DefaultText = ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString("ManyToManyConnectorManySourceDefaultText"),
				DefaultFocusable = true,
				DefaultAutoSize = true
			};
			manySourceDecoratorTextField.AnchoringBehavior.MinimumHeightInLines = 1;
			manySourceDecoratorTextField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			
			// Both ends are labelled as many: ManySource at the source end and ManyTarget at the
			// target end.
			Decorator manySourceDecorator = new ConnectorDecorator(manySourceDecoratorTextField, ConnectorDecoratorPosition.SourceTop, PointD.Empty);
			decorators.Add(manySourceDecorator);
			
			ShapeField manyTargetDecoratorTextField = new TextField("ManyTarget")
			{
				DefaultText = ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString("ManyToManyConnectorManyTargetDefaultText"),
				DefaultFocusable = true,
				DefaultAutoSize = true
			};
			manyTargetDecoratorTextField.AnchoringBehavior.MinimumHeightInLines = 1;
			manyTargetDecoratorTextField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			
			Decorator manyTargetDecorator = new ConnectorDecorator(manyTargetDecoratorTextField, ConnectorDecoratorPosition.TargetTop, PointD.Empty);
			decorators.Add(manyTargetDecorator);
			
		}
		#endregion
	}
	#endregion

}
