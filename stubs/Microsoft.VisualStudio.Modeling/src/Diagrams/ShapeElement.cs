// Stand-in for the host modelling SDK's shapes: ShapeElement (nesting, bounds, hit testing, the lazily built
// style set / shape fields / decorators and their initialization hooks), NodeShape, SwimlaneShape, the geometry
// structs PointD / SizeD / RectangleD, and the hit-test result types.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public abstract class ShapeElement : PresentationElement, IDisposable
	{
		private readonly List<ShapeElement> nestedChildShapes = new List<ShapeElement>();
		private StyleSet styleSet;
		private IList<ShapeField> shapeFields;
		private IList<Decorator> decorators;
		private bool initialized;

		protected ShapeElement(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#region Nesting
		public ShapeElement ParentShape { get; private set; }

		/// <summary>The child shapes (not deleted) nested in this shape, in the order they were added.</summary>
		public ReadOnlyCollection<ShapeElement> NestedChildShapes
		{
			get { return this.nestedChildShapes.FindAll(delegate(ShapeElement s) { return !s.IsDeleted; }).AsReadOnly(); }
		}

		internal void AddNestedChild(ShapeElement child)
		{
			child.ParentShape = this;
			this.nestedChildShapes.Add(child);
		}

		/// <summary>The diagram this shape is on (the diagram itself for a diagram).</summary>
		public Diagram Diagram
		{
			get
			{
				ShapeElement shape = this;
				while (shape != null && !(shape is Diagram))
				{
					shape = shape.ParentShape;
				}
				return (Diagram)shape;
			}
		}
		#endregion

		#region Bounds and hit testing
		public PointD Location { get; set; }
		public SizeD Size { get; set; }
		public virtual SizeD DefaultSize
		{
			get { return new SizeD(1, 1); }
		}

		public virtual RectangleD AbsoluteBounds
		{
			get { return new RectangleD(this.Location, this.Size); }
		}

		/// <summary>Finds the innermost shape under the point; returns false when the point is outside this shape.</summary>
		public virtual bool DoHitTest(PointD point, DiagramHitTestInfo hitTestInfo)
		{
			if (!(this is Diagram) && !this.AbsoluteBounds.Contains(point))
			{
				return false;
			}
			ReadOnlyCollection<ShapeElement> children = this.NestedChildShapes;
			for (int i = children.Count - 1; i >= 0; i--)
			{
				if (children[i].DoHitTest(point, hitTestInfo))
				{
					return true;
				}
			}
			hitTestInfo.HitDiagramItem = new DiagramItem(this);
			return true;
		}

		/// <summary>Nothing is painted in the stand-in, so there is nothing to redraw.</summary>
		public void Invalidate()
		{
		}
		#endregion

		#region Style set, shape fields, decorators
		protected virtual StyleSet ClassStyleSet
		{
			get { return this.styleSet ?? (this.styleSet = this.CreateClassStyleSet()); }
		}

		public virtual IList<ShapeField> ShapeFields
		{
			get { return this.shapeFields ?? (this.shapeFields = this.CreateShapeFields()); }
		}

		public virtual IList<Decorator> Decorators
		{
			get { return this.decorators ?? (this.decorators = this.CreateDecorators()); }
		}

		protected StyleSet CreateClassStyleSet()
		{
			StyleSet classStyleSet = new StyleSet();
			this.InitializeResources(classStyleSet);
			return classStyleSet;
		}

		protected IList<ShapeField> CreateShapeFields()
		{
			List<ShapeField> fields = new List<ShapeField>();
			this.InitializeShapeFields(fields);
			return fields;
		}

		protected IList<Decorator> CreateDecorators()
		{
			List<Decorator> list = new List<Decorator>();
			this.InitializeDecorators(this.ShapeFields, list);
			return list;
		}

		protected virtual void InitializeResources(StyleSet classStyleSet)
		{
		}

		protected virtual void InitializeInstanceResources()
		{
		}

		protected virtual void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
		}

		protected virtual void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
		}

		public static Decorator FindDecorator(IList<Decorator> decorators, string decoratorName)
		{
			foreach (Decorator decorator in decorators)
			{
				if (decorator.Field.Name == decoratorName)
				{
					return decorator;
				}
			}
			return null;
		}

		/// <summary>Called once the shape shows its subject: builds the style set, fields and decorators and the instance resources.</summary>
		public virtual void OnInitialize()
		{
			this.initialized = true;
			StyleSet classStyleSet = this.ClassStyleSet;
			IList<Decorator> shapeDecorators = this.Decorators;
			this.InitializeInstanceResources();
		}

		internal bool IsInitialized
		{
			get { return this.initialized; }
		}
		#endregion

		public void Dispose()
		{
			this.Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	public abstract class NodeShape : ShapeElement
	{
		protected NodeShape(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}

	/// <summary>A lane of a diagram; it may hand drag-and-drop on to its parent.</summary>
	public abstract class SwimlaneShape : NodeShape
	{
		protected SwimlaneShape(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		public virtual bool ForwardDragDropToParent
		{
			get { return false; }
		}
	}

	public struct PointD
	{
		public static readonly PointD Empty = new PointD();

		public PointD(double x, double y) : this()
		{
			this.X = x;
			this.Y = y;
		}

		public double X { get; set; }
		public double Y { get; set; }
	}

	public struct SizeD
	{
		public SizeD(double width, double height) : this()
		{
			this.Width = width;
			this.Height = height;
		}

		public double Width { get; set; }
		public double Height { get; set; }
	}

	public struct RectangleD
	{
		public RectangleD(PointD location, SizeD size) : this()
		{
			this.Location = location;
			this.Size = size;
		}

		public PointD Location { get; private set; }
		public SizeD Size { get; private set; }

		public double Right
		{
			get { return this.Location.X + this.Size.Width; }
		}

		public bool Contains(PointD point)
		{
			return point.X >= this.Location.X && point.X <= this.Right && point.Y >= this.Location.Y && point.Y <= this.Location.Y + this.Size.Height;
		}
	}

	public class DiagramHitTestInfo
	{
		public DiagramHitTestInfo(DiagramClientView diagramClientView)
		{
		}

		public DiagramItem HitDiagramItem { get; set; }
	}

	public class DiagramItem
	{
		public DiagramItem(ShapeElement shape)
		{
			this.Shape = shape;
		}

		public ShapeElement Shape { get; private set; }
	}
}
