// Stand-in for the host modelling SDK's presentation elements: a PresentationElement is a model element that shows
// another one (its subject); PresentationViewsSubject lists the presentation elements of a subject from the store.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public abstract class PresentationElement : ModelElement
	{
		private ModelElement subject;

		protected PresentationElement(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>The element this presentation element shows.</summary>
		public ModelElement ModelElement
		{
			get { return this.subject; }
		}

		/// <summary>Makes this presentation element show the given subject (what the host does when it opens or fixes up a diagram).</summary>
		public void Associate(ModelElement subject)
		{
			this.subject = subject;
		}
	}

	public static class PresentationViewsSubject
	{
		/// <summary>The presentation elements in the subject's store that show it.</summary>
		public static ReadOnlyCollection<PresentationElement> GetPresentation(ModelElement subject)
		{
			List<PresentationElement> result = new List<PresentationElement>();
			if (subject != null && subject.Store != null)
			{
				foreach (ModelElement element in subject.Store.elements)
				{
					PresentationElement presentation = element as PresentationElement;
					if (presentation != null && presentation.ModelElement == subject && !presentation.IsDeleted)
					{
						result.Add(presentation);
					}
				}
			}
			return result.AsReadOnly();
		}
	}
}
