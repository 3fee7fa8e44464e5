/*
 * Maps one row of the Products table onto an Entity, with the column layout and relations
 * described by the embedded XML configuration on the class. Each scalar setter reports the old and
 * new value through OnPropertyChanged before storing it. The Supplier and Category references are
 * loaded through QueryOne and kept in step with their nullable id fields, and the OrderDetails and
 * Orders lists are filled through Query on first read. SetPropertyValues copies columns 0 to 9
 * from a reader or DataRow and then calls ReloadQueries(false). The nested __Columns class hands
 * out PropertyItem handles, plain or aliased, for building queries against this entity.
 */
using System;
using System.Data;
using System.Text;
using ZenbeVel.Common;

namespace Entities
{	
	/// <summary>
	/// Product
	/// </summary>
	[Serializable]
	[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Product"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Products"" batchSize=""10"">
  <Properties>
    <Property name=""ProductID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ProductID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""ProductName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ProductName"" mappingColumnType=""System.String"" sqlType=""nvarchar(40)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Supplier"" type=""Entities.Supplier"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{SupplierID} = @Supplier"" queryType=""FkReverseQuery"" isRelationKey=""false"" relatedType=""Entities.Supplier"" relatedForeignKey=""SupplierID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""SupplierID"" mappingColumnType=""System.Nullable`1[System.Int32]"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Category"" type=""Entities.Category"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{CategoryID} = @Category"" queryType=""FkReverseQuery"" isRelationKey=""false"" relatedType=""Entities.Category"" relatedForeignKey=""CategoryID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CategoryID"" mappingColumnType=""System.Nullable`1[System.Int32]"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""QuantityPerUnit"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""QuantityPerUnit"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""UnitPrice"" type=""System.Nullable`1[System.Decimal]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UnitPrice"" mappingColumnType=""System.Nullable`1[System.Decimal]"" sqlType=""decimal"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""UnitsInStock"" type=""System.Nullable`1[System.Int16]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UnitsInStock"" mappingColumnType=""System.Nullable`1[System.Int16]"" sqlType=""smallint"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""UnitsOnOrder"" type=""System.Nullable`1[System.Int16]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UnitsOnOrder"" mappingColumnType=""System.Nullable`1[System.Int16]"" sqlType=""smallint"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ReorderLevel"" type=""System.Nullable`1[System.Int16]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ReorderLevel"" mappingColumnType=""System.Nullable`1[System.Int16]"" sqlType=""smallint"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Discontinued"" type=""System.Boolean"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Discontinued"" mappingColumnType=""System.Boolean"" sqlType=""bit"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""OrderDetails"" type=""Entities.OrderDetailArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{ProductID} = @ProductID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""Entities.OrderDetail"" relatedForeignKey=""ProductID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""OrderDetails"" mappingColumnType=""Entities.OrderDetailArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Orders"" type=""Entities.OrderArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryType=""ManyToManyQuery"" isRelationKey=""false"" relatedType=""Entities.Order"" relationType=""Entities.OrderDetail"" relatedForeignKey=""OrderID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Orders"" mappingColumnType=""Entities.OrderArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	public class Product : Entity
	{	
		// Cached configuration shared by every Product instance; it stays null until the first
		// GetEntityConfiguration call fills it.
		protected static EntityConfiguration _ProductEntityConfiguration;
		
		#region Fields
		
		protected int _ProductID;
		protected string _ProductName;
		protected Supplier _Supplier;
		// Foreign-key id behind the Supplier reference. The Supplier setter copies the referenced
		// SupplierID here, and GetPropertyValues persists this id rather than the object.
		protected int? _Supplier_SupplierID;
		protected Category _Category;
		// Foreign-key id behind the Category reference, kept in step by the Category setter and
		// persisted at index 3 of GetPropertyValues.
		protected int? _Category_CategoryID;
		protected string _QuantityPerUnit;
		protected decimal? _UnitPrice;
		protected short? _UnitsInStock;
		protected short? _UnitsOnOrder;
		protected short? _ReorderLevel;
		protected bool _Discontinued;
		// Stays null until the OrderDetails getter or ReloadQueries assigns a list.
		protected OrderDetailArrayList _OrderDetails;
		protected OrderArrayList _Orders;
		#endregion
		#region Operators
		
		// The casts to object stop this operator from calling itself. Two nulls compare equal and
		// a null against a non-null compares unequal; any other pair goes to Equals.
		public static bool operator == (Product left, Product right)
		{
			return (object)left == null ? (object)right == null : left.Equals(right);
		}
		
		public static bool operator != (Product left, Product right)
		{
			// Defined as the exact negation of ==, so the two operators can never disagree.
			return !(left == right);
		}
		#endregion
		#region Properties
		
		public int ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				// The old value is read from the field before it is overwritten, so the
				// notification must come first.
				OnPropertyChanged("ProductID", _ProductID, value);
				_ProductID = value;
			}
		}
		
		public string ProductName
		{
			get
			{
				return _ProductName;
			}
			set
			{
				OnPropertyChanged("ProductName", _ProductName, value);
				_ProductName = value;
			}
		}
		
		// Raw id access. Reading it never triggers a query, unlike reading Supplier.
		public int? SupplierID
		{
			get
			{
				return _Supplier_SupplierID;
			}
			set
			{
				// The change is reported under "Supplier" because, in the configuration, the
				// property named Supplier owns the SupplierID column.
				OnPropertyChanged("Supplier", _Supplier_SupplierID, value);
				_Supplier_SupplierID = value;
				
				// Flags the relation as unloaded so the Supplier getter's IsQueryPropertyLoaded
				// check fails and QueryOne runs again with the new id, instead of returning the
				// object cached for the old id.
				this.SetPropertyUnloaded("Supplier");
			}
		}
		
		public Supplier Supplier
		{
			get
			{
				// On first access QueryOne fetches the related row, passing this entity. The
				// configuration's queryWhere matches {SupplierID} to @Supplier. The result is cast
				// with as, so anything that is not a Supplier is stored as null.
				if (!IsQueryPropertyLoaded("Supplier"))
				{
					Supplier newPropertyValue = QueryOne(typeof(Supplier), "Supplier", this) as Supplier;
					OnQueryOnePropertyChanged("Supplier", _Supplier, newPropertyValue);
					_Supplier = newPropertyValue;
				}
				
				return _Supplier;
			}
			set
			{
				// Reading this.Supplier rather than _Supplier loads the current value first if
				// needed, so the notification receives the real old object.
				OnQueryOnePropertyChanged("Supplier", this.Supplier, value);
				_Supplier = value;
				// A null assignment clears the id. Otherwise the id is copied from the object, so
				// assigning a supplier whose SupplierID is 7 leaves SupplierID at 7.
				if (value == null)
				{
					OnPropertyChanged("Supplier", _Supplier_SupplierID, null);
					_Supplier_SupplierID = null;
				}
				else
				{
					OnPropertyChanged("Supplier", _Supplier_SupplierID, value.SupplierID);
					_Supplier_SupplierID = value.SupplierID;
				}
			}
		}
		
		public int? CategoryID
		{
			get
			{
				return _Category_CategoryID;
			}
			set
			{
				// Reported under "Category", the configuration property that owns the CategoryID
				// column.
				OnPropertyChanged("Category", _Category_CategoryID, value);
				_Category_CategoryID = value;
				
				// Forces the Category getter to query again with the new id on its next read.
				this.SetPropertyUnloaded("Category");
			}
		}
		
		public Category Category
		{
			get
			{
				// Same lazy pattern as Supplier, using the configuration's queryWhere {CategoryID}
				// = @Category.
				if (!IsQueryPropertyLoaded("Category"))
				{
					Category newPropertyValue = QueryOne(typeof(Category), "Category", this) as Category;
					OnQueryOnePropertyChanged("Category", _Category, newPropertyValue);
					_Category = newPropertyValue;
				}
				
				return _Category;
			}
			set
			{
				// Goes through the getter so the notification gets a loaded old value before the
				// reference and its id are replaced.
				OnQueryOnePropertyChanged("Category", this.Category, value);
				_Category = value;
				if (value == null)
				{
					OnPropertyChanged("Category", _Category_CategoryID, null);
					_Category_CategoryID = null;
				}
				else
				{
					OnPropertyChanged("Category", _Category_CategoryID, value.CategoryID);
					_Category_CategoryID = value.CategoryID;
				}
			}
		}
		
		public string QuantityPerUnit
		{
			get
			{
				return _QuantityPerUnit;
			}
			set
			{
				OnPropertyChanged("QuantityPerUnit", _QuantityPerUnit, value);
				_QuantityPerUnit = value;
			}
		}
		
		// Nullable because the decimal column allows NULL. A null here is stored as-is rather than
		// as zero.
		public decimal? UnitPrice
		{
			get
			{
				return _UnitPrice;
			}
			set
			{
				OnPropertyChanged("UnitPrice", _UnitPrice, value);
				_UnitPrice = value;
			}
		}
		
		// short? matches the smallint column. SetPropertyValues reads this value with GetInt16 or
		// a short unboxing.
		public short? UnitsInStock
		{
			get
			{
				return _UnitsInStock;
			}
			set
			{
				OnPropertyChanged("UnitsInStock", _UnitsInStock, value);
				_UnitsInStock = value;
			}
		}
		
		public short? UnitsOnOrder
		{
			get
			{
				return _UnitsOnOrder;
			}
			set
			{
				OnPropertyChanged("UnitsOnOrder", _UnitsOnOrder, value);
				_UnitsOnOrder = value;
			}
		}
		
		public short? ReorderLevel
		{
			get
			{
				return _ReorderLevel;
			}
			set
			{
				OnPropertyChanged("ReorderLevel", _ReorderLevel, value);
				_ReorderLevel = value;
			}
		}
		
		// Not nullable, so a NULL Discontinued column leaves the field at its previous value,
		// which is false on a new instance.
		public bool Discontinued
		{
			get
			{
				return _Discontinued;
			}
			set
			{
				OnPropertyChanged("Discontinued", _Discontinued, value);
				_Discontinued = value;
			}
		}
		
		public OrderDetailArrayList OrderDetails
		{
			get
			{
				// On first read the matching OrderDetail rows are fetched (configuration:
				// {ProductID} = @ProductID) and copied into a new list that replaces the field.
				if (!IsQueryPropertyLoaded("OrderDetails"))
				{
					OrderDetailArrayList newPropertyValue = new OrderDetailArrayList();
					
					newPropertyValue.AddRange(Query(typeof(OrderDetail), "OrderDetails", this) as OrderDetail[]);
					OnQueryPropertyChanged("OrderDetails", _OrderDetails, newPropertyValue);
					_OrderDetails = newPropertyValue;
				}
				
				// Fallback for a loaded relation whose field is still null. It creates an empty
				// list and binds its events under the OrderDetails name, so callers never receive
				// null.
				if (_OrderDetails == null)
				{
					OrderDetailArrayList newPropertyValue = new OrderDetailArrayList();
					
					this.BindArrayListEventHandlers("OrderDetails", newPropertyValue);
					_OrderDetails = newPropertyValue;
				}
				
				return _OrderDetails;
			}
			set
			{
				// The getter runs first, so the notification compares against the loaded list.
				OnQueryPropertyChanged("OrderDetails", this.OrderDetails, value);
				_OrderDetails = value;
			}
		}
		
		public OrderArrayList Orders
		{
			get
			{
				// The configuration marks Orders as a many-to-many query through OrderDetail. The
				// matching Order rows are copied into a fresh list.
				if (!IsQueryPropertyLoaded("Orders"))
				{
					OrderArrayList newPropertyValue = new OrderArrayList();
					
					newPropertyValue.AddRange(Query(typeof(Order), "Orders", this) as Order[]);
					OnQueryPropertyChanged("Orders", _Orders, newPropertyValue);
					_Orders = newPropertyValue;
				}
				
				// Same null fallback as OrderDetails: an empty list bound to this entity under the
				// Orders name.
				if (_Orders == null)
				{
					OrderArrayList newPropertyValue = new OrderArrayList();
					
					this.BindArrayListEventHandlers("Orders", newPropertyValue);
					_Orders = newPropertyValue;
				}
				
				return _Orders;
			}
			set
			{
				// Reading this.Orders may run the query before the new list replaces it.
				OnQueryPropertyChanged("Orders", this.Orders, value);
				_Orders = value;
			}
		}
		#endregion
		#region Overrided Methodss
		
		// The first call fetches the configuration by the name "Entities.Product"; later calls
		// return the cached static value.
		public override EntityConfiguration GetEntityConfiguration() 
		{ 
			if (_ProductEntityConfiguration == null)
			{
				_ProductEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Product");
			}
			
			return _ProductEntityConfiguration; 
		}
		
		// With includeLazyLoadQueries true, all four relations are fetched again. With false, only
		// those that MetaDataManager does not report as lazy are fetched. Unlike the getters, the
		// old value passed to each notification is the raw field, with no forced load.
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{     
			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Product", "Supplier"))
			{
				Supplier property = QueryOne(typeof(Supplier), "Supplier", this) as Supplier;
				OnQueryOnePropertyChanged("Supplier", _Supplier, property);
				_Supplier = property;
			}
			
			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Product", "Category"))
			{
				Category property = QueryOne(typeof(Category), "Category", this) as Category;
				OnQueryOnePropertyChanged("Category", _Category, property);
				_Category = property;
			}
			
			// Builds a fresh list each time, so an earlier OrderDetails list held by a caller is
			// no longer the entity's list.
			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Product", "OrderDetails"))
			{
				OrderDetailArrayList property = new OrderDetailArrayList();
				property.AddRange(Query(typeof(OrderDetail), "OrderDetails", this) as OrderDetail[]);
				OnQueryPropertyChanged("OrderDetails", _OrderDetails, property);
				_OrderDetails = property;
			}
			
			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Product", "Orders"))
			{
				OrderArrayList property = new OrderArrayList();
				property.AddRange(Query(typeof(Order), "Orders", this) as Order[]);
				OnQueryPropertyChanged("Orders", _Orders, property);
				_Orders = property;
			}
		}
		
		// Snapshot of the ten persisted columns, in the same positional order that
		// SetPropertyValues reads. Relations appear only as their ids, and the two lists are left
		// out.
		public override object[] GetPropertyValues() 
		{
			object[] entityState = new object[10];
			entityState[0] = _ProductID;
			entityState[1] = _ProductName;
			entityState[2] = _Supplier_SupplierID;
			entityState[3] = _Category_CategoryID;
			entityState[4] = _QuantityPerUnit;
			entityState[5] = _UnitPrice;
			entityState[6] = _UnitsInStock;
			entityState[7] = _UnitsOnOrder;
			entityState[8] = _ReorderLevel;
			entityState[9] = _Discontinued;
			
			return entityState;
		}
		
		// Ordinals are positional: column 0 is ProductID and so on up to 9, which is Discontinued.
		// A NULL column skips its assignment, so the field keeps its prior value instead of being
		// reset.
		public override void SetPropertyValues(IDataReader reader)
		{
			if (!reader.IsDBNull(0)) _ProductID = reader.GetInt32(0);
			if (!reader.IsDBNull(1)) _ProductName = reader.GetString(1);
			// GetInt32 returns a plain int, which converts implicitly to the nullable id field.
			if (!reader.IsDBNull(2)) _Supplier_SupplierID = reader.GetInt32(2);
			if (!reader.IsDBNull(3)) _Category_CategoryID = reader.GetInt32(3);
			if (!reader.IsDBNull(4)) _QuantityPerUnit = reader.GetString(4);
			if (!reader.IsDBNull(5)) _UnitPrice = reader.GetDecimal(5);
			if (!reader.IsDBNull(6)) _UnitsInStock = reader.GetInt16(6);
			if (!reader.IsDBNull(7)) _UnitsOnOrder = reader.GetInt16(7);
			if (!reader.IsDBNull(8)) _ReorderLevel = reader.GetInt16(8);
			if (!reader.IsDBNull(9)) _Discontinued = reader.GetBoolean(9);
			
			// Runs after all fields are set, so relation queries use the freshly read ids.
			ReloadQueries(false);
		}
		
		// Unboxing casts require each cell to hold exactly that CLR type. A smallint column read
		// into the row as Int32, for example, would throw InvalidCastException on the short cast.
		public override void SetPropertyValues(DataRow row)
		{ 
			if (!row.IsNull(0)) _ProductID = (int)row[0];
			if (!row.IsNull(1)) _ProductName = (string)row[1];
			if (!row.IsNull(2)) _Supplier_SupplierID = (int)row[2];
			if (!row.IsNull(3)) _Category_CategoryID = (int)row[3];
			if (!row.IsNull(4)) _QuantityPerUnit = (string)row[4];
			if (!row.IsNull(5)) _UnitPrice = (decimal)row[5];
			// Columns 6 to 8 must hold short values for these unboxing casts to succeed.
			if (!row.IsNull(6)) _UnitsInStock = (short)row[6];
			if (!row.IsNull(7)) _UnitsOnOrder = (short)row[7];
			if (!row.IsNull(8)) _ReorderLevel = (short)row[8];
			if (!row.IsNull(9)) _Discontinued = (bool)row[9];
			
			// Non-lazy relations are refreshed here, just as in the reader overload.
			ReloadQueries(false);
		}
		
		// Defers to Entity's hash code. ProductID plays no part in it here.
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		// Checks run in order: null is unequal, a non-Product is unequal (subclasses are accepted
		// by IsAssignableFrom), and the same reference is equal. Otherwise both objects must be
		// attached and share ProductID. Two detached instances with ProductID 5 are unequal; the
		// same two, once attached, are equal.
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (!typeof(Product).IsAssignableFrom(obj.GetType())) return false;
			if ((object)this == obj) return true;
			
			return isAttached && ((Product)obj).isAttached && ProductID == ((Product)obj).ProductID;
		}

        #endregion
        #region Columns
		// Query-building handles for each persisted Product column. With no alias, the shared
		// PropertyItem fields are returned. With an alias, each getter builds a new PropertyItem
		// that carries it.
		public class __Columns
		{
			protected string aliasName;
			protected PropertyItem _ProductID = new PropertyItem("ProductID", "Entities.Product");
			protected PropertyItem _ProductName = new PropertyItem("ProductName", "Entities.Product");
			/// <summary>
			/// Built with the name "Supplier" because that configuration property owns the
			/// SupplierID column.
			/// </summary>
			protected PropertyItem _SupplierID = new PropertyItem("Supplier", "Entities.Product");
			protected PropertyItem _CategoryID = new PropertyItem("Category", "Entities.Product");
			protected PropertyItem _QuantityPerUnit = new PropertyItem("QuantityPerUnit", "Entities.Product");
			protected PropertyItem _UnitPrice = new PropertyItem("UnitPrice", "Entities.Product");
			protected PropertyItem _UnitsInStock = new PropertyItem("UnitsInStock", "Entities.Product");
			protected PropertyItem _UnitsOnOrder = new PropertyItem("UnitsOnOrder", "Entities.Product");
			protected PropertyItem _ReorderLevel = new PropertyItem("ReorderLevel", "Entities.Product");
			protected PropertyItem _Discontinued = new PropertyItem("Discontinued", "Entities.Product");

            public __Columns() { }

            /// <summary>
            /// Called through __Alias or by a parent entity's columns class when navigating into
            /// Product.
            /// </summary>
            public __Columns(string aliasName)
			{
				this.aliasName = aliasName; 
			}

        				
			// Properties
			
			public PropertyItem ProductID
			{
				get 
				{ 
					// Reuses the field's entity and property configuration, so only the alias
					// differs from the shared item.
					if (aliasName == null) return _ProductID;
					else return new PropertyItem("ProductID", _ProductID.EntityConfiguration, _ProductID.PropertyConfiguration, aliasName);  
				}
			}
			
			public PropertyItem ProductName
			{
				get 
				{ 
					if (aliasName == null) return _ProductName;
					else return new PropertyItem("ProductName", _ProductName.EntityConfiguration, _ProductName.PropertyConfiguration, aliasName);  
				}
			}
			
			public Supplier.__Columns Supplier
			{
				get 
				{ 
					return new Supplier.__Columns(string.Format("{0}_/*{1}*/", aliasName, "Supplier")); 
				}
			}
			
			public PropertyItem SupplierID
			{
				get 
				{ 
					// Same column as the Supplier navigation, addressed as a single id rather than
					// the related entity's columns.
					if (aliasName == null) return _SupplierID;
					else return new PropertyItem("Supplier", _SupplierID.EntityConfiguration, _SupplierID.PropertyConfiguration, aliasName);  
				}
			}
			
			public Category.__Columns Category
			{
				get 
				{ 
					return new Category.__Columns(string.Format("{0}_/*{1}*/", aliasName, "Category")); 
				}
			}
			
			public PropertyItem CategoryID
			{
				get 
				{ 
					if (aliasName == null) return _CategoryID;
					else return new PropertyItem("Category", _CategoryID.EntityConfiguration, _CategoryID.PropertyConfiguration, aliasName);  
				}
			}
			
			public PropertyItem QuantityPerUnit
			{
				get 
				{ 
					if (aliasName == null) return _QuantityPerUnit;
					else return new PropertyItem("QuantityPerUnit", _QuantityPerUnit.EntityConfiguration, _QuantityPerUnit.PropertyConfiguration, aliasName);  
				}
			}
			
			public PropertyItem UnitPrice
			{
				get 
				{ 
					if (aliasName == null) return _UnitPrice;
					else return new PropertyItem("UnitPrice", _UnitPrice.EntityConfiguration, _UnitPrice.PropertyConfiguration, aliasName);  
				}
			}
			
			public PropertyItem UnitsInStock
			{
				get 
				{ 
					if (aliasName == null) return _UnitsInStock;
					else return new PropertyItem("UnitsInStock", _UnitsInStock.EntityConfiguration, _UnitsInStock.PropertyConfiguration, aliasName);  
				}
			}
			
			public PropertyItem UnitsOnOrder
			{
				get 
				{ 
					if (aliasName == null) return _UnitsOnOrder;
					else return new PropertyItem("UnitsOnOrder", _UnitsOnOrder.EntityConfiguration, _UnitsOnOrder.PropertyConfiguration, aliasName);  
				}
			}
			
			public PropertyItem ReorderLevel
			{
				get 
				{ 
					if (aliasName == null) return _ReorderLevel;
					else return new PropertyItem("ReorderLevel", _ReorderLevel.EntityConfiguration, _ReorderLevel.PropertyConfiguration, aliasName);  
				}
			}
			
			/// <summary>
			/// Like every scalar handle here, returns the shared instance when unaliased and a new
			/// one otherwise.
			/// </summary>
			public PropertyItem Discontinued
			{
				get 
				{ 
					if (aliasName == null) return _Discontinued;
					else return new PropertyItem("Discontinued", _Discontinued.EntityConfiguration, _Discontinued.PropertyConfiguration, aliasName);  
				}
			}

        }
		
		// Each call returns a new __Columns bound to the given alias, for queries that join
		// Product more than once.
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName); 
		}
		
		// Shared unaliased column set for ordinary queries.
		public static __Columns @_ = new __Columns();
		
		#endregion //Columns
	}
}
