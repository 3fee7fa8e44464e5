/*
 * Gives OrderDetail objects a serializable, named collection type based on the generic
 * EntityArrayList.
 */
using System;
using ZenbeVel.Common;

namespace Entities
{
    [Serializable]
    public class OrderDetailArrayList : EntityArrayList<OrderDetail>
    {

        #region Constructor
        public OrderDetailArrayList() : base()
        {
        }
        #endregion
    } 
}
