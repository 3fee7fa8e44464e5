using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using System.Diagnostics;

namespace ZenbeVel.ClassDesigner
{
	#region ZenbeVelClassDesignerDiagram class

	/// <summary>
	/// Diagram that shows model interfaces as InterfaceShapes and the three relation kinds as
	/// connectors. Its style set and shape fields are cached in static fields, so every instance of
	/// this class shares them.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("d2f37f6c-6b2a-4f7f-8595-d221ec5c25ee")]
	[DisplayNameResource("ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDiagram.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDiagram.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	public class ZenbeVelClassDesignerDiagram : global::Microsoft.VisualStudio.Modeling.Diagrams.Diagram
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ZenbeVelClassDesignerDiagram domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xd2f37f6c, 0x6b2a, 0x4f7f, 0x85, 0x95, 0xd2, 0x21, 0xec, 0x5c, 0x25, 0xee);

		/// <summary>
		/// ZenbeVel ORM Class Designer diagram constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>

		public ZenbeVelClassDesignerDiagram(global::Microsoft.VisualStudio.Modeling.Store store, params PropertyAssignment[] propertyAssignments) :
		this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// ZenbeVel ORM Class Designer diagram constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>

		public ZenbeVelClassDesignerDiagram(global::Microsoft.VisualStudio.Modeling.Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
		{
		}
		#endregion

		/// <summary>
		/// Only toolbox items that carry the "ZenbeVelClassDesigner.1.0" filter are offered while this
		/// diagram is active.
		/// </summary>
		private static ToolboxItemFilterAttribute[] toolboxFilters = new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute("ZenbeVelClassDesigner.1.0", ToolboxItemFilterType.Require) };
		private static StyleSet classStyleSet;

		/// <summary>
		/// ZenbeVel ORM Class Designer class style set.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The first instance to ask builds the shared style set. There is no lock, so two
				// threads reading it first at the same time could each build one.
				if(classStyleSet == null)
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		private static IList<ShapeField> shapeFields = null;

		/// <summary>
		/// ZenbeVel ORM Class Designer diagram shape fields.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if(shapeFields == null)
				{
					// Built once and shared by all diagrams of this class, like the style set
					// above.
					shapeFields = this.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Gets the filters used to filter toolbox items.
		/// </summary>
		public override ICollection TargetToolboxItemFilterAttributes
		{
			get
			{
				return toolboxFilters;
			}
		}

		/// <summary>
		/// Returns true if child shapes should be automatically positioned by default.
		/// </summary>
		public override bool ShouldAutoPlaceChildShapes
		{
			get
			{
				// New child shapes are given positions automatically instead of all being placed
				// at one default spot.
				return true;
			}
		}
		#region Custom code

		#region Constructor, OnInitialize

		/// <summary>
		/// Guards against subscribing twice; each added handler would fire once more per change.
		/// </summary>
		private bool subscribedCompartmentItemsEvents;

		/// <summary>
		/// Subscribe to changes on properties of elements on compartments
		/// </summary>
		public void SubscribeCompartmentItemsEvents()
		{
			// With no Store nothing is subscribed and the flag stays false, so a later call can
			// still subscribe.
			if (!subscribedCompartmentItemsEvents && this.Store != null)
			{
				this.subscribedCompartmentItemsEvents = true;
				this.Store.EventManagerDirectory.ElementAdded.Add(new EventHandler<ElementAddedEventArgs>(this.CompartmentItemAdded));
				this.Store.EventManagerDirectory.ElementDeleted.Add(new EventHandler<ElementDeletedEventArgs>(this.CompartmentItemDeleted));
				this.Store.EventManagerDirectory.ElementPropertyChanged.Add(new EventHandler<ElementPropertyChangedEventArgs>(this.CompartmentItemPropertyChanged));
				this.Store.EventManagerDirectory.RolePlayerChanged.Add(new EventHandler<RolePlayerChangedEventArgs>(this.CompartmentItemRolePlayerChanged));
				this.Store.EventManagerDirectory.RolePlayerOrderChanged.Add(new EventHandler<RolePlayerOrderChangedEventArgs>(this.CompartmentItemRolePlayerOrderChanged));
			}
		}

		/// <summary>
		/// Unsubscribe from changes on properties of elements on compartments
		/// </summary>
		public void UnsubscribeCompartmentItemsEvents()
		{
			if (subscribedCompartmentItemsEvents)
			{
				// Fresh delegate instances still identify the handlers added in
				// SubscribeCompartmentItemsEvents, because delegates compare equal by target and
				// method.
				this.Store.EventManagerDirectory.ElementAdded.Remove(new EventHandler<ElementAddedEventArgs>(this.CompartmentItemAdded));
				this.Store.EventManagerDirectory.ElementDeleted.Remove(new EventHandler<ElementDeletedEventArgs>(this.CompartmentItemDeleted));
				this.Store.EventManagerDirectory.ElementPropertyChanged.Remove(new EventHandler<ElementPropertyChangedEventArgs>(this.CompartmentItemPropertyChanged));
				this.Store.EventManagerDirectory.RolePlayerChanged.Remove(new EventHandler<RolePlayerChangedEventArgs>(this.CompartmentItemRolePlayerChanged));
				this.Store.EventManagerDirectory.RolePlayerOrderChanged.Remove(new EventHandler<RolePlayerOrderChangedEventArgs>(this.CompartmentItemRolePlayerOrderChanged));
				// Cleared last, so a repeated call does nothing.
				this.subscribedCompartmentItemsEvents = false;
			}
		}

		/// <summary>
		/// ElementAdded event handler
		/// </summary>
		private void CompartmentItemAdded(object sender, ElementAddedEventArgs e)
		{
			// Store events pass true and only invalidate the compartment shapes. The rule path
			// passes false and re-initializes the compartment instead.
			CompartmentItemAddRule.ElementAdded(e, true);
		}

		/// <summary>
		/// ElementDeleted event handler
		/// </summary>
		private void CompartmentItemDeleted(object sender, ElementDeletedEventArgs e)
		{
			CompartmentItemDeleteRule.ElementDeleted(e, true);
		}

		/// <summary>
		/// ElementPropertyChanged event handler
		/// </summary>
		private void CompartmentItemPropertyChanged(object sender, ElementPropertyChangedEventArgs e)
		{
			CompartmentItemChangeRule.ElementPropertyChanged(e, true);
		}

		/// <summary>
		/// RolePlayerChanged event handler
		/// </summary>
		private void CompartmentItemRolePlayerChanged(object sender, RolePlayerChangedEventArgs e)
		{
			CompartmentItemRolePlayerChangeRule.RolePlayerChanged(e, true);
		}

		/// <summary>
		/// RolePlayerPositionChanged event handler
		/// </summary>
		private void CompartmentItemRolePlayerOrderChanged(object sender, RolePlayerOrderChangedEventArgs e)
		{
			CompartmentItemRolePlayerPositionChangeRule.RolePlayerPositionChanged(e, true);
		}

		#endregion

		#region Miscellaneous support 

		#region Methods related to shape creation

		/// <summary>
		/// Return false for model elements which shouldn't be represented in the diagram.
		/// You can also do this filtering with ElementAdded rules.
		/// </summary>
		protected override bool ShouldAddShapeForElement(ModelElement element)
		{
			// Every element offered gets a shape; CreateChildShape decides which kind.
			return true;
		}

		/// <summary>
		/// This code automatically connects links with shapes.
		/// </summary>
		protected override void OnChildConfiguring(ShapeElement child, bool createdDuringViewFixup)
		{
			// Only binary connectors need wiring; all other children use the default
			// configuration.
			BinaryLinkShape connector = child as BinaryLinkShape;
			if (connector == null)
			{
				base.OnChildConfiguring(child, createdDuringViewFixup);
				return;
			}

			NodeShape sourceShape;
			NodeShape targetShape;
			GetSourceAndTargetForConnector(connector, out sourceShape, out targetShape);
			// The assert exists only in debug builds, and Connect is reached either way.
			Debug.Assert(sourceShape != null && targetShape != null, "Unable to find source and target shapes for connector.");
			connector.Connect(sourceShape, targetShape);
		}

		/// <summary>
		/// Retrieve the source and/or target shape for a connector.
		/// null is returned if a value cannot be found.
		/// </summary>
		/// <param name="connector">Connector to fixup</param>
		/// <param name="sourceShape">NodeShape. Could be null.</param>
		/// <param name="targetShape">NodeShape. Could be null.</param>
		internal void GetSourceAndTargetForConnector(BinaryLinkShape connector, out NodeShape sourceShape, out NodeShape targetShape)
		{
			// Both outputs start null, so the lookup below always runs. Either one can still be
			// null if no end shape is found.
			sourceShape = null;
			targetShape = null;

			// This can happen if the diagram is incomplete
			if (sourceShape == null || targetShape == null)
			{
				NodeShape[] endShapes = GetEndShapesForConnector(connector);

				if (sourceShape == null)
				{
					sourceShape = endShapes[0];
				}
				if (targetShape == null)
				{
					targetShape = endShapes[1];
				}
			}
		}


		/// <summary>
		/// Returns array of corresponding NodeShapes for end of the link connector in order: source, target
		/// </summary>
		private NodeShape[] GetEndShapesForConnector(BinaryLinkShape connector)
		{
			// A connector whose element is not a link, or a link without exactly two ends, yields
			// { null, null }.
			ElementLink link = connector.ModelElement as ElementLink;
			NodeShape source = null;
			NodeShape target = null;

			if (link != null)
			{
				ReadOnlyCollection<ModelElement> linkedElements = link.LinkedElements;
				if (linkedElements.Count == 2)
				{
					Diagram currentDiagram = this.Diagram;
					// Index 0 is the source end and index 1 the target. Each takes the first
					// NodeShape of that element on this diagram; shapes on other diagrams are
					// skipped.
					foreach (PresentationElement pel in PresentationViewsSubject.GetPresentation(linkedElements[0]))
					{
						NodeShape shape = pel as NodeShape;
						if (shape != null && shape.Diagram == currentDiagram)
						{
							source = shape;
							break;
						}
					}
					foreach (PresentationElement pel in PresentationViewsSubject.GetPresentation(linkedElements[1]))
					{
						NodeShape shape = pel as NodeShape;
						if (shape != null && shape.Diagram == currentDiagram)
						{
							target = shape;
							break;
						}
					}
				}
			}
			return new NodeShape[] { source, target };
		}
		/// <summary>
		/// Create a ShapeElement for the given ModelElement.
		/// This is called when the diagram needs to create a child shape for
		/// a given model element, but it has none (e.g. after deseralization or EditorFactory.InitializeNewModelElement).
		/// </summary>
		/// <param name="element">ModelElement</param>
		/// <returns>ShapeElement</returns>
		protected override ShapeElement CreateChildShape(ModelElement element)
		{
			// Interfaces get an InterfaceShape at its default size, and each relation kind gets
			// its own connector type. Anything else falls back to the base behaviour.
			if (element is ModelInterface)
			{
				InterfaceShape shape = new InterfaceShape(this.Partition);
				if (shape != null) shape.Size = shape.DefaultSize;
				return shape;
			}

			if (element is OneToOneRelation)
			{
				return new OneToOneConnector(this.Partition);
			}

			if (element is ManyToOneRelation)
			{
				return new ManyToOneConnector(this.Partition);
			}

			if (element is ManyToManyRelation)
			{
				return new ManyToManyConnector(this.Partition);
			}

			return base.CreateChildShape(element);
		}
		#endregion

		#region Methods related to shape initialization.
		/// <summary>
		/// Called after all child shapes and connectors have been created and connected.
		/// </summary>
		/// <param name="shapeFields">List of shape fields</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			// The handler goes onto a static event, so each call adds one more handler for every
			// InterfaceShape.
			base.InitializeShapeFields(shapeFields);

			// Manually initialize decorator bindings.
			InterfaceShape.DecoratorsInitialized += new EventHandler(InterfaceShapeDecoratorMap.OnDecoratorsInitialized);
		}

		#endregion

		#region Methods related to toolbox connect action creation

		/// <summary>
		/// Created on first use, one per relation kind, reused for the diagram's lifetime and
		/// released in Dispose.
		/// </summary>
		private OneToOneRelationshipConnectAction oneToOneRelationshipConnectAction;
		private ManyToOneRelationshipConnectAction manyToOneRelationshipConnectAction;
		private ManyToManyRelationshipConnectAction manyToManyRelationshipConnectAction;

		/// <summary>
		/// If selected toolbox item support our relationships, we will create and install an instance of the connect action.
		/// </summary>
		/// <param name="pointArgs">DiagramPointEventArgs</param>
		public override void OnViewMouseEnter(DiagramPointEventArgs pointArgs)
		{
			if(pointArgs == null) throw new ArgumentNullException("pointArgs");

			DiagramView current = this.ActiveDiagramView;
			if (current != null)
			{
				MouseAction action = null;
				// The first matching filter wins. If none matches, action stays null, and the
				// check below then clears any connect action still active.
				if (current.SelectedToolboxItemSupportsFilterString("OneToOneRelationship.1.0"))
				{
					if (this.oneToOneRelationshipConnectAction == null)
					{
						this.oneToOneRelationshipConnectAction = new OneToOneRelationshipConnectAction(this);
						// The deactivation handler is attached only when the action is created, so
						// repeated mouse-enters don't stack handlers.
						this.oneToOneRelationshipConnectAction.MouseActionDeactivated += new MouseAction.MouseActionDeactivatedEventHandler(this.OnConnectActionDeactivated);
					}
					action = this.oneToOneRelationshipConnectAction;
				}
				else if (current.SelectedToolboxItemSupportsFilterString("ManyToOneRelationship.1.0"))
				{
					if (this.manyToOneRelationshipConnectAction == null)
					{
						this.manyToOneRelationshipConnectAction = new ManyToOneRelationshipConnectAction(this);
						this.manyToOneRelationshipConnectAction.MouseActionDeactivated += new MouseAction.MouseActionDeactivatedEventHandler(this.OnConnectActionDeactivated);
					}
					action = this.manyToOneRelationshipConnectAction;
				}
				else if (current.SelectedToolboxItemSupportsFilterString("ManyToManyRelationship.1.0"))
				{
					if (this.manyToManyRelationshipConnectAction == null)
					{
						this.manyToManyRelationshipConnectAction = new ManyToManyRelationshipConnectAction(this);
						this.manyToManyRelationshipConnectAction.MouseActionDeactivated += new MouseAction.MouseActionDeactivatedEventHandler(this.OnConnectActionDeactivated);
					}
					action = this.manyToManyRelationshipConnectAction;
				}

				// Switch the active action to us, but only if we're not already it.
				//
				if (pointArgs.DiagramClientView.ActiveMouseAction != action)
				{
					pointArgs.DiagramClientView.ActiveMouseAction = action;
				}
			}
		}

		/// <summary>
		/// Unselect the active toolbox item when deactivated
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">DiagramEventArgs</param>
		private void OnConnectActionDeactivated(object sender, DiagramEventArgs e)
		{
			// Once a connect gesture ends, the toolbox item is marked as used so the connect tool
			// is deselected.
			DiagramView current = this.ActiveDiagramView;
			if (current != null && current.Toolbox != null)
			{
				// Clean up after ourselves
				current.Toolbox.SelectedToolboxItemUsed();
			}
		}
		#endregion

		#region Resource cleanup

		/// <summary>
		/// Because the diagram itself (unlike shapes and connectors) is not a GraphElement,
		/// it won't inherit our resource management through ElementFactory so we must do it manually.
		/// Dispose of any MouseActions that were created by us.  It is important to dispose of any
		/// MouseActions created by us.  Remember, every time we create one, the framework will
		/// add a reference to it, but since it doesn't know about our connects, it won't know how
		/// to delete them asynchronously.  We must explicitly dispose of these.
		/// </summary>
		/// <param name="disposing">true if called deterministically</param>
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even if disposing an action or
			// unsubscribing throws.
			try
			{
				if (disposing)
				{
					if (this.oneToOneRelationshipConnectAction != null)
					{
						this.oneToOneRelationshipConnectAction.Dispose();
						this.oneToOneRelationshipConnectAction = null;
					}
					if (this.manyToOneRelationshipConnectAction != null)
					{
						this.manyToOneRelationshipConnectAction.Dispose();
						this.manyToOneRelationshipConnectAction = null;
					}
					if (this.manyToManyRelationshipConnectAction != null)
					{
						this.manyToManyRelationshipConnectAction.Dispose();
						this.manyToManyRelationshipConnectAction = null;
					}
					// After this, later store changes no longer repaint compartments through this
					// diagram.
					UnsubscribeCompartmentItemsEvents();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion

		#endregion // Miscellaneous support

		/// <summary>
		/// This class provides manually initialized bindings for ZenbeVelClassDesignerDiagram.InterfaceShape.
		/// </summary>
		internal static class InterfaceShapeDecoratorMap
		{
			/// <summary>
			/// Binds the shape's "Name" decorator to NamedElement.Name. The sender must be a
			/// ShapeElement, or the cast throws.
			/// </summary>
			public static void OnDecoratorsInitialized(object sender, EventArgs e)
			{
				ShapeElement shapeElement = (ShapeElement)sender;

				// Static connection for DecoratorBindings stuff
				AssociatedPropertyInfo autoPropertyInfo1 = new AssociatedPropertyInfo(NamedElement.NameDomainPropertyId);

				// DecoratorBindings Decorator for InterfaceShape
				ShapeElement.FindDecorator(shapeElement.Decorators, "Name").AssociateValueWith(shapeElement.Store, autoPropertyInfo1);
			}
		}
		#endregion // Custom code
	}
	#endregion
}
