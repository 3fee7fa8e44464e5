namespace ZenbeVel.ClassDesigner
{
    using System;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    using Microsoft.VisualStudio.Modeling.Diagrams;

	#region CompartmentItemDeleteRule class
	
	/// <summary>
    /// DeleteRule that will update the Properties compartment on the InterfaceShape if any of the
    /// InterfaceHasProperty links are deleted.
    /// </summary>
    [RuleOn(typeof(InterfaceHasProperty), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true)]
	internal sealed class CompartmentItemDeleteRule : DeleteRule
	{
		/// <summary>
		/// Called when an element is deleted.
		/// </summary>
		/// <param name="e">ElementDeletedEventArgs</param>
		public override void ElementDeleted(ElementDeletedEventArgs e)
		{
			// Firing as a rule always allows repositioning; repaint-only refreshes go through the
			// static overload.
			ElementDeleted(e, false);
		}
		
		/// <summary>
		/// Called when an element is deleted.
		/// </summary>
		/// <param name="e">ElementDeletedEventArgs</param>
		/// <param name="repaintOnly">When true, we are only repainting the diagrams so 
		/// suppress positioning of the diagrams</param>
		internal static void ElementDeleted(ElementDeletedEventArgs e, bool repaintOnly) 
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			
			// The static overload can be called directly with any deleted element, so anything
			// other than an InterfaceHasProperty link is ignored without error.
			if (e.ModelElement is InterfaceHasProperty)
			{
				System.Collections.ICollection affectedDiagramItems = CompartmentItemAddRule.GetModelInterfaceForInterfaceShapePropertiesFromLastLink((InterfaceHasProperty)e.ModelElement);
                // "Properties" must match the compartment name defined on InterfaceShape.
                CompartmentItemAddRule.UpdateCompartments(affectedDiagramItems, typeof(InterfaceShape), "Properties", repaintOnly);
			}
		}
	}
	#endregion // CompartmentItemDeleteRule class
}
