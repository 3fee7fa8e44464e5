/*
 * Serializable EntityArrayList typed to Category, with no members of its own.
 */
using System;
using ZenbeVel.Common;



namespace Entities
{
[Serializable]
public class CategoryArrayList : EntityArrayList<Category>
{
	
	public CategoryArrayList()
	{
	}
}

}
