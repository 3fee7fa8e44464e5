using System;

using ZenbeVel.Common;

namespace SimpleGuestbook.Entities
{
    /// <summary>
    /// Entity:Admin collection class
    /// </summary>
	[Serializable]
	public class AdminArrayList : EntityArrayList<Admin>
	{
		
	}
}
