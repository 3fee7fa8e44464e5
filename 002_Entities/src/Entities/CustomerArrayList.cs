/*
 * Serializable EntityArrayList typed to Customer, with no members of its own.
 */
using System;
using ZenbeVel.Common;



namespace Entities
{
[Serializable]
public class CustomerArrayList : EntityArrayList<Customer>
{
	
	public CustomerArrayList()
	{
	}
}

}
