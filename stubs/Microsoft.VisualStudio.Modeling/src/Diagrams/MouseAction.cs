// Stand-in for the host modelling SDK's mouse actions: MouseAction (cursor, deactivation event) and ConnectAction,
// which does what the mouse would when a link is drawn: hit-test the shape under the button going down and the one
// under the button going up, ask the connection types CanCreateConnection, then CreateConnection inside a transaction.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public abstract class MouseAction : IDisposable
	{
		public delegate void MouseActionDeactivatedEventHandler(object sender, DiagramEventArgs e);

		public event MouseActionDeactivatedEventHandler MouseActionDeactivated;

		protected MouseAction(Diagram diagram)
		{
			this.Diagram = diagram;
		}

		public Diagram Diagram { get; private set; }

		/// <summary>The cursor to show; by default the current one.</summary>
		public virtual Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
		{
			return currentCursor;
		}

		/// <summary>Ends the action: tells the handlers of MouseActionDeactivated.</summary>
		protected void Deactivate()
		{
			MouseActionDeactivatedEventHandler handler = this.MouseActionDeactivated;
			if (handler != null)
			{
				handler(this, new DiagramEventArgs());
			}
		}

		public void Dispose()
		{
			this.MouseActionDeactivated = null;
		}
	}

	public abstract class ConnectAction : MouseAction
	{
		protected ConnectAction(Diagram diagram, bool standardCursors) : base(diagram)
		{
		}

		/// <summary>The shape under the mouse when the button went down; null before that.</summary>
		public ShapeElement MouseDownHitShape { get; private set; }

		protected virtual ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
		{
			return new ConnectionType[0];
		}

		public void MouseDown(DiagramClientView diagramClientView, PointD mousePosition)
		{
			this.MouseDownHitShape = this.HitShape(diagramClientView, mousePosition);
		}

		/// <summary>Connects the shape hit on MouseDown to the one under the mouse now, if a connection type
		/// accepts them; returns whether a connection was made. The action ends either way.</summary>
		public bool MouseUp(DiagramClientView diagramClientView, PointD mousePosition)
		{
			ShapeElement source = this.MouseDownHitShape;
			ShapeElement target = this.HitShape(diagramClientView, mousePosition);
			this.MouseDownHitShape = null;
			bool connected = false;
			if (source != null && target != null)
			{
				string connectionWarning = string.Empty;
				foreach (ConnectionType connectionType in this.GetConnectionTypes(source, target))
				{
					if (connectionType.IsValidSourceAndTarget(source, target) && connectionType.CanCreateConnection(source, target, ref connectionWarning))
					{
						using (Transaction transaction = this.Diagram.Store.TransactionManager.BeginTransaction("Connect"))
						{
							connectionType.CreateConnection(source, target, null);
							transaction.Commit();
						}
						connected = true;
						break;
					}
				}
			}
			this.Deactivate();
			return connected;
		}

		private ShapeElement HitShape(DiagramClientView diagramClientView, PointD mousePosition)
		{
			DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(diagramClientView);
			this.Diagram.DoHitTest(mousePosition, hitInfo);
			return hitInfo.HitDiagramItem == null ? null : hitInfo.HitDiagramItem.Shape;
		}
	}

	public abstract class ConnectionType
	{
		protected ConnectionType()
		{
		}

		public abstract bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning);
		public abstract bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement);
		public abstract void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs);
	}

	/// <summary>Feedback drawn while a link is dragged; nothing is drawn in the stand-in.</summary>
	public class PaintFeedbackArgs : EventArgs
	{
	}
}
