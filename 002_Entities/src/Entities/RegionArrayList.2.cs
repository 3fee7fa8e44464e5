/*
 * Serializable list type for Region entities, adding nothing to its generic base.
 */
using System;

using ZenbeVel.Common;

namespace Entities 
{
	[Serializable()]
	public class RegionArrayList : EntityArrayList<Region>
	{		
		public RegionArrayList()
		{
			// Constructor
        }
    }
}
