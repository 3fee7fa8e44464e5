/*
 * Gives EmployeeTerritory objects a serializable, named collection type based on the generic
 * EntityArrayList.
 */
using System;
using ZenbeVel.Common;

namespace Entities
{
    [Serializable]
    public class EmployeeTerritoryArrayList : EntityArrayList<EmployeeTerritory>
    {

        #region Constructor
        public EmployeeTerritoryArrayList() : base()
        {
        }
        #endregion
    } 
}
