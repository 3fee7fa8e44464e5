namespace ZenbeVel.ClassDesigner
{
    using System;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;

	#region ConnectorRolePlayerChanged class
	
	/// <summary>
    /// RolePlayerChangeRule that reconnects the connectors of a relation when the relation gets another
    /// source or target interface.
    /// </summary>
    [RuleOn(typeof(OneToOneRelation), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true)]
    [RuleOn(typeof(ManyToOneRelation), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true)]
    [RuleOn(typeof(ManyToManyRelation), FireTime=TimeToFire.TopLevelCommit, InitiallyDisabled=true)]
	internal sealed class ConnectorRolePlayerChanged : RolePlayerChangeRule
	{
		/// <summary>
		/// Called when a role player of a relation changes.
		/// </summary>
		/// <param name="e">RolePlayerChangedEventArgs</param>
		public override void RolePlayerChanged(RolePlayerChangedEventArgs e)
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			// A link deleted later in the same transaction has no connector left to move.
			if (e.ElementLink.IsDeleted) return;
			
			foreach (PresentationElement pel in PresentationViewsSubject.GetPresentation(e.ElementLink))
			{
				BinaryLinkShape connector = pel as BinaryLinkShape;
				ZenbeVelClassDesignerDiagram diagram = connector != null ? connector.Diagram as ZenbeVelClassDesignerDiagram : null;
				if (diagram != null)
				{
					// The ends are looked up again on the connector's own diagram, as when it was created.
					NodeShape sourceShape;
					NodeShape targetShape;
					diagram.GetSourceAndTargetForConnector(connector, out sourceShape, out targetShape);
					// An end without a shape on this diagram leaves the connector where it was.
					if (sourceShape != null && targetShape != null)
					{
						connector.Connect(sourceShape, targetShape);
					}
				}
			}
		}
	}
	#endregion // ConnectorRolePlayerChanged class
}
