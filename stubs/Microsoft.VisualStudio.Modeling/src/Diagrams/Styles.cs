// Stand-in for the host modelling SDK's drawing resources and shape text: StyleSet (pen overrides; nothing is painted),
// DiagramPens, PenSettings, LinkDecorator (link end markers), ShapeField / TextField with AnchoringBehavior,
// Decorator / ShapeDecorator / ConnectorDecorator and AssociatedPropertyInfo (a decorator showing a domain property).
using System;
using System.Drawing.Drawing2D;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public sealed class StyleSetResourceId
	{
	}

	public static class DiagramPens
	{
		public static readonly StyleSetResourceId ConnectionLine = new StyleSetResourceId();
	}

	public class PenSettings
	{
		public float Width { get; set; }
		public DashStyle DashStyle { get; set; }
	}

	/// <summary>The pens a shape class draws with; nothing is painted in the stand-in, so an override is not kept.</summary>
	public class StyleSet
	{
		public void OverridePen(StyleSetResourceId penId, PenSettings settings)
		{
		}
	}

	/// <summary>The marker drawn at one end of a link.</summary>
	public sealed class LinkDecorator
	{
		public static readonly LinkDecorator DecoratorEmptyDiamond = new LinkDecorator();
		public static readonly LinkDecorator DecoratorFilledDiamond = new LinkDecorator();
		public static readonly LinkDecorator DecoratorFilledArrow = new LinkDecorator();

		private LinkDecorator()
		{
		}
	}

	public class AnchoringBehavior
	{
		public int MinimumHeightInLines { get; set; }
		public int MinimumWidthInCharacters { get; set; }
	}

	public abstract class ShapeField
	{
		protected ShapeField(string name)
		{
			this.Name = name;
			this.AnchoringBehavior = new AnchoringBehavior();
		}

		public string Name { get; private set; }
		public AnchoringBehavior AnchoringBehavior { get; private set; }

		/// <summary>The domain property whose value the field shows, if a decorator was associated with one.</summary>
		public Guid AssociatedDomainPropertyId { get; internal set; }

		/// <summary>The text the field shows on the given shape.</summary>
		public abstract string GetDisplayText(ShapeElement shape);
	}

	public class TextField : ShapeField
	{
		public TextField(string name) : base(name)
		{
		}

		public string DefaultText { get; set; }
		public bool DefaultFocusable { get; set; }
		public bool DefaultAutoSize { get; set; }

		/// <summary>The value of the associated domain property of the shape's subject, else the default text.</summary>
		public override string GetDisplayText(ShapeElement shape)
		{
			if (this.AssociatedDomainPropertyId != Guid.Empty && shape != null && shape.ModelElement != null)
			{
				object value = shape.Partition.DomainDataDirectory.GetDomainProperty(this.AssociatedDomainPropertyId).GetValue(shape.ModelElement);
				return value == null ? null : value.ToString();
			}
			return this.DefaultText;
		}
	}

	public sealed class AssociatedPropertyInfo
	{
		public AssociatedPropertyInfo(Guid domainPropertyId)
		{
			this.DomainPropertyId = domainPropertyId;
		}

		public Guid DomainPropertyId { get; private set; }
	}

	/// <summary>A field placed on a shape (where it sits matters only to painting, so the place is not kept).</summary>
	public abstract class Decorator
	{
		protected Decorator(ShapeField field)
		{
			this.Field = field;
		}

		public ShapeField Field { get; private set; }

		/// <summary>The stand-in has no decorators hosted in other decorators.</summary>
		public bool RequiresHost
		{
			get { return false; }
		}

		public void ConfigureHostShape(ShapeElement hostShape)
		{
		}

		/// <summary>Makes the decorator's field show the given domain property of the shape's subject.</summary>
		public void AssociateValueWith(Store store, AssociatedPropertyInfo propertyInfo)
		{
			this.Field.AssociatedDomainPropertyId = propertyInfo.DomainPropertyId;
		}
	}

	public enum ShapeDecoratorPosition
	{
		InnerTopCenter
	}

	public class ShapeDecorator : Decorator
	{
		public ShapeDecorator(ShapeField field, ShapeDecoratorPosition position, PointD offset) : base(field)
		{
		}
	}

	public enum ConnectorDecoratorPosition
	{
		SourceTop,
		TargetTop
	}

	public class ConnectorDecorator : Decorator
	{
		public ConnectorDecorator(ShapeField field, ConnectorDecoratorPosition position, PointD offset) : base(field)
		{
		}
	}
}
