using System;

using ZenbeVel.Common;

namespace SimpleGuestbook.Entities
{
    /// <summary>
    /// Entity:Message collection class
    /// </summary>
	[Serializable]
	public class MessageArrayList : EntityArrayList<Message>
	{
		
	}
}
