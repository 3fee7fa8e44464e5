// Stand-in for the host modelling SDK's design-surface domain model and its closures: the domain model that holds
// the presentation classes, and the copy / delete filters for presentation elements (a deleted element takes the
// shapes that show it along, a deleted shape its nested shapes; a copy takes no shapes).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public class CoreDesignSurfaceDomainModel : DomainModel
	{
		public static readonly Guid DomainModelId = new Guid("2f5d9c1e-6b7a-4e38-9d0c-3a1b8e7f5c24");

		public CoreDesignSurfaceDomainModel(Store store) : base(store, DomainModelId)
		{
		}

		protected override Type[] GetGeneratedDomainModelTypes()
		{
			return new Type[] { typeof(PresentationElement), typeof(ShapeElement), typeof(NodeShape), typeof(SwimlaneShape), typeof(CompartmentShape), typeof(Compartment), typeof(BinaryLinkShape), typeof(Diagram) };
		}
	}

	public class CoreDesignSurfaceCopyClosure : IElementVisitorFilter
	{
		/// <summary>Presentation elements are not copied with their subjects, and no link leads to them.</summary>
		public bool ShouldVisitRolePlayer(ElementLink link, DomainRoleInfo targetRole, ModelElement targetRolePlayer)
		{
			return false;
		}

		public IEnumerable<ModelElement> GetRelatedElements(ModelElement element)
		{
			return Enumerable.Empty<ModelElement>();
		}
	}

	public class CoreDesignSurfaceDeleteClosure : IElementVisitorFilter
	{
		public bool ShouldVisitRolePlayer(ElementLink link, DomainRoleInfo targetRole, ModelElement targetRolePlayer)
		{
			return false;
		}

		/// <summary>The shapes that show the element, and the shapes nested in a shape.</summary>
		public IEnumerable<ModelElement> GetRelatedElements(ModelElement element)
		{
			List<ModelElement> related = new List<ModelElement>(PresentationViewsSubject.GetPresentation(element).Cast<ModelElement>());
			ShapeElement shape = element as ShapeElement;
			if (shape != null)
			{
				related.AddRange(shape.NestedChildShapes.Cast<ModelElement>());
			}
			return related;
		}
	}
}
