namespace ZenbeVel.ClassDesigner
{
    using System;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;

	#region CompartmentItemRolePlayerChangeRule class
	
	/// <summary>
    /// RolePlayerChangeRule that will update the Properties compartments on the InterfaceShapes when an
    /// InterfaceHasProperty link gets another interface or another property.
    /// </summary>
    [RuleOn(typeof(InterfaceHasProperty), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true)]
	internal sealed class CompartmentItemRolePlayerChangeRule : RolePlayerChangeRule
	{
		/// <summary>
		/// Called when a role player of an InterfaceHasProperty link changes.
		/// </summary>
		/// <param name="e">RolePlayerChangedEventArgs</param>
		public override void RolePlayerChanged(RolePlayerChangedEventArgs e)
		{
			RolePlayerChanged(e, false);
		}
		
		/// <summary>
		/// Common RolePlayerChanged routing for rule and event handler.
		/// </summary>
		/// <param name="e">RolePlayerChangedEventArgs</param>
		/// <param name="repaintOnly">True calls Invalidate on CompartmentShape, otherwise Initialize is called.</param>
		internal static void RolePlayerChanged(RolePlayerChangedEventArgs e, bool repaintOnly) 
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			
			InterfaceHasProperty link = e.ElementLink as InterfaceHasProperty;
			if (link == null || link.IsDeleted) return;
			System.Collections.ICollection affectedDiagramItems;
			if (e.DomainRole.Id == InterfaceHasProperty.ModelInterfaceDomainRoleId)
			{
				// The property moved from one interface to another: both compartments change.
				affectedDiagramItems = new ModelElement[] { e.OldRolePlayer, e.NewRolePlayer };
			}
			else
			{
				// Another property took this place in the interface's list.
				affectedDiagramItems = CompartmentItemAddRule.GetModelInterfaceForInterfaceShapePropertiesFromLastLink(link);
			}
            CompartmentItemAddRule.UpdateCompartments(affectedDiagramItems, typeof(InterfaceShape), "Properties", repaintOnly);
		}
	}
	#endregion // CompartmentItemRolePlayerChangeRule class
}
