using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Windows.Forms;

namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// Represents a connect action that is used to create a OneToOneRelation link.
	/// </summary>
	/// <remarks>
	/// You can override this class and change the properties on it, if you prefer
	/// to use your own link creation builder rather than the generated
	/// OneToOneRelation link builder.
	/// </remarks>
	public class OneToOneRelationshipConnectAction : ConnectAction
	{
		#region Member variables.
		/// <summary>
		/// This stores the connection types, because a connection action only has one type
		/// of connection, so there is not much point creating a new instance each time.
		/// </summary>
		private ConnectionType[] connectionTypes;
		#endregion

		#region Constructors.
		/// <summary>
		/// Constructs a new link creation action.
		/// </summary>
		/// <param name="diagram">The diagram on which you are creating the link.</param>
		public OneToOneRelationshipConnectAction(Diagram diagram) : base(diagram, true)
		{
		}
		#endregion

		#region Overridden methods.
		/// <summary>
		/// Determines which cursor to display when in the process of creating a
		/// relationship.
		/// </summary>
		/// <param name="currentCursor">The current cursor.</param>
		/// <param name="diagramClientView">The diagram that the cursor is occurring on.</param>
		/// <param name="mousePosition">The position of the mouse.</param>
		/// <returns>The cursor to display for this activity.</returns>
		public override Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
		{
			// The check runs only before a drag starts, while no shape has been pressed yet. A
			// cursor already showing No is left as it is, which avoids a repeated hit test.
			if ((MouseDownHitShape == null) && (currentCursor != Cursors.No))
			{
				// This is the first segment of the connection, and we're in a valid state,
				// so validate so we know whether to present a warning cursor or not.
				DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(diagramClientView);
				// The hit test finds the shape under the pointer, so the source can be judged
				// before the user presses the mouse button.
				Diagram.DoHitTest(mousePosition, hitInfo);
				// This assumes the hit test always reports a diagram item. Over the bare diagram
				// the item is the diagram shape itself.
				ShapeElement sourceShape = hitInfo.HitDiagramItem.Shape;
				// Note that we don't need to store the result string for GetCursor.
				string connectionWarning = string.Empty;
				// The first and only connection type is asked about the source alone, with a null
				// target. A refusal shows the No cursor.
				if (!GetConnectionTypes(sourceShape, null)[0].CanCreateConnection(sourceShape, null, ref connectionWarning))
				{
					return Cursors.No;
				}
			}

			// A valid source, or a drag already under way, falls back to the base class cursor.
			return base.GetCursor(currentCursor, diagramClientView, mousePosition);
		}

		/// <summary>
		/// Gets the link types that will participate in this connect operation.
		/// </summary>
		/// <param name="sourceShapeElement">The source shape.</param>
		/// <param name="targetShapeElement">The target shape.</param>
		/// <returns>The connection types for this operation.</returns>
		protected override ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
		{
			// Storing the connection types means that we don't create new objects each time.
			if (this.connectionTypes == null)
			{
				// This is built once per action and reused, so hovering does not allocate a new
				// connection type each time.
				this.connectionTypes = new ConnectionType[] { new OneToOneRelationshipConnectionType() };
			}
			return this.connectionTypes;
		}
		#endregion

		#region ConnectionType type.
		/// <summary>
		/// Represents types of connections that the connect action supports.
		/// </summary>
		private class OneToOneRelationshipConnectionTypeBase : ConnectionType
		{
			#region Constructors.
			/// <summary>
			/// Constructs a new connection type.
			/// </summary>
			protected OneToOneRelationshipConnectionTypeBase()
			{
			}
			#endregion

			#region Helper methods.
			/// <summary>
			/// Returns the parent shape when the given shape is a compartment or a shape
			/// that forwards drag-and-drop to its parent; otherwise the shape itself.
			/// </summary>
			/// <param name="shape">The shape under the mouse.</param>
			/// <returns>The shape that the link will be attached to.</returns>
			private static ShapeElement RemovePassThroughShapes(ShapeElement shape)
			{
				// A compartment is a child of the interface shape, so the link is attached to the
				// parent that owns it.
				if (shape is Compartment)
				{
					return shape.ParentShape;
				}
				// A swimlane passes through only when it forwards drag-and-drop. Other swimlanes
				// keep the link on themselves.
				SwimlaneShape swimlane = shape as SwimlaneShape;
				if (swimlane != null && swimlane.ForwardDragDropToParent)
				{
					return shape.ParentShape;
				}
				// Any other shape is the attachment point itself.
				return shape;
			}
			#endregion

			#region Base class methods.
			/// <summary>
			/// Determines whether a given candidate diagram item should be accepted as the source
			/// of a link.
			/// </summary>
			/// <param name="sourceShapeElement">The proposed shape that will be the source of the link.</param>
			/// <param name="targetShapeElement">The proposed shape that will be the target of the link.</param>
			/// <param name="connectionWarning">This signals an invalidity in the relationship, and is displayed in the status bar.</param>
			/// <returns>true if the source is accepted, false otherwise.</returns>
			public override bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning)
			{
				// A null source is an error. A null target only means the drag has not reached a
				// target yet.
				if (sourceShapeElement == null) throw new ArgumentNullException("sourceShapeElement");
				// If the mouse is hovering over a compartment or a single-compositional shape transparent
				// to drag-and-drop, we consider that to be same as the parent (because that is where the
				// link will be added).
				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);

				// If the shape is bound to a model element that can't be a source for this link
				// then don't allow this
				// Note that we delegate to the link builder's CanAcceptSource() method in this case
				ModelElement sourceModelElement = sourceShapeElement.ModelElement;
				// A shape with no model element is tested as itself, and the builder then refuses
				// it because it is not an interface.
				if (sourceModelElement == null)
				{
					sourceModelElement = sourceShapeElement;
				}
				// Without a target, only the source rule applies. This is the path GetCursor uses.
				if (targetShapeElement == null)
				{
					return OneToOneRelationBuilder.CanAcceptSource(sourceModelElement);
				}
				// If the mouse is hovering over a link, a compartment or a single-compositional shape
				// transparent to drag-and-drop, we consider that to be same as the parent (because
				// that is where the link will be added).
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				// If the shape is bound to a model element that can't be a target for this link
				// then don't allow this
				// Note that we delegate to the link builder's CanAcceptSourceAndTarget() method in this case
				ModelElement targetModelElement = targetShapeElement.ModelElement;
				// A target shape with no model element falls back to the shape, which the builder
				// refuses.
				if (targetModelElement == null)
				{
					targetModelElement = targetShapeElement;
				}
				// The pair is judged by the builder's type rules, with no extra diagram-level
				// checks.
				return OneToOneRelationBuilder.CanAcceptSourceAndTarget(sourceModelElement, targetModelElement);
			}

			/// <summary>
			/// Is this the type of connection between source and target?
			/// </summary>
			/// <param name="sourceShapeElement">The proposed shape that will be the source of the link.</param>
			/// <param name="targetShapeElement">The proposed shape that will be the target of the link.</param>
			/// <returns>true if valid, false otherwise.</returns>
			public override bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
			{
				// Every source and target pair is reported as matching this connection type, so
				// filtering relies entirely on CanCreateConnection.
				return true;
			}

			/// <summary>
			/// Creates a link between the given source and target.
			/// </summary>
			/// <param name="sourceShapeElement">The shape that will be the start of the link.</param>
			/// <param name="targetShapeElement">The shape that will be the end of the link.</param>
			/// <param name="paintFeedbackArgs">Not used.</param>
			public override void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs)
			{
				// Both ends must exist by the time the connection is created.
				if (sourceShapeElement == null) throw new ArgumentNullException("sourceShapeElement");
				if (targetShapeElement == null) throw new ArgumentNullException("targetShapeElement");
				// If the mouse is hovering over a compartment or a single-compositional shape transparent
				// to drag-and-drop, we consider that to be same as the parent (because that is where the
				// link will be added).
				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);
				// Both ends are resolved the same way as in CanCreateConnection, so the link is
				// attached to the elements that were validated.
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				// If the shape is bound to a model element that can't be a source for this link
				// then just use the model element's shape
				// Note that we delegate to the link builder's Connect() method
				ModelElement sourceModelElement = sourceShapeElement.ModelElement;
				// The same fallback is used as during validation, so Connect sees exactly the pair
				// that was accepted.
				if (sourceModelElement == null)
				{
					sourceModelElement = sourceShapeElement;
				}
				ModelElement targetModelElement = targetShapeElement.ModelElement;
				if (targetModelElement == null)
				{
					targetModelElement = targetShapeElement;
				}
				// The returned link is discarded. The builder throws if the pair is refused.
				OneToOneRelationBuilder.Connect(sourceModelElement, targetModelElement);
			}
			#endregion
		}

		/// <summary>
		/// The connection type used by this connect action.
		/// </summary>
		private class OneToOneRelationshipConnectionType : OneToOneRelationshipConnectionTypeBase
		{
			/// <summary>
			/// Constructs a new connection type.
			/// </summary>
			public OneToOneRelationshipConnectionType()
			{
			}
		}
		#endregion
	}

	/// <summary>
	/// Represents a connect action that is used to create a ManyToOneRelation link.
	/// </summary>
	/// <remarks>
	/// You can override this class and change the properties on it, if you prefer
	/// to use your own link creation builder rather than the generated
	/// ManyToOneRelation link builder.
	/// </remarks>
	public class ManyToOneRelationshipConnectAction : ConnectAction
	{
		#region Member variables.
		/// <summary>
		/// This stores the connection types, because a connection action only has one type
		/// of connection, so there is not much point creating a new instance each time.
		/// </summary>
		private ConnectionType[] connectionTypes;
		#endregion

		#region Constructors.
		/// <summary>
		/// Constructs a new link creation action.
		/// </summary>
		/// <param name="diagram">The diagram on which you are creating the link.</param>
		public ManyToOneRelationshipConnectAction(Diagram diagram) : base(diagram, true)
		{
		}
		#endregion

		#region Overridden methods.
		/// <summary>
		/// Determines which cursor to display when in the process of creating a
		/// relationship.
		/// </summary>
		/// <param name="currentCursor">The current cursor.</param>
		/// <param name="diagramClientView">The diagram that the cursor is occurring on.</param>
		/// <param name="mousePosition">The position of the mouse.</param>
		/// <returns>The cursor to display for this activity.</returns>
		public override Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
		{
			// The check runs only before a drag starts, and a cursor already showing No is left as
			// it is.
			if ((MouseDownHitShape == null) && (currentCursor != Cursors.No))
			{
				// This is the first segment of the connection, and we're in a valid state,
				// so validate so we know whether to present a warning cursor or not.
				DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(diagramClientView);
				Diagram.DoHitTest(mousePosition, hitInfo);
				// This assumes the hit test always reports a diagram item.
				ShapeElement sourceShape = hitInfo.HitDiagramItem.Shape;
				// Note that we don't need to store the result string for GetCursor.
				string connectionWarning = string.Empty;
				// Only the source is checked here, with a null target. A refusal shows the No
				// cursor.
				if (!GetConnectionTypes(sourceShape, null)[0].CanCreateConnection(sourceShape, null, ref connectionWarning))
				{
					return Cursors.No;
				}
			}

			return base.GetCursor(currentCursor, diagramClientView, mousePosition);
		}

		/// <summary>
		/// Gets the link types that will participate in this connect operation.
		/// </summary>
		/// <param name="sourceShapeElement">The source shape.</param>
		/// <param name="targetShapeElement">The target shape.</param>
		/// <returns>The connection types for this operation.</returns>
		protected override ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
		{
			// Storing the connection types means that we don't create new objects each time.
			if (this.connectionTypes == null)
			{
				// This is built once per action and reused on later calls.
				this.connectionTypes = new ConnectionType[] { new ManyToOneRelationshipConnectionType() };
			}
			return this.connectionTypes;
		}
		#endregion

		#region ConnectionType type.
		/// <summary>
		/// Represents types of connections that the connect action supports.
		/// </summary>
		private class ManyToOneRelationshipConnectionTypeBase : ConnectionType
		{
			#region Constructors.
			/// <summary>
			/// Constructs a new connection type.
			/// </summary>
			protected ManyToOneRelationshipConnectionTypeBase()
			{
			}
			#endregion

			#region Helper methods.
			/// <summary>
			/// Returns the parent shape when the given shape is a compartment or a shape
			/// that forwards drag-and-drop to its parent; otherwise the shape itself.
			/// </summary>
			/// <param name="shape">The shape under the mouse.</param>
			/// <returns>The shape that the link will be attached to.</returns>
			private static ShapeElement RemovePassThroughShapes(ShapeElement shape)
			{
				// A compartment is replaced by its owning shape.
				if (shape is Compartment)
				{
					return shape.ParentShape;
				}
				SwimlaneShape swimlane = shape as SwimlaneShape;
				// Only a swimlane that forwards drag-and-drop passes the link to its parent.
				if (swimlane != null && swimlane.ForwardDragDropToParent)
				{
					return shape.ParentShape;
				}
				return shape;
			}
			#endregion

			#region Base class methods.
			/// <summary>
			/// Determines whether a given candidate diagram item should be accepted as the source
			/// of a link.
			/// </summary>
			/// <param name="sourceShapeElement">The proposed shape that will be the source of the link.</param>
			/// <param name="targetShapeElement">The proposed shape that will be the target of the link.</param>
			/// <param name="connectionWarning">This signals an invalidity in the relationship, and is displayed in the status bar.</param>
			/// <returns>true if the source is accepted, false otherwise.</returns>
			public override bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning)
			{
				// A null target is allowed here and means the check covers the source only.
				if (sourceShapeElement == null) throw new ArgumentNullException("sourceShapeElement");
				// If the mouse is hovering over a compartment or a single-compositional shape transparent
				// to drag-and-drop, we consider that to be same as the parent (because that is where the
				// link will be added).
				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);

				// If the shape is bound to a model element that can't be a source for this link
				// then don't allow this
				// Note that we delegate to the link builder's CanAcceptSource() method in this case
				ModelElement sourceModelElement = sourceShapeElement.ModelElement;
				// A shape with no model element is tested as itself and is then refused.
				if (sourceModelElement == null)
				{
					sourceModelElement = sourceShapeElement;
				}
				// Without a target, only the source rule applies.
				if (targetShapeElement == null)
				{
					return ManyToOneRelationBuilder.CanAcceptSource(sourceModelElement);
				}
				// If the mouse is hovering over a link, a compartment or a single-compositional shape
				// transparent to drag-and-drop, we consider that to be same as the parent (because
				// that is where the link will be added).
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				// If the shape is bound to a model element that can't be a target for this link
				// then don't allow this
				// Note that we delegate to the link builder's CanAcceptSourceAndTarget() method in this case
				ModelElement targetModelElement = targetShapeElement.ModelElement;
				// A target shape with no model element falls back to the shape, which the builder
				// refuses.
				if (targetModelElement == null)
				{
					targetModelElement = targetShapeElement;
				}
				return ManyToOneRelationBuilder.CanAcceptSourceAndTarget(sourceModelElement, targetModelElement);
			}

			/// <summary>
			/// Is this the type of connection between source and target?
			/// </summary>
			/// <param name="sourceShapeElement">The proposed shape that will be the source of the link.</param>
			/// <param name="targetShapeElement">The proposed shape that will be the target of the link.</param>
			/// <returns>true if valid, false otherwise.</returns>
			public override bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
			{
				// This always matches, so CanCreateConnection alone decides.
				return true;
			}

			/// <summary>
			/// Creates a link between the given source and target.
			/// </summary>
			/// <param name="sourceShapeElement">The shape that will be the start of the link.</param>
			/// <param name="targetShapeElement">The shape that will be the end of the link.</param>
			/// <param name="paintFeedbackArgs">Not used.</param>
			public override void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs)
			{
				if (sourceShapeElement == null) throw new ArgumentNullException("sourceShapeElement");
				if (targetShapeElement == null) throw new ArgumentNullException("targetShapeElement");
				// If the mouse is hovering over a compartment or a single-compositional shape transparent
				// to drag-and-drop, we consider that to be same as the parent (because that is where the
				// link will be added).
				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);
				// Both ends are resolved the same way as during validation.
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				// If the shape is bound to a model element that can't be a source for this link
				// then just use the model element's shape
				// Note that we delegate to the link builder's Connect() method
				ModelElement sourceModelElement = sourceShapeElement.ModelElement;
				// The same fallback is used as in CanCreateConnection.
				if (sourceModelElement == null)
				{
					sourceModelElement = sourceShapeElement;
				}
				ModelElement targetModelElement = targetShapeElement.ModelElement;
				if (targetModelElement == null)
				{
					targetModelElement = targetShapeElement;
				}
				// The returned link is discarded, and the builder throws on a refused pair.
				ManyToOneRelationBuilder.Connect(sourceModelElement, targetModelElement);
			}
			#endregion
		}

		/// <summary>
		/// The connection type used by this connect action.
		/// </summary>
		private class ManyToOneRelationshipConnectionType : ManyToOneRelationshipConnectionTypeBase
		{
			/// <summary>
			/// Constructs a new connection type.
			/// </summary>
			public ManyToOneRelationshipConnectionType()
			{
			}
		}
		#endregion
	}

	/// <summary>
	/// Represents a connect action that is used to create a ManyToManyRelation link.
	/// </summary>
	/// <remarks>
	/// You can override this class and change the properties on it, if you prefer
	/// to use your own link creation builder rather than the generated
	/// ManyToManyRelation link builder.
	/// </remarks>
	public class ManyToManyRelationshipConnectAction : ConnectAction
	{
		#region Member variables.
		/// <summary>
		/// This stores the connection types, because a connection action only has one type
		/// of connection, so there is not much point creating a new instance each time.
		/// </summary>
		private ConnectionType[] connectionTypes;
		#endregion

		#region Constructors.
		/// <summary>
		/// Constructs a new link creation action.
		/// </summary>
		/// <param name="diagram">The diagram on which you are creating the link.</param>
		public ManyToManyRelationshipConnectAction(Diagram diagram) : base(diagram, true)
		{
		}
		#endregion

		#region Overridden methods.
		/// <summary>
		/// Determines which cursor to display when in the process of creating a
		/// relationship.
		/// </summary>
		/// <param name="currentCursor">The current cursor.</param>
		/// <param name="diagramClientView">The diagram that the cursor is occurring on.</param>
		/// <param name="mousePosition">The position of the mouse.</param>
		/// <returns>The cursor to display for this activity.</returns>
		public override Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
		{
			// The check runs only before a drag starts, and a cursor already showing No is left as
			// it is.
			if ((MouseDownHitShape == null) && (currentCursor != Cursors.No))
			{
				// This is the first segment of the connection, and we're in a valid state,
				// so validate so we know whether to present a warning cursor or not.
				DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(diagramClientView);
				Diagram.DoHitTest(mousePosition, hitInfo);
				// This assumes the hit test always reports a diagram item.
				ShapeElement sourceShape = hitInfo.HitDiagramItem.Shape;
				// Note that we don't need to store the result string for GetCursor.
				string connectionWarning = string.Empty;
				// Only the source is checked here, with a null target. A refusal shows the No
				// cursor.
				if (!GetConnectionTypes(sourceShape, null)[0].CanCreateConnection(sourceShape, null, ref connectionWarning))
				{
					return Cursors.No;
				}
			}

			return base.GetCursor(currentCursor, diagramClientView, mousePosition);
		}

		/// <summary>
		/// Gets the link types that will participate in this connect operation.
		/// </summary>
		/// <param name="sourceShapeElement">The source shape.</param>
		/// <param name="targetShapeElement">The target shape.</param>
		/// <returns>The connection types for this operation.</returns>
		protected override ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
		{
			// Storing the connection types means that we don't create new objects each time.
			if (this.connectionTypes == null)
			{
				// This is built once per action and reused on later calls.
				this.connectionTypes = new ConnectionType[] { new ManyToManyRelationshipConnectionType() };
			}
			return this.connectionTypes;
		}
		#endregion

		#region ConnectionType type.
		/// <summary>
		/// Represents types of connections that the connect action supports.
		/// </summary>
		private class ManyToManyRelationshipConnectionTypeBase : ConnectionType
		{
			#region Constructors.
			/// <summary>
			/// Constructs a new connection type.
			/// </summary>
			protected ManyToManyRelationshipConnectionTypeBase()
			{
			}
			#endregion

			#region Helper methods.
			/// <summary>
			/// Returns the parent shape when the given shape is a compartment or a shape
			/// that forwards drag-and-drop to its parent; otherwise the shape itself.
			/// </summary>
			/// <param name="shape">The shape under the mouse.</param>
			/// <returns>The shape that the link will be attached to.</returns>
			private static ShapeElement RemovePassThroughShapes(ShapeElement shape)
			{
				// A compartment is replaced by its owning shape.
				if (shape is Compartment)
				{
					return shape.ParentShape;
				}
				SwimlaneShape swimlane = shape as SwimlaneShape;
				// Only a swimlane that forwards drag-and-drop passes the link to its parent.
				if (swimlane != null && swimlane.ForwardDragDropToParent)
				{
					return shape.ParentShape;
				}
				return shape;
			}
			#endregion

			#region Base class methods.
			/// <summary>
			/// Determines whether a given candidate diagram item should be accepted as the source
			/// of a link.
			/// </summary>
			/// <param name="sourceShapeElement">The proposed shape that will be the source of the link.</param>
			/// <param name="targetShapeElement">The proposed shape that will be the target of the link.</param>
			/// <param name="connectionWarning">This signals an invalidity in the relationship, and is displayed in the status bar.</param>
			/// <returns>true if the source is accepted, false otherwise.</returns>
			public override bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning)
			{
				// A null target is allowed here and means the check covers the source only.
				if (sourceShapeElement == null) throw new ArgumentNullException("sourceShapeElement");
				// If the mouse is hovering over a compartment or a single-compositional shape transparent
				// to drag-and-drop, we consider that to be same as the parent (because that is where the
				// link will be added).
				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);

				// If the shape is bound to a model element that can't be a source for this link
				// then don't allow this
				// Note that we delegate to the link builder's CanAcceptSource() method in this case
				ModelElement sourceModelElement = sourceShapeElement.ModelElement;
				// A shape with no model element is tested as itself and is then refused.
				if (sourceModelElement == null)
				{
					sourceModelElement = sourceShapeElement;
				}
				// Without a target, only the source rule applies.
				if (targetShapeElement == null)
				{
					return ManyToManyRelationBuilder.CanAcceptSource(sourceModelElement);
				}
				// If the mouse is hovering over a link, a compartment or a single-compositional shape
				// transparent to drag-and-drop, we consider that to be same as the parent (because
				// that is where the link will be added).
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				// If the shape is bound to a model element that can't be a target for this link
				// then don't allow this
				// Note that we delegate to the link builder's CanAcceptSourceAndTarget() method in this case
				ModelElement targetModelElement = targetShapeElement.ModelElement;
				// A target shape with no model element falls back to the shape, which the builder
				// refuses.
				if (targetModelElement == null)
				{
					targetModelElement = targetShapeElement;
				}
				return ManyToManyRelationBuilder.CanAcceptSourceAndTarget(sourceModelElement, targetModelElement);
			}

			/// <summary>
			/// Is this the type of connection between source and target?
			/// </summary>
			/// <param name="sourceShapeElement">The proposed shape that will be the source of the link.</param>
			/// <param name="targetShapeElement">The proposed shape that will be the target of the link.</param>
			/// <returns>true if valid, false otherwise.</returns>
			public override bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
			{
				// This always matches, so CanCreateConnection alone decides.
				return true;
			}

			/// <summary>
			/// Creates a link between the given source and target.
			/// </summary>
			/// <param name="sourceShapeElement">The shape that will be the start of the link.</param>
			/// <param name="targetShapeElement">The shape that will be the end of the link.</param>
			/// <param name="paintFeedbackArgs">Not used.</param>
			public override void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs)
			{
				if (sourceShapeElement == null) throw new ArgumentNullException("sourceShapeElement");
				if (targetShapeElement == null) throw new ArgumentNullException("targetShapeElement");
				// If the mouse is hovering over a compartment or a single-compositional shape transparent
				// to drag-and-drop, we consider that to be same as the parent (because that is where the
				// link will be added).
				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);
				// Both ends are resolved the same way as during validation.
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				// If the shape is bound to a model element that can't be a source for this link
				// then just use the model element's shape
				// Note that we delegate to the link builder's Connect() method
				ModelElement sourceModelElement = sourceShapeElement.ModelElement;
				// The same fallback is used as in CanCreateConnection.
				if (sourceModelElement == null)
				{
					sourceModelElement = sourceShapeElement;
				}
				ModelElement targetModelElement = targetShapeElement.ModelElement;
				if (targetModelElement == null)
				{
					targetModelElement = targetShapeElement;
				}
				// The returned link is discarded, and the builder throws on a refused pair.
				ManyToManyRelationBuilder.Connect(sourceModelElement, targetModelElement);
			}
			#endregion
		}

		/// <summary>
		/// The connection type used by this connect action.
		/// </summary>
		private class ManyToManyRelationshipConnectionType : ManyToManyRelationshipConnectionTypeBase
		{
			/// <summary>
			/// Constructs a new connection type.
			/// </summary>
			public ManyToManyRelationshipConnectionType()
			{
			}
		}
		#endregion
	}
}
