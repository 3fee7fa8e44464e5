// Stand-in for the host modelling SDK's compartment shapes: a CompartmentShape holds one Compartment per
// CompartmentMapping; a mapping lists the elements linked to the shape's subject through a domain role and
// shows one domain property of each.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public abstract class CompartmentShape : NodeShape
	{
		protected CompartmentShape(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		public virtual CompartmentMapping[] GetCompartmentMappings()
		{
			return new CompartmentMapping[0];
		}

		/// <summary>Fills every compartment once the shape is initialized.</summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			foreach (CompartmentMapping mapping in this.GetCompartmentMappings())
			{
				mapping.InitializeCompartmentShape(this);
			}
		}
	}

	/// <summary>A list of items inside a compartment shape, below its header.</summary>
	public class Compartment : ShapeElement
	{
		/// <summary>Height of the header line (the shape's name) above the compartments.</summary>
		internal const double HeaderHeight = 0.25;

		public Compartment(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
			this.ItemTexts = new ReadOnlyCollection<string>(new string[0]);
		}

		public string Name { get; internal set; }
		public ReadOnlyCollection<string> ItemTexts { get; internal set; }

		public override RectangleD AbsoluteBounds
		{
			get
			{
				RectangleD parent = this.ParentShape.AbsoluteBounds;
				return new RectangleD(new PointD(parent.Location.X, parent.Location.Y + HeaderHeight), new SizeD(parent.Size.Width, Math.Max(0, parent.Size.Height - HeaderHeight)));
			}
		}
	}

	public class CompartmentMapping
	{
		private readonly Guid sourceDomainRoleId;
		private readonly Guid displayDomainPropertyId;

		/// <param name="compartmentId">Name of the compartment.</param>
		/// <param name="sourceDomainRoleId">Role played by the shape's subject in the links to the listed elements.</param>
		/// <param name="displayDomainPropertyId">Domain property shown for each listed element.</param>
		public CompartmentMapping(string compartmentId, Guid sourceDomainRoleId, Guid displayDomainPropertyId)
		{
			this.CompartmentId = compartmentId;
			this.sourceDomainRoleId = sourceDomainRoleId;
			this.displayDomainPropertyId = displayDomainPropertyId;
		}

		public string CompartmentId { get; private set; }

		/// <summary>Rebuilds the compartment's items from the subject's current links.</summary>
		public void InitializeCompartmentShape(CompartmentShape shape)
		{
			Compartment compartment = null;
			foreach (ShapeElement child in shape.NestedChildShapes)
			{
				Compartment candidate = child as Compartment;
				if (candidate != null && candidate.Name == this.CompartmentId)
				{
					compartment = candidate;
				}
			}
			if (compartment == null)
			{
				compartment = new Compartment(shape.Partition);
				compartment.Name = this.CompartmentId;
				shape.AddNestedChild(compartment);
			}

			List<string> texts = new List<string>();
			if (shape.ModelElement != null)
			{
				DomainPropertyInfo displayProperty = shape.Partition.DomainDataDirectory.GetDomainProperty(this.displayDomainPropertyId);
				foreach (ModelElement item in new LinkedElementCollection<ModelElement>(shape.ModelElement, this.sourceDomainRoleId))
				{
					object value = displayProperty.GetValue(item);
					texts.Add(value == null ? null : value.ToString());
				}
			}
			compartment.ItemTexts = texts.AsReadOnly();
		}
	}
}
