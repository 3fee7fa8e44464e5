using System;
using System.Diagnostics;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ZenbeVel.ClassDesigner
{
	#region FixUpDiagram class

	/// <summary>
	/// This rule will perform fixups on the view of an ZenbeVel ORM Class Designer diagram.
	/// </summary>
	[RuleOn(typeof(ModelInterface), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
	[RuleOn(typeof(OneToOneRelation), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ManyToOneRelation), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ManyToManyRelation), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	internal sealed class FixUpDiagram : AddRule
	{
		#region AddRule(s)

		/// <summary>
		/// AddRule: typeof(ModelInterface) and the relations, FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled = true
		/// If the element is rooted in this Diagram, 
		/// then tell it to fix itself up.
		/// </summary>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			// Fires at top-level commit. It does nothing until the rule is enabled, since it
			// starts disabled. The different priorities order interface fixups relative to
			// relation fixups in the same commit.
			if(e == null) throw new ArgumentNullException("e");

			ModelElement element = e.ModelElement;

			// If the element was deleted later in the transaction, ignore it.
			if (element.IsDeleted) return;

			ModelElement parentElement;
			if (element is ElementLink)
			{
				parentElement = GetParentForRelationship((ElementLink)element);
			}
			else if (element is ModelInterface)
			{
				parentElement = GetParentForModelInterface((ModelInterface)element);
			}
			else
			{
				// Other element types get no shape.
				parentElement = null;
			}

			if (parentElement != null)
			{
				Diagram.FixUpDiagram(parentElement, element);
			}
		}

		/// <summary>
		/// This method returns the parent of the element added. Note that each diagram can be working on a particular
		/// root and the code below only has to return the parent for each root. Also note that this usually will be the
		/// root of the diagram, but if your diagram provides a filter, then this may be wrong in that instance this method
		/// MUST return null in which case there will not be a shape for this element.
		/// </summary>
		/// <param name="root">ModelInterface</param>
		/// <returns>Model</returns>
		public static Model GetParentForModelInterface(ModelInterface root)
		{
			// An interface that belongs to no Model gets no shape.
			return root.Model;
		}

        private static ModelElement GetParentForRelationship(ElementLink elementLink)
        {
            ReadOnlyCollection<ModelElement> linkedElements = elementLink.LinkedElements;
            if (linkedElements.Count == 2)
            {
                // Link ends are normally domain elements rather than shapes, so the fallback takes
                // the first shape of each end from any diagram.
                ShapeElement sourceShape = linkedElements[0] as ShapeElement;
                ShapeElement targetShape = linkedElements[1] as ShapeElement;

                if (sourceShape == null)
                {
                    foreach (PresentationElement presentation in PresentationViewsSubject.GetPresentation(linkedElements[0]))
                    {
                        ShapeElement shape = presentation as ShapeElement;
                        if (shape != null)
                        {
                            sourceShape = shape;
                            break;
                        }
                    }
                }

                if (targetShape == null)
                {
                    foreach (PresentationElement presentation in PresentationViewsSubject.GetPresentation(linkedElements[1]))
                    {
                        ShapeElement shape = presentation as ShapeElement;
                        if (shape != null)
                        {
                            targetShape = shape;
                            break;
                        }
                    }
                }
                // Both ends need a shape to place a connector; otherwise no fixup happens.
                if (sourceShape == null || targetShape == null)
                {
                    Debug.Fail("Unable to find source and/or target shape for view fixup.");
                    return null;
                }

                ShapeElement sourceParent = sourceShape.ParentShape;
                ShapeElement targetParent = targetShape.ParentShape;

                // Find the first common ancestor
                for (; sourceParent != null && sourceParent != targetParent; sourceParent = sourceParent.ParentShape)
                {
                    ShapeElement current = targetParent;
                    while (current != null && current != sourceParent)
                    {
                        current = current.ParentShape;
                    }
                    if (current == sourceParent)
                    {
                        break;
                    }
                }

                // Find the first shape that is not a diagram or a swimlane
                while (sourceParent != null && !(sourceParent is Diagram || sourceParent is SwimlaneShape))
                {
                    sourceParent = sourceParent.ParentShape;
                }

                Debug.Assert(sourceParent != null && sourceParent.ModelElement != null, "Unable to find common parent for view fixup.");

                return sourceParent.ModelElement;
            }
            // Links that do not have exactly two ends get no connector.
            return null;
        }
        #endregion
    }
	#endregion
}
