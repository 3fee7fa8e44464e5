/*
 * Typed list of One2OneFk User entities; it adds only a parameterless constructor.
 */
#region Using directives

using System;
using System.Xml.Serialization;

using ZenbeVel.Common;

#endregion
namespace One2OneFk
{
	#region UserArrayList
	[Serializable]
	public class UserArrayList : EntityArrayList<User>
	{
		#region Constructors
		
		public UserArrayList() : base() { }
		
		#endregion
	}
	#endregion
}
