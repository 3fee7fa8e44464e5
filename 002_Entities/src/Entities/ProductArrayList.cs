/*
 * Typed EntityArrayList holding Product entities, with only a parameterless constructor.
 */
using System;

namespace Entities
{	
	[Serializable]
	public class ProductArrayList : ZenbeVel.Common.EntityArrayList<Product>
	{
		public ProductArrayList() { }
	}
}
