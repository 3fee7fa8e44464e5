// Stand-in for the host modelling SDK's diagram and its view: Diagram (the shape that shows a root element and
// creates, places and configures child shapes on fix-up), DiagramView / DiagramClientView (the open view with its
// active mouse action and toolbox), ToolboxService and the diagram event arguments.
using System;
using System.Collections;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling.Design;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public abstract class Diagram : NodeShape
	{
		/// <summary>Space left between auto-placed shapes.</summary>
		private const double PlacementMargin = 0.5;

		protected Diagram(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>The view the diagram is open in, if any.</summary>
		public DiagramView ActiveDiagramView { get; internal set; }

		public virtual ICollection TargetToolboxItemFilterAttributes
		{
			get { return new ToolboxItemFilterAttribute[0]; }
		}

		public virtual bool ShouldAutoPlaceChildShapes
		{
			get { return false; }
		}

		public virtual void OnViewMouseEnter(DiagramPointEventArgs pointArgs)
		{
		}

		protected virtual bool ShouldAddShapeForElement(ModelElement element)
		{
			return false;
		}

		protected virtual ShapeElement CreateChildShape(ModelElement element)
		{
			return null;
		}

		protected internal virtual void OnChildConfiguring(ShapeElement child, bool createdDuringViewFixup)
		{
		}

		/// <summary>Gives newChild a shape on every diagram that shows existingParent (the element's parent in the model).</summary>
		public static void FixUpDiagram(ModelElement existingParent, ModelElement newChild)
		{
			foreach (PresentationElement presentation in PresentationViewsSubject.GetPresentation(existingParent))
			{
				Diagram diagram = presentation as Diagram;
				if (diagram != null)
				{
					diagram.FixUpChild(newChild);
				}
			}
		}

		private void FixUpChild(ModelElement element)
		{
			foreach (PresentationElement presentation in PresentationViewsSubject.GetPresentation(element))
			{
				ShapeElement existing = presentation as ShapeElement;
				if (existing != null && existing.Diagram == this)
				{
					return;
				}
			}
			if (!this.IsInitialized)
			{
				this.OnInitialize();
			}
			if (!this.ShouldAddShapeForElement(element))
			{
				return;
			}
			ShapeElement shape = this.CreateChildShape(element);
			if (shape == null)
			{
				return;
			}
			shape.Associate(element);
			if (this.ShouldAutoPlaceChildShapes && shape is NodeShape)
			{
				double left = PlacementMargin;
				foreach (ShapeElement child in this.NestedChildShapes)
				{
					if (child is NodeShape)
					{
						left = Math.Max(left, child.AbsoluteBounds.Right + PlacementMargin);
					}
				}
				shape.Location = new PointD(left, PlacementMargin);
			}
			this.AddNestedChild(shape);
			this.OnChildConfiguring(shape, false);
			shape.OnInitialize();
		}
	}

	/// <summary>A view in which a diagram is open; opening it makes it the diagram's active view.</summary>
	public class DiagramView
	{
		public DiagramView(Diagram diagram)
		{
			this.Diagram = diagram;
			this.DiagramClientView = new DiagramClientView(this);
			this.Toolbox = new ToolboxService();
			diagram.ActiveDiagramView = this;
			if (!diagram.IsInitialized)
			{
				diagram.OnInitialize();
			}
		}

		public Diagram Diagram { get; private set; }
		public DiagramClientView DiagramClientView { get; private set; }
		public ToolboxService Toolbox { get; private set; }

		/// <summary>True when the toolbox item selected carries the filter string.</summary>
		public bool SelectedToolboxItemSupportsFilterString(string filterString)
		{
			ModelingToolboxItem item = this.Toolbox.SelectedToolboxItem;
			if (item != null)
			{
				foreach (ToolboxItemFilterAttribute filter in item.Filters)
				{
					if (filter.FilterString == filterString)
					{
						return true;
					}
				}
			}
			return false;
		}
	}

	public class DiagramClientView
	{
		public DiagramClientView(DiagramView diagramView)
		{
			this.DiagramView = diagramView;
		}

		public DiagramView DiagramView { get; private set; }
		public MouseAction ActiveMouseAction { get; set; }
	}

	/// <summary>The host toolbox: the item the user has selected.</summary>
	public class ToolboxService
	{
		public ModelingToolboxItem SelectedToolboxItem { get; set; }

		/// <summary>The selected tool has been used once: it is deselected.</summary>
		public void SelectedToolboxItemUsed()
		{
			this.SelectedToolboxItem = null;
		}
	}

	public class DiagramEventArgs : EventArgs
	{
	}

	/// <summary>The mouse over a view (the designer reads only the view, not the point).</summary>
	public class DiagramPointEventArgs : DiagramEventArgs
	{
		public DiagramPointEventArgs(DiagramClientView diagramClientView)
		{
			this.DiagramClientView = diagramClientView;
		}

		public DiagramClientView DiagramClientView { get; private set; }
	}
}
