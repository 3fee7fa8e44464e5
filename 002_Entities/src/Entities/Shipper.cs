/*
 * Maps a shipper record onto an entity: an integer key, a company name and a phone number, with
 * the shipper's orders exposed as a query property. Rows enter through the SetPropertyValues
 * overloads, which copy three columns by position into the backing fields and then call
 * ReloadQueries(false). GetPropertyValues hands the fields back in that same order. Orders is
 * filled by a Query for Order entities with this instance as the argument, either on first read or
 * when queries are reloaded. Setters report old and new values to the base class before storing,
 * and the nested __Columns class supplies plain or aliased column descriptors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

using ZenbeVel.Common;

namespace Entities
{
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Shipper"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Shippers"" batchSize=""10"">
  <Properties>
    <Property name=""ShipperID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipperID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""CompanyName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CompanyName"" mappingColumnType=""System.String"" sqlType=""nvarchar(40)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Phone"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Phone"" mappingColumnType=""System.String"" sqlType=""nvarchar(24)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Orders"" type=""Entities.OrderArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{Shipper} = @ShipperID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""Entities.Order"" relatedForeignKey=""Shipper"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Orders"" mappingColumnType=""Entities.OrderArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	public class Shipper : Entity
	{
		// Static cache filled on the first GetEntityConfiguration call and shared by all Shipper
		// instances afterwards.
		protected static EntityConfiguration _ShipperEntityConfiguration;
		
		// The Object casts keep the null tests as reference comparisons rather than recursive
		// calls to this operator. Two nulls are equal, one null is unequal, and two instances
		// defer to Equals.
		public static bool operator ==(Shipper left, Shipper right)
		{
			return (Object)left == null ? (Object)right == null ? true : false : left.Equals(right);
		}
		
		// Exact negation of ==, with the same null handling.
		public static bool operator !=(Shipper left, Shipper right)
		{
			return (Object)left == null ? (Object)right == null ? false : true : !left.Equals(right);
		}

		protected int _ShipperID;
		
		public int ShipperID
		{
			get { return _ShipperID; }
			set 
			{ 
				// Notification happens before the assignment, so handlers see the previous key in
				// the field as well as the old and new values passed in.
				OnPropertyChanged("ShipperID", _ShipperID, value);
                _ShipperID = value; 
			}
		}

		protected string _CompanyName;
		
		public string CompanyName
		{
			get { return _CompanyName; }
			set 
			{ 
				// Same notify-then-store order as the other scalar setters.
				OnPropertyChanged("CompanyName", _CompanyName, value);
                _CompanyName = value; 
			}
		}

		protected string _Phone;
		
		public string Phone
		{
			get { return _Phone; }
			set 
			{ 
				OnPropertyChanged("Phone", _Phone, value);
                _Phone = value; 
			}
		}

		protected OrderArrayList _Orders;
		/// <summary>
		/// Query property
		/// </summary>
		public OrderArrayList Orders
		{
			get
			{
				// The first read runs a Query for Order entities keyed on this Shipper, wraps the
				// resulting array in a new list, reports the change against the previous field
				// value and stores it.
				if (IsQueryPropertyLoaded("Orders") == false)
				{
                    OrderArrayList newValue = new OrderArrayList();
					newValue.AddRange((Order[])  Query(typeof(Order), "Orders", this));
					OnQueryPropertyChanged("Orders", _Orders, newValue);
					_Orders = newValue;
				}
				// Reached when the field is still null after the load step; an empty list with
				// bound handlers is stored instead, so readers never get null.
				if (_Orders == null)
				{
					OrderArrayList emptyQueryValue = new OrderArrayList();
					BindArrayListEventHandlers("Orders", emptyQueryValue);
					_Orders = emptyQueryValue;
				}
				return _Orders;
			}
			set 
			{
				// Passing Orders rather than _Orders invokes the getter, so the orders are loaded
				// before the replacement is reported and handlers see the real previous list.
				OnQueryPropertyChanged("Orders", Orders, value);
				_Orders = value;
			}
		}
		
		// Looks the configuration up by type name once; later calls return the cached object.
		public override EntityConfiguration GetEntityConfiguration()
		{
			if (_ShipperEntityConfiguration == null)
			{
				_ShipperEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Shipper");
			}
			return _ShipperEntityConfiguration;
		}

		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
            // With false, Orders is re-queried only when the metadata does not mark it
            // lazy-loaded, as the embedded configuration does. With true it is re-queried even if
            // already loaded.
            if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Shipper", "Orders"))
            {
                OrderArrayList newValue = new OrderArrayList();
                newValue.AddRange((Order[])  Query(typeof(Order), "Orders", this));
                OnQueryPropertyChanged("Orders", _Orders, newValue);
                _Orders = newValue;
            }
        }

		public override object[] GetPropertyValues()
		{
			// Index 0 is the key, 1 the company name and 2 the phone, matching the positions both
			// SetPropertyValues overloads read.
			return new object[]{ _ShipperID, _CompanyName, _Phone };
        }

        // The reader's columns must come in key, company name, phone order. A DBNull leaves that
        // field unchanged, so a new Shipper read from a row with a null phone keeps _Phone at
        // null.
        public override void SetPropertyValues(IDataReader reader)
        {
			if (!reader.IsDBNull(0))
			{
				_ShipperID = reader.GetInt32(0);
			}

			if (!reader.IsDBNull(1))
			{
				_CompanyName = reader.GetString(1);
			}

			if (!reader.IsDBNull(2))
			{
				_Phone = reader.GetString(2);
			}
			// The fields were written directly, so no property-change notification is raised;
			// ReloadQueries then refreshes the query properties for the loaded key.
			ReloadQueries(false);
		}

		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
			{
				// These casts throw if a column holds another type; only null columns are skipped.
				_ShipperID = (int) row[0];
            }

			if (!row.IsNull(1))
			{
				_CompanyName = (string) row[1];
			}

			if (!row.IsNull(2))
			{
				_Phone = (string) row[2];
			}

			ReloadQueries(false);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		// A non-Shipper gives false. The same reference gives true whether attached or not.
		// Otherwise both instances must be attached and have equal ShipperID, so two detached
		// copies of shipper 1 are unequal.
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (typeof(Shipper).IsAssignableFrom(obj.GetType()) == false) return false;

			if (object.ReferenceEquals(this, obj)) return true;
			return isAttached && ((Shipper)obj).isAttached &&ShipperID == ((Shipper)obj).ShipperID;
		}
		
		// Each call returns a new __Columns bound to aliasName; its properties then return aliased
		// descriptors.
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns( aliasName);
		}
		
		public Shipper()
		{
			// Constructor
		}
		
		// Unaliased descriptors; with aliasName null, each property returns the same stored
		// PropertyItem on every read.
		public static __Columns _ = new __Columns();
		
		public class __Columns
		{
			protected string aliasName;
			protected PropertyItem _ShipperID = new PropertyItem("ShipperID", "Entities.Shipper");
			protected PropertyItem _CompanyName = new PropertyItem("CompanyName", "Entities.Shipper");
			protected PropertyItem _Phone = new PropertyItem("Phone", "Entities.Shipper");

			public __Columns()
			{
				// Constructor
			}
		
			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}


			public PropertyItem ShipperID
			{
				get
				{
				    // Without an alias the stored item is returned. With one, a new item shares
				    // the stored entity and property configurations and carries the alias, so
				    // Shipper.__Alias("s").ShipperID builds a fresh object on every read.
				    return aliasName == null ? _ShipperID : new PropertyItem("ShipperID", _ShipperID.EntityConfiguration, _ShipperID.PropertyConfiguration, aliasName);
                }
            }

			public PropertyItem CompanyName
			{
				get
				{
				    return aliasName == null ? _CompanyName : new PropertyItem("CompanyName", _CompanyName.EntityConfiguration, _CompanyName.PropertyConfiguration, aliasName);
                }
            }

			public PropertyItem Phone
			{
				get
				{
				    return aliasName == null ? _Phone : new PropertyItem("Phone", _Phone.EntityConfiguration, _Phone.PropertyConfiguration, aliasName);
                }
            }

		}
	}
}
