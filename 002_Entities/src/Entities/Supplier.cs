/*
 * Maps one supplier record to a persistent entity: twelve scalar fields mirror table columns, and
 * a product list is filled by a foreign-key query. Property setters pass the old and new values to
 * the base class before storing. Loading copies columns by position from a data reader or a
 * DataRow, then calls ReloadQueries, which refreshes the product list only when it is not
 * configured as lazy. Two suppliers are equal only when both are attached and share a SupplierID.
 * The nested __Columns class supplies per-column descriptors for building queries, optionally
 * tagged with a table alias, and the file also declares a list type for Territory.
 */
using System;
using ZenbeVel.Common;
using System.Data;
namespace Entities
{
	// === ZenbeVel generated code begin ===
	//may modify the below lines if class name or namespace changed.
	[System.SerializableAttribute()]
	[EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"Entities.Supplier\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"Suppliers\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"SupplierID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"SupplierID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"CompanyName\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CompanyName\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(40)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"ContactName\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ContactName\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(30)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"ContactTitle\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ContactTitle\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(30)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Address\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Address\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(60)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"City\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"City\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(15)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Region\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Region\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(15)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"PostalCode\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"PostalCode\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(10)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Country\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Country\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(15)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Phone\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Phone\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(24)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Fax\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Fax\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(24)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"HomePage\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"HomePage\" mappingColumnType=\"System.String\" sqlType=\"ntext\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Products\" type=\"Entities.ProductArrayList\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"{Supplier} = @SupplierID\" queryType=\"FkQuery\" isRelationKey=\"false\" relatedType=\"Entities.Product\" relatedForeignKey=\"Supplier\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Products\" mappingColumnType=\"Entities.ProductArrayList\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
	public class Supplier : ZenbeVel.Common.Entity
	{
		// Holds the metadata for every Supplier instance; it stays null until the first
		// GetEntityConfiguration call fills it.
		protected static ZenbeVel.Common.EntityConfiguration _SupplierEntityConfiguration = null;
		// The scalar fields from here through _HomePage are in column order 0 to 11, and
		// GetPropertyValues and both SetPropertyValues overloads depend on that order. Adding or
		// reordering a column means updating all three.
		protected int _SupplierID;
		protected string _CompanyName;
		protected string _ContactName;
		protected string _ContactTitle;
		protected string _Address;
		protected string _City;
		protected string _Region;
		protected string _PostalCode;
		protected string _Country;
		protected string _Phone;
		protected string _Fax;
		protected string _HomePage;
		// Stays null until Products is first read or ReloadQueries runs, and it is left out of
		// GetPropertyValues.
		protected ProductArrayList _Products;		
		
		public static bool operator == (Supplier left, Supplier right)
		{
			// The casts to object force a reference null check, which keeps the check from calling
			// this operator again. Two nulls are equal, null against an instance is not, and any
			// other pair goes to Equals.
			return (object)left == null ? (object)right == null : left.Equals(right);
		}
		
		public static bool operator != (Supplier left, Supplier right)
		{
			// Returns the exact negation of operator ==, with the null cases handled the same way.
			return (object)left == null ? (object)right != null : !left.Equals(right);
		}
		
		// Primary key, and Equals compares it, so changing it on an attached entity changes which
		// suppliers it equals.
		public int SupplierID
		{
			get
			{
				return _SupplierID;
			}
			set
			{
				// Runs before the assignment so the base class receives the value being replaced.
				// Swapping the two lines would report the new value as the old one, and every
				// other setter here follows the same order.
				OnPropertyChanged("SupplierID", _SupplierID, value);
				_SupplierID = value;
			}
		}
		
		public string CompanyName
		{
			get
			{
				return _CompanyName;
			}
			set
			{
				OnPropertyChanged("CompanyName", _CompanyName, value);
				_CompanyName = value;
			}
		}
		
		public string ContactName
		{
			get
			{
				return _ContactName;
			}
			set
			{
				OnPropertyChanged("ContactName", _ContactName, value);
				_ContactName = value;
			}
		}
		
		public string ContactTitle
		{
			get
			{
				return _ContactTitle;
			}
			set
			{
				OnPropertyChanged("ContactTitle", _ContactTitle, value);
				_ContactTitle = value;
			}
		}
		
		public string Address
		{
			get
			{
				return _Address;
			}
			set
			{
				OnPropertyChanged("Address", _Address, value);
				_Address = value;
			}
		}
		
		public string City
		{
			get
			{
				return _City;
			}
			set
			{
				OnPropertyChanged("City", _City, value);
				_City = value;
			}
		}
		
		public string Region
		{
			get
			{
				return _Region;
			}
			set
			{
				OnPropertyChanged("Region", _Region, value);
				_Region = value;
			}
		}
		
		public string PostalCode
		{
			get
			{
				return _PostalCode;
			}
			set
			{
				OnPropertyChanged("PostalCode", _PostalCode, value);
				_PostalCode = value;
			}
		}
		
		public string Country
		{
			get
			{
				return _Country;
			}
			set
			{
				OnPropertyChanged("Country", _Country, value);
				_Country = value;
			}
		}
		
		public string Phone
		{
			get
			{
				return _Phone;
			}
			set
			{
				OnPropertyChanged("Phone", _Phone, value);
				_Phone = value;
			}
		}
		
		public string Fax
		{
			get
			{
				return _Fax;
			}
			set
			{
				OnPropertyChanged("Fax", _Fax, value);
				_Fax = value;
			}
		}
		
		public string HomePage
		{
			get
			{
				return _HomePage;
			}
			set
			{
				OnPropertyChanged("HomePage", _HomePage, value);
				_HomePage = value;
			}
		}
		
		/// relatedProperty = Supplier
		public ProductArrayList Products
		{
			get
			{
				// On the first read that the base class reports as not loaded, this runs the
				// Products query for this supplier and replaces the field with the result.
				if (!IsQueryPropertyLoaded("Products"))
				{
					ProductArrayList tmp = new ProductArrayList();
					// The cast requires Query to return a Product array. AddRange copies the
					// results into a fresh list so the old list object is still available to
					// report as the previous value.
					tmp.AddRange((Product[])Query(typeof(Product), "Products", this));
					OnQueryPropertyChanged("Products", _Products, tmp);
					_Products = tmp;
				}
				// Makes sure callers never get null. If no list is loaded, an empty one is created
				// and the base class's list handlers are bound to it under the Products name
				// before it is stored.
				if (_Products == null)
				{
					ProductArrayList newValue = new ProductArrayList();
					BindArrayListEventHandlers("Products", newValue);
					_Products = newValue;
				}
				return _Products;
			}
			set
			{
				// Reads the Products getter rather than the field. Assigning before any read
				// therefore runs the query first, and the loaded list, not null, is reported as
				// the old value.
				OnQueryPropertyChanged("Products", Products, value);
				_Products = value;
			}
		}
		
		public override ZenbeVel.Common.EntityConfiguration GetEntityConfiguration()
		{
			// The check-then-assign has no locking, so concurrent first calls may each fetch the
			// metadata. Each call asks for the same "Entities.Supplier" entry.
			if (_SupplierEntityConfiguration == null)
			{
				_SupplierEntityConfiguration = ZenbeVel.Common.MetaDataManager.GetEntityConfiguration("Entities.Supplier");
			}
			return _SupplierEntityConfiguration;
		}
		
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			// With false, the query runs only when the metadata says Products is not lazy. The
			// attached configuration marks it lazy, so loads through SetPropertyValues then skip
			// it and leave the work to the getter. With true, the list is always queried again and
			// replaced.
			if(includeLazyLoadQueries || !ZenbeVel.Common.MetaDataManager.IsLazyLoad("Entities.Supplier", "Products"))
			{
				ProductArrayList tmp = new ProductArrayList();
				tmp.AddRange((Product[])Query(typeof(Product), "Products", this));
				// Reports the current field, which may be null, as the old value alongside the
				// fresh list.
				OnQueryPropertyChanged("Products", _Products, tmp);
				_Products = tmp;
			}
		}
		
		public override object[] GetPropertyValues()
		{
			// Holds the twelve scalar values by column index, 0 for SupplierID through 11 for
			// HomePage. Products has no slot.
			object[] values = new object[12];
			values[0] = _SupplierID;
			values[1] = _CompanyName;
			values[2] = _ContactName;
			values[3] = _ContactTitle;
			values[4] = _Address;
			values[5] = _City;
			values[6] = _Region;
			values[7] = _PostalCode;
			values[8] = _Country;
			values[9] = _Phone;
			values[10] = _Fax;
			values[11] = _HomePage;
			return values;
		}
		
		// Reads by position, so the reader's columns must arrive in the field order with
		// SupplierID at 0. Fields are written directly, which keeps OnPropertyChanged from seeing
		// the load as edits.
		public override void SetPropertyValues(IDataReader reader)
		{
			// A database null leaves the field as it was rather than clearing it. A reused
			// instance whose new row has a null City keeps the previous City.
			if(!reader.IsDBNull(0))
				_SupplierID = reader.GetInt32(0);
			if(!reader.IsDBNull(1))
				_CompanyName = reader.GetString(1);
			if(!reader.IsDBNull(2))
				_ContactName = reader.GetString(2);
			if(!reader.IsDBNull(3))
				_ContactTitle = reader.GetString(3);
			if(!reader.IsDBNull(4))
				_Address = reader.GetString(4);
			if(!reader.IsDBNull(5))
				_City = reader.GetString(5);
			if(!reader.IsDBNull(6))
				_Region = reader.GetString(6);
			if(!reader.IsDBNull(7))
				_PostalCode = reader.GetString(7);
			if(!reader.IsDBNull(8))
				_Country = reader.GetString(8);
			if(!reader.IsDBNull(9))
				_Phone = reader.GetString(9);
			if(!reader.IsDBNull(10))
				_Fax = reader.GetString(10);
			if(!reader.IsDBNull(11))
				_HomePage = reader.GetString(11);
			 // Runs after every field is set so the product query sees this row's SupplierID.
			 ReloadQueries(false);
		}
		
		// Does the same as the reader overload, but for a DataRow. The direct casts throw
		// InvalidCastException if a column holds another type, for example a long in column 0.
		public override void SetPropertyValues(DataRow row)
		{
			if(!row.IsNull(0))
				_SupplierID = (int)row[0];
			if(!row.IsNull(1))
				_CompanyName = (string)row[1];
			if(!row.IsNull(2))
				_ContactName = (string)row[2];
			if(!row.IsNull(3))
				_ContactTitle = (string)row[3];
			if(!row.IsNull(4))
				_Address = (string)row[4];
			if(!row.IsNull(5))
				_City = (string)row[5];
			if(!row.IsNull(6))
				_Region = (string)row[6];
			if(!row.IsNull(7))
				_PostalCode = (string)row[7];
			if(!row.IsNull(8))
				_Country = (string)row[8];
			if(!row.IsNull(9))
				_Phone = (string)row[9];
			if(!row.IsNull(10))
				_Fax = (string)row[10];
			if(!row.IsNull(11))
				_HomePage = (string)row[11];
			 // Refreshes non-lazy queries once the row's key is in place, as the reader overload
			 // does.
			 ReloadQueries(false);
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			// A null argument is never equal, and returning here keeps GetType from being called
			// on null.
			if (obj == null)
			{
				return false;
			}
			// Accepts Supplier or any subclass, and rejects every other type.
			if(!typeof(Supplier).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}
			// With obj typed as object, this comparison uses reference equality rather than the
			// Supplier operator, so the same instance is always equal to itself even when
			// detached.
			if(this == obj)
			{
				return true;
			}
			// Distinct instances match only when both are attached and their keys agree. Two
			// attached suppliers with SupplierID 7 are equal, while a detached copy with ID 7 is
			// not.
			return isAttached && ((Supplier)obj).isAttached && SupplierID == ((Supplier)obj).SupplierID;
		}
		
		public static __Columns __Alias(string aliasName)
		{
			// Each call builds a new __Columns instance tagged with the alias, and with it twelve
			// new descriptors.
			return new __Columns(aliasName);
		}
		
		// Shared instance with no alias, so its getters return the same descriptor objects on
		// every access.
		public static __Columns _ = new __Columns();
		
		// relation metadata class
		public class __Columns
		{
			/// <summary>
			/// Null for the unaliased instance, and the getters use that to decide whether to add
			/// an alias.
			/// </summary>
			protected string aliasName;
			
			/// <summary>
			/// Each descriptor pairs the property name with the entity's configuration name.
			/// Aliased getters reuse its entity and property configuration.
			/// </summary>
			protected PropertyItem _SupplierID = new PropertyItem("SupplierID", "Entities.Supplier");
			protected PropertyItem _CompanyName = new PropertyItem("CompanyName", "Entities.Supplier");
			protected PropertyItem _ContactName = new PropertyItem("ContactName", "Entities.Supplier");
			protected PropertyItem _ContactTitle = new PropertyItem("ContactTitle", "Entities.Supplier");
			protected PropertyItem _Address = new PropertyItem("Address", "Entities.Supplier");
			protected PropertyItem _City = new PropertyItem("City", "Entities.Supplier");
			protected PropertyItem _Region = new PropertyItem("Region", "Entities.Supplier");
			protected PropertyItem _PostalCode = new PropertyItem("PostalCode", "Entities.Supplier");
			protected PropertyItem _Country = new PropertyItem("Country", "Entities.Supplier");
			protected PropertyItem _Phone = new PropertyItem("Phone", "Entities.Supplier");
			protected PropertyItem _Fax = new PropertyItem("Fax", "Entities.Supplier");
			protected PropertyItem _HomePage = new PropertyItem("HomePage", "Entities.Supplier");
			
			public __Columns()
			{
			}
			
			/// <summary>
			/// A null alias gives the same result as the parameterless constructor.
			/// </summary>
			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}
			
			public PropertyItem SupplierID
			{
				get
				{
					// Without an alias the stored descriptor is shared. With an alias, each read
					// builds a new PropertyItem carrying the alias, so reads do not return the
					// same object. Every getter below follows this pattern.
					if(aliasName == null)
					{
						return _SupplierID;
					}
					else
					{
						// Copies the configurations from the stored descriptor so the aliased item
						// describes the same column under the alias.
						return new PropertyItem("SupplierID", _SupplierID.EntityConfiguration, _SupplierID.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem CompanyName
			{
				get
				{
					if(aliasName == null)
					{
						return _CompanyName;
					}
					else
					{
						return new PropertyItem("CompanyName", _CompanyName.EntityConfiguration, _CompanyName.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem ContactName
			{
				get
				{
					if(aliasName == null)
					{
						return _ContactName;
					}
					else
					{
						return new PropertyItem("ContactName", _ContactName.EntityConfiguration, _ContactName.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem ContactTitle
			{
				get
				{
					if(aliasName == null)
					{
						return _ContactTitle;
					}
					else
					{
						return new PropertyItem("ContactTitle", _ContactTitle.EntityConfiguration, _ContactTitle.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem Address
			{
				get
				{
					if(aliasName == null)
					{
						return _Address;
					}
					else
					{
						return new PropertyItem("Address", _Address.EntityConfiguration, _Address.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem City
			{
				get
				{
					if(aliasName == null)
					{
						return _City;
					}
					else
					{
						return new PropertyItem("City", _City.EntityConfiguration, _City.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem Region
			{
				get
				{
					if(aliasName == null)
					{
						return _Region;
					}
					else
					{
						return new PropertyItem("Region", _Region.EntityConfiguration, _Region.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem PostalCode
			{
				get
				{
					if(aliasName == null)
					{
						return _PostalCode;
					}
					else
					{
						return new PropertyItem("PostalCode", _PostalCode.EntityConfiguration, _PostalCode.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem Country
			{
				get
				{
					if(aliasName == null)
					{
						return _Country;
					}
					else
					{
						return new PropertyItem("Country", _Country.EntityConfiguration, _Country.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem Phone
			{
				get
				{
					if(aliasName == null)
					{
						return _Phone;
					}
					else
					{
						return new PropertyItem("Phone", _Phone.EntityConfiguration, _Phone.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem Fax
			{
				get
				{
					if(aliasName == null)
					{
						return _Fax;
					}
					else
					{
						return new PropertyItem("Fax", _Fax.EntityConfiguration, _Fax.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public PropertyItem HomePage
			{
				get
				{
					if(aliasName == null)
					{
						return _HomePage;
					}
					else
					{
						return new PropertyItem("HomePage", _HomePage.EntityConfiguration, _HomePage.PropertyConfiguration, aliasName);
					}
				}
			}
		}
	}

	/// <summary>
	/// Serializable list of Territory entities. It adds nothing to the generic base list except a
	/// public parameterless constructor.
	/// </summary>
	[System.SerializableAttribute()]
	public class TerritoryArrayList : EntityArrayList<Territory>
	{
		public TerritoryArrayList() : base()
		{
		}
	}
	// === ZenbeVel generated code end ===
}
