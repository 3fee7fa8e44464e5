/*
 * Maps one row of the Order Details table to an object holding a composite key of OrderID and
 * ProductID, three value columns, and two related objects, Order and Product, that are fetched on
 * demand. Value setters pass the old and new value to the Entity base before storing.
 * SetPropertyValues reads the five columns by position and then calls ReloadQueries(false), so
 * relation queries run only after the keys they filter on are in place. The Order and Product
 * getters check with the base whether the relation is loaded and otherwise run QueryOne and cache
 * the result. Equality uses the key pair only for attached instances, and the nested __Columns
 * type exposes a descriptor per column for building queries.
 */
using System;
using System.Data;
using System.Reflection ;
using ZenbeVel.Common;

namespace Entities
{
    // The embedded configuration maps to the table named "Order Details", makes OrderID and
    // ProductID a composite primary key that also serves as relation keys to Order and Product,
    // and declares Order and Product as lazy custom queries filtered on those keys.
    [Serializable]
	[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.OrderDetail"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""true"" mappingName=""Order Details"" batchSize=""10"">
  <Properties>
    <Property name=""OrderID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""Entities.Order"" relatedForeignKey=""OrderID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""OrderID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""false"" />
    <Property name=""ProductID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""Entities.Product"" relatedForeignKey=""ProductID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ProductID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""false"" />
    <Property name=""UnitPrice"" type=""System.Decimal"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UnitPrice"" mappingColumnType=""System.Decimal"" sqlType=""decimal"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Quantity"" type=""System.Int16"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Quantity"" mappingColumnType=""System.Int16"" sqlType=""smallint"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Discount"" type=""System.Single"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Discount"" mappingColumnType=""System.Single"" sqlType=""real"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Order"" type=""Entities.Order"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{OrderID} = @OrderID"" queryType=""CustomQuery"" isRelationKey=""false"" relatedType=""Entities.Order"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Order"" mappingColumnType=""Entities.Order"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Product"" type=""Entities.Product"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{ProductID} = @ProductID"" queryType=""CustomQuery"" isRelationKey=""false"" relatedType=""Entities.Product"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Product"" mappingColumnType=""Entities.Product"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class OrderDetail : Entity
    {
        #region Instance Fields
        // Static cache shared by every OrderDetail instance, filled on the first
        // GetEntityConfiguration call.
        protected static EntityConfiguration _OrderDetailEntityConfiguration;
        protected int _OrderID;
        protected int _ProductID;
        // UnitPrice, Quantity and Discount are typed to match the configured decimal, smallint and
        // real columns.
        protected decimal _UnitPrice;
        protected short _Quantity;
        protected float _Discount;
        // Cached related objects; each stays null until its getter or ReloadQueries stores a query
        // result.
        protected Order _Order;
        protected Product _Product;
        #endregion
        #region Public Properties
        public int OrderID
        {
            get{return _OrderID;}
            set
            {
                // The base receives the old and new value before the field changes; the same
                // pattern repeats in every value setter of this class.
                base.OnPropertyChanged("OrderID", _OrderID, value);
                _OrderID= value;
            }
        }
        public int ProductID
        {
            get{return _ProductID;}
            set
            {
                base.OnPropertyChanged("ProductID", _ProductID, value);
                _ProductID= value;
            }
        }
        public decimal UnitPrice
        {
            get{return _UnitPrice;}
            set
            {
                base.OnPropertyChanged("UnitPrice", _UnitPrice, value);
                _UnitPrice= value;
            }
        }
        public short Quantity
        {
            get{return _Quantity;}
            set
            {
                base.OnPropertyChanged("Quantity", _Quantity, value);
                _Quantity= value;
            }
        }
        public float Discount
        {
            get{return _Discount;}
            set
            {
                base.OnPropertyChanged("Discount", _Discount, value);
                _Discount= value;
            }
        }
		public Order Order
        {
			get
			{
				// A loaded relation is returned straight from the field, even if the loaded value
				// was null, without querying again.
				if (base.IsQueryPropertyLoaded("Order"))return _Order;
				else
				{
					Order tmpValue=(Order)base.QueryOne(typeof(Order), "Order",this);
					// The change is reported against the cached field before replacing it, so the
					// base sees the value that was there before the query.
					base.OnQueryOnePropertyChanged("Order", _Order, tmpValue);
					_Order = tmpValue;
					return _Order;
				}
			}
            set 
			{
				// Reading this.Order runs the lazy query first when needed, so the old value
				// reported is the stored relation rather than an unloaded null.
				base.OnQueryOnePropertyChanged("Order", this.Order, value);
				_Order= value;
            }
        }
		public Product Product
        {
			get
			{
				// Product follows the same rule as Order: no query once the base reports it
				// loaded.
				if (base.IsQueryPropertyLoaded("Product"))return _Product;
				else
				{
					Product tmpValue=(Product)base.QueryOne(typeof(Product), "Product",this);
					base.OnQueryOnePropertyChanged("Product", _Product, tmpValue);
					_Product = tmpValue;
					return _Product;
				}
			}
            set 
			{
				// The getter call here can cause a database query even though the caller is only
				// assigning a value.
				base.OnQueryOnePropertyChanged("Product", this.Product, value);
				_Product= value;
            }
        }
        #endregion
        #region Static Fields
		// Shared descriptor set with no alias, created once when the class is initialised.
		public static __Columns _=new __Columns();
		#endregion
		#region Static Operators
		public static bool operator==(OrderDetail left,OrderDetail right)
		{
			// The object casts compare references and keep the operator from calling itself; two
			// nulls are equal, one null is not.
			if ((object)left == null)
				return (object)right == null;
				return left.Equals(right);
		}
		public static bool operator!=(OrderDetail left,OrderDetail right)
		{
			// Kept as the exact negation of operator==, including the null cases.
			return (object)left == null ? (object)right != null : !left.Equals(right);
		}
		#endregion
        #region Methods
        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_OrderDetailEntityConfiguration == null)
            {
                // Only a call that finds the cache empty goes to MetaDataManager; afterwards the
                // stored value is returned.
                _OrderDetailEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.OrderDetail");
            }
            return _OrderDetailEntityConfiguration;
        }

        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
			// Passing true loads both relations unconditionally; passing false loads one only when
			// the metadata reports it as not lazy, which the embedded configuration marks neither
			// as.
			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.OrderDetail","Order"))
			{
				Order tmpValue=(Order)base.QueryOne(typeof(Order), "Order",this);
				base.OnQueryOnePropertyChanged("Order", _Order, tmpValue);
				_Order = tmpValue;
			}

			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.OrderDetail","Product"))
			{
				Product tmpValue=(Product)base.QueryOne(typeof(Product), "Product",this);
				base.OnQueryOnePropertyChanged("Product", _Product, tmpValue);
				_Product = tmpValue;
			}

        }

        public override object[] GetPropertyValues()
        {
            // The five values are in the same order as the column positions read by
            // SetPropertyValues, keys first.
            return new object[] { _OrderID, _ProductID, _UnitPrice, _Quantity, _Discount };
        }
		public override void SetPropertyValues(IDataReader reader)
		{
			// Each column is read by position and skipped when null, leaving the field at its
			// prior value; the reader getters need the column type to match, for example GetInt16
			// for the smallint Quantity column.
			if (!reader.IsDBNull(0))_OrderID = reader.GetInt32(0);
			if (!reader.IsDBNull(1))_ProductID = reader.GetInt32(1);
			if (!reader.IsDBNull(2))_UnitPrice = reader.GetDecimal(2);
			if (!reader.IsDBNull(3))_Quantity = reader.GetInt16(3);
			// A real column comes back through GetFloat, matching the float field.
			if (!reader.IsDBNull(4))_Discount = reader.GetFloat(4);
			// Called last so the relation queries see the OrderID and ProductID just read.
			this.ReloadQueries(false);
		}
		
		public override void SetPropertyValues(DataRow row)
		{
			// Each cast unboxes, so the cell must hold exactly that type; a Quantity cell holding
			// an Int32 rather than an Int16 throws InvalidCastException.
			if (!row.IsNull(0))_OrderID = (Int32)row[0];
			if (!row.IsNull(1))_ProductID = (Int32)row[1];
			if (!row.IsNull(2))_UnitPrice = (Decimal)row[2];
			if (!row.IsNull(3))_Quantity = (Int16)row[3];
			if (!row.IsNull(4))_Discount = (Single)row[4];
			// As with the reader overload, relations are refreshed only after all five fields are
			// copied.
			this.ReloadQueries(false);
		}
       
        public override int GetHashCode()
        {
            // The hash is taken from the base class and does not use OrderID or ProductID.
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (null == obj) return false;
            // Objects of OrderDetail or a subclass pass; any other type is never equal.
            if (typeof(OrderDetail).IsAssignableFrom(obj.GetType()) == false) return false;
            if ((object)this == obj) return true;

            // Distinct instances match only if both are attached and the key pair agrees; OrderID
            // 10 with ProductID 3 equals another attached 10 and 3, while UnitPrice, Quantity and
            // Discount are never compared.
            return isAttached && ((OrderDetail)obj).isAttached && this.OrderID == ((OrderDetail)obj).OrderID && this.ProductID == ((OrderDetail)obj).ProductID;

        }
		
		// Returns a new aliased descriptor set on each call, so two aliases of the same table can
		// appear in one query.
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName);
		}
		
		public class __Columns
		{
			protected string aliasName;
			
		public PropertyItem OrderID
		{
			get
			{ 
				// With no alias the shared item is returned; otherwise a new item reuses its
				// configuration and adds the alias. Every column property below follows this rule.
				if(aliasName ==null)
					return _OrderID;
				else
					return new PropertyItem("OrderID",_OrderID.EntityConfiguration,_OrderID.PropertyConfiguration,aliasName);
			}
		}	
			/// <summary>
			/// Each backing item is built once per __Columns instance from the column name and the
			/// entity's full type name.
			/// </summary>
			protected PropertyItem _OrderID=new PropertyItem("OrderID","Entities.OrderDetail");
            
		public PropertyItem ProductID
		{
			get
			{ 
				if(aliasName ==null)
					return _ProductID;
				else
					return new PropertyItem("ProductID",_ProductID.EntityConfiguration,_ProductID.PropertyConfiguration,aliasName);
			}
		}	
			protected PropertyItem _ProductID=new PropertyItem("ProductID","Entities.OrderDetail");
            
		public PropertyItem UnitPrice
		{
			get
			{ 
				if(aliasName ==null)
					return _UnitPrice;
				else
					return new PropertyItem("UnitPrice",_UnitPrice.EntityConfiguration,_UnitPrice.PropertyConfiguration,aliasName);
			}
		}	
			protected PropertyItem _UnitPrice=new PropertyItem("UnitPrice","Entities.OrderDetail");
            
		public PropertyItem Quantity
		{
			get
			{ 
				if(aliasName ==null)
					return _Quantity;
				else
					return new PropertyItem("Quantity",_Quantity.EntityConfiguration,_Quantity.PropertyConfiguration,aliasName);
			}
		}	
			protected PropertyItem _Quantity=new PropertyItem("Quantity","Entities.OrderDetail");
            
		public PropertyItem Discount
		{
			get
			{ 
				if(aliasName ==null)
					return _Discount;
				else
					return new PropertyItem("Discount",_Discount.EntityConfiguration,_Discount.PropertyConfiguration,aliasName);
			}
		}	
			protected PropertyItem _Discount=new PropertyItem("Discount","Entities.OrderDetail");
            
			public __Columns()
			{
			}
			
			public __Columns(string aliasName)
			{
				this.aliasName=aliasName;
			}
		}    
		#endregion
    } 
}
