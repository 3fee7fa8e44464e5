// Stand-in for the host modelling SDK's connector shape: a BinaryLinkShape joins two node shapes and carries
// a marker at each end.
namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public abstract class BinaryLinkShape : ShapeElement
	{
		protected BinaryLinkShape(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		public NodeShape FromShape { get; private set; }
		public NodeShape ToShape { get; private set; }
		public LinkDecorator DecoratorFrom { get; private set; }
		public LinkDecorator DecoratorTo { get; private set; }

		/// <summary>Joins the link to its two end shapes.</summary>
		public void Connect(NodeShape fromShape, NodeShape toShape)
		{
			this.FromShape = fromShape;
			this.ToShape = toShape;
		}

		public void SetDecorators(LinkDecorator decoratorFrom, LinkDecorator decoratorTo, bool invalidate)
		{
			this.DecoratorFrom = decoratorFrom;
			this.DecoratorTo = decoratorTo;
			if (invalidate)
			{
				this.Invalidate();
			}
		}
	}
}
