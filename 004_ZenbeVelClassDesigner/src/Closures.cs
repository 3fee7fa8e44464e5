namespace ZenbeVel.ClassDesigner
{
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Copy closure of ZenbeVelClassDesigner: a copy takes along the role players whose role says
	/// PropagatesCopy (the properties of a copied interface).
	/// </summary>
	public sealed class ZenbeVelClassDesignerCopyClosure : IElementVisitorFilter
	{
		public ZenbeVelClassDesignerCopyClosure()
		{
		}

		public bool ShouldVisitRolePlayer(ElementLink link, DomainRoleInfo targetRole, ModelElement targetRolePlayer)
		{
			return targetRole.PropagatesCopy;
		}

		public IEnumerable<ModelElement> GetRelatedElements(ModelElement element)
		{
			return new ModelElement[0];
		}
	}

	/// <summary>
	/// Delete closure of ZenbeVelClassDesigner: deleting a link deletes the role players whose role says
	/// PropagatesDelete (the interfaces of a deleted model, the properties of a deleted interface).
	/// </summary>
	public sealed class ZenbeVelClassDesignerDeleteClosure : IElementVisitorFilter
	{
		public ZenbeVelClassDesignerDeleteClosure()
		{
		}

		public bool ShouldVisitRolePlayer(ElementLink link, DomainRoleInfo targetRole, ModelElement targetRolePlayer)
		{
			return targetRole.PropagatesDelete;
		}

		public IEnumerable<ModelElement> GetRelatedElements(ModelElement element)
		{
			return new ModelElement[0];
		}
	}
}
