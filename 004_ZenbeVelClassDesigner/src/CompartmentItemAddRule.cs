using System;
using System.Collections;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ZenbeVel.ClassDesigner
{
	#region Add Rules

	/// <summary>
	/// This rule re-initializes compartments when an item is added to the compartment's collection
	/// </summary>
	[RuleOn(typeof(InterfaceHasProperty), FireTime = TimeToFire.TopLevelCommit, InitiallyDisabled = true)]
	internal sealed class CompartmentItemAddRule : AddRule
	{
		/// <summary>
		/// AddRule: typeof(InterfaceHasProperty), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true
		/// Repaint the shapes that display the changed property.
		/// </summary>
		/// <param name="e">ElementAddedEventArgs</param>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			// The rule path passes false, so the "Properties" compartment is fully re-initialized.
			ElementAdded(e, false);
		}
		/// <summary>
		/// Common ElementAdded routing for rule and event handler.
		/// </summary>
		/// <param name="e">addedEvent args</param>
		/// <param name="repaintOnly">True calls Invalidate on CompartmentShape, otherwise Initialize is called.</param>
		internal static new void ElementAdded(ElementAddedEventArgs e, bool repaintOnly)
		{
			if (e == null) throw new ArgumentNullException("e");
			// A link added and then deleted in the same transaction causes no update.
			if (e.ModelElement.IsDeleted) return;
			// Update decorator values if any properties of elements were updated
			if (e.ModelElement is InterfaceHasProperty)
			{
				// Runs when an InterfaceHasProperty link is added. The "Properties" compartment is
				// refreshed on every InterfaceShape of the owning interface.
				IEnumerable affectedElements = GetModelInterfaceForInterfaceShapePropertiesFromLastLink((InterfaceHasProperty)e.ModelElement);
				UpdateCompartments(affectedElements, typeof(InterfaceShape), "Properties", repaintOnly);
			}
		}
		/// <summary>
		/// Given an InterfaceHasProperty link, find all associated ModelElements that should be told to refresh its display.
		/// </summary>
		/// <param name="root">The link that was added.</param>
		/// <returns>A collection of the associated ModelElements that should refresh.</returns>
		internal new static ICollection GetModelInterfaceForInterfaceShapePropertiesFromLastLink(InterfaceHasProperty root)
		{
			ModelInterface modelInterface = root.ModelInterface;
			// A link with no interface yields an empty array, so nothing is updated.
			return modelInterface != null ? new ModelElement[]{modelInterface} : new ModelElement[0];
		}
		/// <summary>
		/// Given a ModelProperty, find all associated ModelElements that should be told to refresh its display.
		/// </summary>
		/// <param name="root">The element whose property changed.</param>
		/// <returns>A collection of the associated ModelElements that should refresh.</returns>
		internal new static ICollection GetModelInterfaceForInterfaceShapeProperties(ModelProperty root)
		{
			ModelInterface modelInterface = root.ModelInterface;
			// A property that belongs to no interface yields an empty array.
			return modelInterface != null ? new ModelElement[]{modelInterface} : new ModelElement[0];
		}
		/// <summary>
		/// Common processing routine to update a collection of compartments on shapes that show a single property.
		/// </summary>
		/// <param name="elements">Collection of ModelElement objects</param>
		/// <param name="shapeType">Type of shape to look for. If the type is not assignable from any compartment shape, nothing happens.</param>
		/// <param name="compartmentName">Compartment to update.</param>
		/// <param name="repaintOnly">True to just repaint the compartment, otherwise a full Initialize is called.</param>
		internal new static void UpdateCompartments(IEnumerable elements, System.Type shapeType, string compartmentName, bool repaintOnly)
		{
			foreach(ModelElement element in elements)
			{
				// Render just those shapes with a compartment
				foreach(PresentationElement pel in PresentationViewsSubject.GetPresentation(element))
				{
					CompartmentShape compartmentShape = pel as CompartmentShape;
					// Matches the given shape type or any subclass; other compartment shapes of
					// the element are left alone.
					if (compartmentShape != null && shapeType.IsAssignableFrom(compartmentShape.GetType()))
					{
						if(repaintOnly)
						{
							compartmentShape.Invalidate();
						}
						else
						{
							// Find the matching mapping and initialize
							CompartmentMapping[] mappings = compartmentShape.GetCompartmentMappings();
							for(int i = 0; i < mappings.Length; ++i)
							{
								CompartmentMapping mapping = mappings[i];
								// At most one mapping is initialized: the first whose id equals
								// compartmentName (case-sensitive). If no id matches, nothing
								// happens.
								if(mapping.CompartmentId == compartmentName)
								{
									mapping.InitializeCompartmentShape(compartmentShape);
									break;
								}
							}
						}
					}
				}
			}
		}
	}
	#endregion // Add Rules
}
