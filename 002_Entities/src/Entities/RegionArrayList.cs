/*
 * Typed EntityArrayList holding Region entities, with only a parameterless constructor.
 */
using System;

namespace Entities
{	
	[Serializable]
	public class RegionArrayList : ZenbeVel.Common.EntityArrayList<Region>
	{
		public RegionArrayList() { }
	}
}
