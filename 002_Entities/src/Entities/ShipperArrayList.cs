/*
 * Serializable list type for Shipper entities, adding nothing to its generic base.
 */
using System;

using ZenbeVel.Common;

namespace Entities 
{
	[Serializable()]
	public class ShipperArrayList : EntityArrayList<Shipper>
	{		
		public ShipperArrayList()
		{
			// Constructor
        }
    }
}
