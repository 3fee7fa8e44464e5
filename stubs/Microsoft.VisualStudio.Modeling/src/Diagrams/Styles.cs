// Stand-in for the host modelling SDK's drawing resources and shape text: StyleSet with pen overrides,
// DiagramPens, PenSettings, LinkDecorator (link end markers), ShapeField / TextField with AnchoringBehavior,
// Decorator / ShapeDecorator / ConnectorDecorator and AssociatedPropertyInfo (a decorator showing a domain property).
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public sealed class StyleSetResourceId
	{
		public StyleSetResourceId(string name)
		{
			this.Name = name;
		}

		public string Name { get; private set; }
	}

	public static class DiagramPens
	{
		public static readonly StyleSetResourceId ConnectionLine = new StyleSetResourceId("ConnectionLine");
	}

	public class PenSettings
	{
		public float Width { get; set; }
		public DashStyle DashStyle { get; set; }
	}

	/// <summary>The pens a shape class draws with, by resource id.</summary>
	public class StyleSet
	{
		private readonly Dictionary<StyleSetResourceId, PenSettings> pens = new Dictionary<StyleSetResourceId, PenSettings>();

		public void OverridePen(StyleSetResourceId penId, PenSettings settings)
		{
			this.pens[penId] = settings;
		}
	}

	/// <summary>The marker drawn at one end of a link.</summary>
	public sealed class LinkDecorator
	{
		public static readonly LinkDecorator DecoratorEmptyDiamond = new LinkDecorator("EmptyDiamond");
		public static readonly LinkDecorator DecoratorFilledDiamond = new LinkDecorator("FilledDiamond");
		public static readonly LinkDecorator DecoratorFilledArrow = new LinkDecorator("FilledArrow");

		private LinkDecorator(string name)
		{
			this.Name = name;
		}

		public string Name { get; private set; }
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

	/// <summary>A field placed on a shape.</summary>
	public abstract class Decorator
	{
		protected Decorator(ShapeField field, PointD offset)
		{
			this.Field = field;
			this.Offset = offset;
		}

		public ShapeField Field { get; private set; }
		public PointD Offset { get; private set; }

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
		public ShapeDecorator(ShapeField field, ShapeDecoratorPosition position, PointD offset) : base(field, offset)
		{
			this.Position = position;
		}

		public ShapeDecoratorPosition Position { get; private set; }
	}

	public enum ConnectorDecoratorPosition
	{
		SourceTop,
		TargetTop
	}

	public class ConnectorDecorator : Decorator
	{
		public ConnectorDecorator(ShapeField field, ConnectorDecoratorPosition position, PointD offset) : base(field, offset)
		{
			this.Position = position;
		}

		public ConnectorDecoratorPosition Position { get; private set; }
	}
}
