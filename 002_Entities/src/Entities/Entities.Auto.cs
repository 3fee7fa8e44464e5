using System;
using System.Data;

using ZenbeVel.Common;

namespace Entities
{
	[Serializable]
	[EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Orders"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Orders"" batchSize=""10"">
  <Properties>
    <Property name=""ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Value"" type=""System.Single"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Value"" mappingColumnType=""System.Single"" sqlType=""real"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Value2"" type=""System.Double"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Value2"" mappingColumnType=""System.Double"" sqlType=""float"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""OrderItem"" type=""Entities.OrderItemArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""true"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{OrderID} = @ID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""Entities.OrderItem"" relatedForeignKey=""OrderID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""OrderItem"" mappingColumnType=""Entities.OrderItemArrayList"" sqlType=""ntext"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	public class Orders : ZenbeVel.Common.Entity
	{
		#region private fields

		// Cached configuration shared by all Orders instances and filled on first use by
		// GetEntityConfiguration.
		protected static EntityConfiguration _OrdersEntityConfiguration;
		protected int _ID;
		protected string _Name;
		protected float _Value;
		protected double _Value2;
		// Stays null until the OrderItem getter first runs, so code inside this class should read
		// the property, not the field, when it needs the items.
		protected OrderItemArrayList _OrderItem;

		#endregion

		#region // Operator overloads: ==, !=

		public static bool operator ==(Orders left, Orders right)
		{
			// Casting to object compares references, so the null test does not call this operator
			// again and recurse.
			return ((object) left == null) ? ((object) right == null) : left.Equals(right);
		}

		public static bool operator !=(Orders left, Orders right)
		{
			return ((object) left == null) ? ((object) right != null) : !left.Equals(right);
		}

		#endregion
		#region // Properties with dirty check

		/// <summary>
		/// Get or set ID
		/// </summary>
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				base.OnPropertyChanged("ID", _ID, value);

				_ID = value;
			}
		}
		/// <summary>
		/// Get or set Name
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				base.OnPropertyChanged("Name", _Name, value);

				_Name = value;
			}
		}
		/// <summary>
		/// Get or set Value
		/// </summary>
		public float Value
		{
			get
			{
				return _Value;
			}
			set
			{
				base.OnPropertyChanged("Value", _Value, value);

				_Value = value;
			}
		}
		/// <summary>
		/// Get or set Value2
		/// </summary>
		public double Value2
		{
			get
			{
				return _Value2;
			}
			set
			{
				base.OnPropertyChanged("Value2", _Value2, value);

				_Value2 = value;
			}
		}
		/// <summary>
		/// Get or set OrderItem
		/// </summary>
		public OrderItemArrayList OrderItem
		{
			get
			{
				// The first read runs the item query, selecting rows whose OrderID equals this
				// order's ID. Later reads skip it until the base marks the property unloaded
				// again. Each read can therefore reach the database once.
				if (!base.IsQueryPropertyLoaded("OrderItem"))
				{ 
					OrderItemArrayList _OrderItemList = new OrderItemArrayList();
					_OrderItemList.AddRange((OrderItem[])base.Query(typeof(OrderItem), "OrderItem", this));

					// The old list is handed to the change tracker before the field is replaced,
					// so the base sees both the previous and the new contents.
					base.OnQueryPropertyChanged("OrderItem", _OrderItem, _OrderItemList);

					_OrderItem = _OrderItemList;
				}


				// This runs only when the loaded path left nothing, such as when the property was
				// marked loaded without a list being stored. Binding the list's event handlers
				// lets later adds and removes on the empty list be tracked.
				if (_OrderItem == null)
				{
					OrderItemArrayList _OrderItemList = new OrderItemArrayList();
					base.BindArrayListEventHandlers("OrderItem", _OrderItemList);

					_OrderItem = _OrderItemList;
				}

				return _OrderItem;
			}
			set
			{
				// This goes through the getter rather than the field, so setting the list first
				// loads the current items. The tracker then gets the real previous list, not an
				// unloaded null.
				base.OnQueryPropertyChanged("OrderItem", this.OrderItem, value);

				_OrderItem = value;
			}
		}

		#endregion

		#region // Maping MetaData


		/// <summary>
		/// Get schema infomation of Orders
		/// </summary>
		public override ZenbeVel.Common.EntityConfiguration GetEntityConfiguration()
		{
			// The configuration is looked up once by full type name and then shared by every
			// Orders instance through the static field.
			if (_OrdersEntityConfiguration == null)
			{
				_OrdersEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Orders");
			}

			return _OrdersEntityConfiguration;
		}

		#endregion

		#region // Queries

		/// <summary>
		/// Reload queries result. Discards all pending changes
		/// </summary>
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			// The embedded configuration marks OrderItem as lazy. The items are therefore queried
			// here only when the caller asks for lazy queries too. This keeps SetPropertyValues,
			// which passes false, from running one item query per order row it reads.
			if (includeLazyLoadQueries || MetaDataManager.IsLazyLoad("Entities.Orders", "OrderItem") == false)
			{
				OrderItemArrayList _OrderItemList = new OrderItemArrayList();
				_OrderItemList.AddRange((OrderItem[])base.Query(typeof(OrderItem), "OrderItem", this));

				base.OnQueryPropertyChanged("OrderItem", _OrderItem, _OrderItemList);

				_OrderItem = _OrderItemList;
			}
		}

		#endregion

		#region // GetPropertyValues and SetPropertyValues methods

		/// <summary>
		/// Get all property values. Used by Language-Integrated Query.
		/// </summary>
		public override object[] GetPropertyValues()
		{
			// OrderItem is left out: only the four mapped columns are returned, in the same order
			// SetPropertyValues reads them.
			object[] _ret = new object[4];

			_ret[0] = _ID;
			_ret[1] = _Name;
			_ret[2] = _Value;
			_ret[3] = _Value2;

			return _ret;
		}

		/// <summary>
		/// Set all property values and stored procedure output parameter values to values from DataReader. Used by Language-Integrated Query.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader)
		{
			// Ordinals 0 to 3 must match the column order ID, Name, Value, Value2 used by
			// GetPropertyValues and the mapping. Reordering one side silently swaps values or
			// fails on a type mismatch.
			if (!reader.IsDBNull(0))
			{
				// Fields are written directly, not through the properties, so values read from the
				// database are not reported as changes. A NULL column leaves the field at its
				// current value, so an instance that is reused keeps its old value there.
				_ID = reader.GetInt32(0);
			}
			if (!reader.IsDBNull(1))
			{
				_Name = reader.GetString(1);
			}
			if (!reader.IsDBNull(2))
			{
				_Value = reader.GetFloat(2);
			}
			if (!reader.IsDBNull(3))
			{
				_Value2 = reader.GetDouble(3);
			}

			// Passing false skips lazy queries. For this entity that means the item list is not
			// loaded while rows are read.
			ReloadQueries(false);
		}

		/// <summary>
		/// Set all property values and stored procedure output parameter values to values from DataRow. Used by Language-Integrated Query.
		/// </summary>
		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
			{
				_ID = (int) row[0];
			}
			if (!row.IsNull(1))
			{
				_Name = (string) row[1];
			}
			if (!row.IsNull(2))
			{
				// This cast unboxes, so the row must hold a boxed Single for this column. A boxed
				// Double throws InvalidCastException instead of converting.
				_Value = (float) row[2];
			}
			if (!row.IsNull(3))
			{
				_Value2 = (double) row[3];
			}


			ReloadQueries(false);
		}

		#endregion

		#region // GetHashCode and Equals methods
	
		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data
		/// structures like a hash table. 
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current
		/// <see cref="T:System.Object"/>. 
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>. </param>
		/// <returns>true if the specified object  is equal to the current
		/// object; otherwise, false. </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// IsAssignableFrom lets an instance of a subclass compare equal to an Orders with the
			// same key.
			if (!typeof(Orders).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// Two distinct instances are equal only when both are attached and their IDs match.
			// Two unattached objects with the same ID compare unequal.
			return this.isAttached && ((Orders)obj).isAttached && this.ID == ((Orders)obj).ID;
		}

		#endregion

		#region // Query Aliases

		/// <summary>
		/// Create a query alias of Orders
		/// </summary>
		public static __Columns __Alias(string aliasName)
		{
			// Each call returns a separate column set bound to the given alias name.
			return new __Columns(aliasName);
		}
		
		/// <summary>
		/// Get all properties of Orders
		/// </summary>
		public static __Columns _ = new __Columns();

		// Query column helpers for Orders. The static "_" instance has no alias, and __Alias gives
		// aliased copies.
		public class __Columns
		{
			#region // Constructors

			protected string aliasName;

			public __Columns()
			{
			}

			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}

			#endregion

			#region // Columns

			protected PropertyItem _ID = new PropertyItem("ID", "Entities.Orders");
			/// <summary>
			/// Get query column of ID
			/// </summary>
			public PropertyItem ID
			{
				get
				{
					// Without an alias the shared column object is returned. With an alias, a new
					// PropertyItem is built on each read, reusing the unaliased column's
					// configuration, so a query can refer to the same table twice under different
					// names.
					if (aliasName == null)
					{
						return _ID;
					}
					else
					{
						return new PropertyItem("ID", _ID.EntityConfiguration, _ID.PropertyConfiguration, aliasName);
					}
				}
			}
			protected PropertyItem _Name = new PropertyItem("Name", "Entities.Orders");
			/// <summary>
			/// Get query column of Name
			/// </summary>
			public PropertyItem Name
			{
				get
				{
					if (aliasName == null)
					{
						return _Name;
					}
					else
					{
						return new PropertyItem("Name", _Name.EntityConfiguration, _Name.PropertyConfiguration, aliasName);
					}
				}
			}
			protected PropertyItem _Value = new PropertyItem("Value", "Entities.Orders");
			/// <summary>
			/// Get query column of Value
			/// </summary>
			public PropertyItem Value
			{
				get
				{
					if (aliasName == null)
					{
						return _Value;
					}
					else
					{
						return new PropertyItem("Value", _Value.EntityConfiguration, _Value.PropertyConfiguration, aliasName);
					}
				}
			}
			protected PropertyItem _Value2 = new PropertyItem("Value2", "Entities.Orders");
			/// <summary>
			/// Get query column of Value2
			/// </summary>
			public PropertyItem Value2
			{
				get
				{
					if (aliasName == null)
					{
						return _Value2;
					}
					else
					{
						return new PropertyItem("Value2", _Value2.EntityConfiguration, _Value2.PropertyConfiguration, aliasName);
					}
				}
			}

			#endregion
		}

		#endregion
	}

	/// <summary>
	/// Typed list that holds the items of one order in Orders.OrderItem.
	/// </summary>
	[Serializable]
	public class OrderItemArrayList : EntityArrayList<OrderItem>
	{
	}

	// An item points at its order through OrderID, which the embedded configuration relates to
	// Orders.ID. The Orders item query filters on this column.
	[Serializable]
	[EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.OrderItem"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""OrderItem"" batchSize=""10"">
  <Properties>
    <Property name=""ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""OrderID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" relatedType=""Entities.Orders"" relatedForeignKey=""ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""OrderID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	public class OrderItem : ZenbeVel.Common.Entity
	{
		#region private fields

		protected static EntityConfiguration _OrderItemEntityConfiguration;
		protected int _ID;
		protected string _Name;
		protected int _OrderID;

		#endregion

		#region // Operator overloads: ==, !=

		public static bool operator ==(OrderItem left, OrderItem right)
		{
			return ((object) left == null) ? ((object) right == null) : left.Equals(right);
		}

		public static bool operator !=(OrderItem left, OrderItem right)
		{
			return ((object) left == null) ? ((object) right != null) : !left.Equals(right);
		}

		#endregion
		#region // Properties with dirty check

		/// <summary>
		/// Get or set ID
		/// </summary>
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				base.OnPropertyChanged("ID", _ID, value);

				_ID = value;
			}
		}
		/// <summary>
		/// Get or set Name
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				base.OnPropertyChanged("Name", _Name, value);

				_Name = value;
			}
		}
		/// <summary>
		/// Get or set OrderID
		/// </summary>
		public int OrderID
		{
			get
			{
				return _OrderID;
			}
			set
			{
				base.OnPropertyChanged("OrderID", _OrderID, value);

				_OrderID = value;
			}
		}

		#endregion

		#region // Maping MetaData


		/// <summary>
		/// Get schema infomation of OrderItem
		/// </summary>
		public override ZenbeVel.Common.EntityConfiguration GetEntityConfiguration()
		{
			if (_OrderItemEntityConfiguration == null)
			{
				_OrderItemEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.OrderItem");
			}

			return _OrderItemEntityConfiguration;
		}

		#endregion

		#region // Queries

		/// <summary>
		/// Reload queries result. Discards all pending changes
		/// </summary>
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
		}

		#endregion

		#region // GetPropertyValues and SetPropertyValues methods

		/// <summary>
		/// Get all property values. Used by Language-Integrated Query.
		/// </summary>
		public override object[] GetPropertyValues()
		{
			object[] _ret = new object[3];

			_ret[0] = _ID;
			_ret[1] = _Name;
			_ret[2] = _OrderID;

			return _ret;
		}

		/// <summary>
		/// Set all property values and stored procedure output parameter values to values from DataReader. Used by Language-Integrated Query.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader)
		{
			// Ordinals 0 to 2 must follow the order ID, Name, OrderID used by GetPropertyValues. A
			// NULL column leaves the field unchanged.
			if (!reader.IsDBNull(0))
			{
				_ID = reader.GetInt32(0);
			}
			if (!reader.IsDBNull(1))
			{
				_Name = reader.GetString(1);
			}
			if (!reader.IsDBNull(2))
			{
				_OrderID = reader.GetInt32(2);
			}

			// OrderItem has no query properties, so ReloadQueries does nothing, and this call only
			// keeps the load sequence the same as in the other entities.
			ReloadQueries(false);
		}

		/// <summary>
		/// Set all property values and stored procedure output parameter values to values from DataRow. Used by Language-Integrated Query.
		/// </summary>
		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
			{
				_ID = (int) row[0];
			}
			if (!row.IsNull(1))
			{
				_Name = (string) row[1];
			}
			if (!row.IsNull(2))
			{
				_OrderID = (int) row[2];
			}


			ReloadQueries(false);
		}

		#endregion

		#region // GetHashCode and Equals methods
	
		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data
		/// structures like a hash table. 
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current
		/// <see cref="T:System.Object"/>. 
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>. </param>
		/// <returns>true if the specified object  is equal to the current
		/// object; otherwise, false. </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (!typeof(OrderItem).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// Equality needs both instances attached and equal IDs. Separate unattached items
			// never compare equal.
			return this.isAttached && ((OrderItem)obj).isAttached && this.ID == ((OrderItem)obj).ID;
		}

		#endregion

		#region // Query Aliases

		/// <summary>
		/// Create a query alias of OrderItem
		/// </summary>
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName);
		}
		
		/// <summary>
		/// Get all properties of OrderItem
		/// </summary>
		public static __Columns _ = new __Columns();

		public class __Columns
		{
			#region // Constructors

			protected string aliasName;

			public __Columns()
			{
			}

			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}

			#endregion

			#region // Columns

			protected PropertyItem _ID = new PropertyItem("ID", "Entities.OrderItem");
			/// <summary>
			/// Get query column of ID
			/// </summary>
			public PropertyItem ID
			{
				get
				{
					if (aliasName == null)
					{
						return _ID;
					}
					else
					{
						return new PropertyItem("ID", _ID.EntityConfiguration, _ID.PropertyConfiguration, aliasName);
					}
				}
			}
			protected PropertyItem _Name = new PropertyItem("Name", "Entities.OrderItem");
			/// <summary>
			/// Get query column of Name
			/// </summary>
			public PropertyItem Name
			{
				get
				{
					if (aliasName == null)
					{
						return _Name;
					}
					else
					{
						return new PropertyItem("Name", _Name.EntityConfiguration, _Name.PropertyConfiguration, aliasName);
					}
				}
			}
			protected PropertyItem _OrderID = new PropertyItem("OrderID", "Entities.OrderItem");
			/// <summary>
			/// Get query column of OrderID
			/// </summary>
			public PropertyItem OrderID
			{
				get
				{
					if (aliasName == null)
					{
						return _OrderID;
					}
					else
					{
						return new PropertyItem("OrderID", _OrderID.EntityConfiguration, _OrderID.PropertyConfiguration, aliasName);
					}
				}
			}

			#endregion
		}

		#endregion
	}

	[Serializable]
	public class UserGroupArrayList : EntityArrayList<UserGroup>
	{
	}

	/// <summary>
	/// Link entity between users and groups. The embedded configuration marks it as a relation
	/// whose key is the pair UserID and GroupID.
	/// </summary>
	[Serializable]
	[EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.UserGroup"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""true"" mappingName=""UserGroup"" batchSize=""10"">
  <Properties>
    <Property name=""UserID"" type=""System.Guid"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""Entities.User"" relatedForeignKey=""ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UserID"" mappingColumnType=""System.Guid"" sqlType=""uniqueidentifier"" isPrimaryKey=""true"" isNotNull=""false"" />
    <Property name=""GroupID"" type=""System.Guid"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""Entities.Group"" relatedForeignKey=""ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""GroupID"" mappingColumnType=""System.Guid"" sqlType=""uniqueidentifier"" isPrimaryKey=""true"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	public class UserGroup : ZenbeVel.Common.Entity
	{
		#region private fields

		protected static EntityConfiguration _UserGroupEntityConfiguration;
		protected Guid _UserID;
		protected Guid _GroupID;

		#endregion

		#region // Operator overloads: ==, !=

		public static bool operator ==(UserGroup left, UserGroup right)
		{
			return ((object) left == null) ? ((object) right == null) : left.Equals(right);
		}

		public static bool operator !=(UserGroup left, UserGroup right)
		{
			return ((object) left == null) ? ((object) right != null) : !left.Equals(right);
		}

		#endregion
		#region // Properties with dirty check

		/// <summary>
		/// Get or set UserID
		/// </summary>
		public Guid UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				base.OnPropertyChanged("UserID", _UserID, value);

				_UserID = value;
			}
		}
		/// <summary>
		/// Get or set GroupID
		/// </summary>
		public Guid GroupID
		{
			get
			{
				return _GroupID;
			}
			set
			{
				base.OnPropertyChanged("GroupID", _GroupID, value);

				_GroupID = value;
			}
		}

		#endregion

		#region // Maping MetaData


		/// <summary>
		/// Get schema infomation of UserGroup
		/// </summary>
		public override ZenbeVel.Common.EntityConfiguration GetEntityConfiguration()
		{
			if (_UserGroupEntityConfiguration == null)
			{
				_UserGroupEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.UserGroup");
			}

			return _UserGroupEntityConfiguration;
		}

		#endregion

		#region // Queries

		/// <summary>
		/// Reload queries result. Discards all pending changes
		/// </summary>
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
		}

		#endregion

		#region // GetPropertyValues and SetPropertyValues methods

		/// <summary>
		/// Get all property values. Used by Language-Integrated Query.
		/// </summary>
		public override object[] GetPropertyValues()
		{
			object[] _ret = new object[2];

			_ret[0] = _UserID;
			_ret[1] = _GroupID;

			return _ret;
		}

		/// <summary>
		/// Set all property values and stored procedure output parameter values to values from DataReader. Used by Language-Integrated Query.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader)
		{
			if (!reader.IsDBNull(0))
			{
				// The Guid is read through the base GetGuid helper, not a typed reader call like
				// the other entities use.
				_UserID = GetGuid(reader, 0);
			}
			if (!reader.IsDBNull(1))
			{
				_GroupID = GetGuid(reader, 1);
			}

			ReloadQueries(false);
		}

		/// <summary>
		/// Set all property values and stored procedure output parameter values to values from DataRow. Used by Language-Integrated Query.
		/// </summary>
		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
			{
				_UserID = GetGuid(row, 0);
			}
			if (!row.IsNull(1))
			{
				_GroupID = GetGuid(row, 1);
			}


			ReloadQueries(false);
		}

		#endregion

		#region // GetHashCode and Equals methods
	
		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data
		/// structures like a hash table. 
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current
		/// <see cref="T:System.Object"/>. 
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>. </param>
		/// <returns>true if the specified object  is equal to the current
		/// object; otherwise, false. </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (!typeof(UserGroup).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// Both halves of the composite key must match, along with both instances being
			// attached. A matching UserID alone is not enough.
			return this.isAttached && ((UserGroup)obj).isAttached && this.UserID == ((UserGroup)obj).UserID && this.GroupID == ((UserGroup)obj).GroupID;
		}

		#endregion

		#region // Query Aliases

		/// <summary>
		/// Create a query alias of UserGroup
		/// </summary>
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName);
		}
		
		/// <summary>
		/// Get all properties of UserGroup
		/// </summary>
		public static __Columns _ = new __Columns();

		public class __Columns
		{
			#region // Constructors

			protected string aliasName;

			public __Columns()
			{
			}

			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}

			#endregion

			#region // Columns

			protected PropertyItem _UserID = new PropertyItem("UserID", "Entities.UserGroup");
			/// <summary>
			/// Get query column of UserID
			/// </summary>
			public PropertyItem UserID
			{
				get
				{
					if (aliasName == null)
					{
						return _UserID;
					}
					else
					{
						return new PropertyItem("UserID", _UserID.EntityConfiguration, _UserID.PropertyConfiguration, aliasName);
					}
				}
			}
			protected PropertyItem _GroupID = new PropertyItem("GroupID", "Entities.UserGroup");
			/// <summary>
			/// Get query column of GroupID
			/// </summary>
			public PropertyItem GroupID
			{
				get
				{
					if (aliasName == null)
					{
						return _GroupID;
					}
					else
					{
						return new PropertyItem("GroupID", _GroupID.EntityConfiguration, _GroupID.PropertyConfiguration, aliasName);
					}
				}
			}

			#endregion
		}

		#endregion
	}

	/// <summary>
	/// Members take the implicit values 0 and 1, so an unset UserStatus defaults to Available.
	/// Inserting a member before Deleted would change the stored value of every member after it.
	/// </summary>
	public enum UserStatus
	{
		Available,
		Deleted
	}

	/// <summary>
	/// Plain value pair with public fields. A default instance holds null for both names.
	/// </summary>
	public struct UserName
	{
		public string FirstName;
		public string LastName;
	}
}
