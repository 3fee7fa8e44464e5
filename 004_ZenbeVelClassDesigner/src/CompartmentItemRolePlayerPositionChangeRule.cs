namespace ZenbeVel.ClassDesigner
{
    using System;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;

	#region CompartmentItemRolePlayerPositionChangeRule class
	
	/// <summary>
    /// RolePlayerPositionChangeRule that will update the Properties compartment on the InterfaceShape when
    /// the properties of an interface are reordered.
    /// </summary>
    [RuleOn(typeof(InterfaceHasProperty), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true)]
	internal sealed class CompartmentItemRolePlayerPositionChangeRule : RolePlayerPositionChangeRule
	{
		/// <summary>
		/// Called when the position of an InterfaceHasProperty link among its interface's links changes.
		/// </summary>
		/// <param name="e">RolePlayerOrderChangedEventArgs</param>
		public override void RolePlayerPositionChanged(RolePlayerOrderChangedEventArgs e)
		{
			RolePlayerPositionChanged(e, false);
		}
		
		/// <summary>
		/// Common RolePlayerPositionChanged routing for rule and event handler.
		/// </summary>
		/// <param name="e">RolePlayerOrderChangedEventArgs</param>
		/// <param name="repaintOnly">True calls Invalidate on CompartmentShape, otherwise Initialize is called.</param>
		internal static void RolePlayerPositionChanged(RolePlayerOrderChangedEventArgs e, bool repaintOnly) 
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			
			// Only a reordering of the properties of an interface changes what the compartment lists.
			if (e.SourceElement is ModelInterface && e.CounterpartDomainRole.Id == InterfaceHasProperty.PropertyDomainRoleId)
			{
				if (e.SourceElement.IsDeleted) return;
				System.Collections.ICollection affectedDiagramItems = new ModelElement[] { e.SourceElement };
                CompartmentItemAddRule.UpdateCompartments(affectedDiagramItems, typeof(InterfaceShape), "Properties", repaintOnly);
			}
		}
	}
	#endregion // CompartmentItemRolePlayerPositionChangeRule class
}
