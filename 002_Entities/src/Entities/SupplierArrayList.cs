/*
 * Serializable list type for Supplier entities, adding nothing to its generic base.
 */
using System;

using ZenbeVel.Common;

namespace Entities 
{
	[Serializable()]
	public class SupplierArrayList : EntityArrayList<Supplier>
	{		
		public SupplierArrayList()
		{
			// Constructor
        }
    }
}
