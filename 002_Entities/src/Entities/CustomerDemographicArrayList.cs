/*
 * Serializable EntityArrayList typed to CustomerDemographic, with no members of its own.
 */
using System;
using ZenbeVel.Common;



namespace Entities
{
[Serializable]
public class CustomerDemographicArrayList : EntityArrayList<CustomerDemographic>
{
	
	public CustomerDemographicArrayList()
	{
	}
}

}
