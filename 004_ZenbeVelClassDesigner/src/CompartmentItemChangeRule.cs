namespace ZenbeVel.ClassDesigner
{
    using System;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;

	#region CompartmentItemChangeRule class
	
	/// <summary>
    /// ChangeRule that will update the Properties compartment on the InterfaceShape when a ModelProperty
    /// shown there is renamed.
    /// </summary>
    [RuleOn(typeof(ModelProperty), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true)]
	internal sealed class CompartmentItemChangeRule : ChangeRule
	{
		/// <summary>
		/// Called when a domain property of a ModelProperty changes.
		/// </summary>
		/// <param name="e">ElementPropertyChangedEventArgs</param>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			// The rule path re-initializes the compartment; store events only repaint.
			ElementPropertyChanged(e, false);
		}
		
		/// <summary>
		/// Common ElementPropertyChanged routing for rule and event handler.
		/// </summary>
		/// <param name="e">ElementPropertyChangedEventArgs</param>
		/// <param name="repaintOnly">True calls Invalidate on CompartmentShape, otherwise Initialize is called.</param>
		internal static void ElementPropertyChanged(ElementPropertyChangedEventArgs e, bool repaintOnly) 
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			// A property deleted later in the same transaction causes no update.
			if (e.ModelElement.IsDeleted) return;
			
			// Only the Name is shown in the compartment, so other property changes leave it as it is.
			ModelProperty property = e.ModelElement as ModelProperty;
			if (property != null && e.DomainProperty.Id == NamedElement.NameDomainPropertyId)
			{
				System.Collections.ICollection affectedDiagramItems = CompartmentItemAddRule.GetModelInterfaceForInterfaceShapeProperties(property);
                CompartmentItemAddRule.UpdateCompartments(affectedDiagramItems, typeof(InterfaceShape), "Properties", repaintOnly);
			}
		}
	}
	#endregion // CompartmentItemChangeRule class
}
