/*
 * Typed list collection for One2OnePk User entities, built on EntityArrayList.
 */
using System;
using System.Xml.Serialization;
using ZenbeVel.Common;

namespace One2OnePk
{
	[Serializable]
	public class UserArrayList : EntityArrayList<User>
    {
        public UserArrayList() : base() {}
    }
}
