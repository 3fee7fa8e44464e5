/*
 * Serializable EntityArrayList typed to CustomerCustomerDemo, with no members of its own.
 */
using System;
using ZenbeVel.Common;



namespace Entities
{
[Serializable]
public class CustomerCustomerDemoArrayList : EntityArrayList<CustomerCustomerDemo>
{
	
	public CustomerCustomerDemoArrayList()
	{
	}
}

}
