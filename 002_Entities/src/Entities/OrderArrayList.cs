/*
 * Gives Order objects a serializable, named collection type based on the generic EntityArrayList.
 */
using System;
using ZenbeVel.Common;

namespace Entities
{
    [Serializable]
    public class OrderArrayList : EntityArrayList<Order>
    {

        #region Constructor
        public OrderArrayList() : base()
        {
        }
        #endregion
    } 
}
