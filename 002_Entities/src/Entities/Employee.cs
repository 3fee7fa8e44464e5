/*
 * Holds one row of the Employees table as an entity with four fields. Each public setter passes
 * the old and new value to OnPropertyChanged before storing. The two SetPropertyValues overloads
 * fill the fields straight from a data reader or DataRow by ordinals 0 to 3, which is the same
 * order GetPropertyValues returns. The configuration is fetched once and cached for the whole
 * class. The nested __Columns type hands out PropertyItem handles for queries, either plain or
 * tagged with an alias through __Alias.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

using ZenbeVel.Common;

namespace Entities
{
    // Maps to the Employees table. EmployeeID is configured read-only. Orders and
    // EmployeeTerritories reach an Employee through their EmployeeID.
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Employee"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Employees"" batchSize=""10"">
  <Properties>
    <Property name=""EmployeeID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""EmployeeID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""LastName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""LastName"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""FirstName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""FirstName"" mappingColumnType=""System.String"" sqlType=""nvarchar(10)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Title"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Title"" mappingColumnType=""System.String"" sqlType=""nvarchar(30)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	public class Employee : Entity
	{
		// Shared by every Employee instance; GetEntityConfiguration fills it on first use.
		protected static EntityConfiguration _EmployeeEntityConfiguration;
		
		public static bool operator ==(Employee left, Employee right)
		{
			// The casts to Object make the null tests compare references instead of calling this
			// operator again. Two nulls are equal, one null is unequal, and otherwise the result
			// comes from Equals.
			return (Object)left == null ? (Object)right == null ? true : false : left.Equals(right);
		}
		
		public static bool operator !=(Employee left, Employee right)
		{
			// Mirrors operator ==: two nulls give false and a single null gives true.
			return (Object)left == null ? (Object)right == null ? false : true : !left.Equals(right);
		}

		protected int _EmployeeID;
		
		public int EmployeeID
		{
			get { return _EmployeeID; }
			set 
			{ 
				// OnPropertyChanged runs before the assignment, so at that moment the field still
				// holds the old value.
				OnPropertyChanged("EmployeeID", _EmployeeID, value);
                _EmployeeID = value; 
			}
		}

		protected string _LastName;
		
		public string LastName
		{
			get { return _LastName; }
			set 
			{ 
				OnPropertyChanged("LastName", _LastName, value);
                _LastName = value; 
			}
		}

		protected string _FirstName;
		
		public string FirstName
		{
			get { return _FirstName; }
			set 
			{ 
				OnPropertyChanged("FirstName", _FirstName, value);
                _FirstName = value; 
			}
		}

		protected string _Title;
		
		public string Title
		{
			get { return _Title; }
			set 
			{ 
				OnPropertyChanged("Title", _Title, value);
                _Title = value; 
			}
		}

		public override EntityConfiguration GetEntityConfiguration()
		{
			// The lookup runs again on each call until it returns a non-null configuration.
			if (_EmployeeEntityConfiguration == null)
			{
				_EmployeeEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Employee");
			}
			return _EmployeeEntityConfiguration;
		}

		// Employee has no query properties.
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
        }

		public override object[] GetPropertyValues()
		{
			// This order must match the ordinals read by both SetPropertyValues overloads.
			return new object[]{ _EmployeeID, _LastName, _FirstName, _Title };
        }

        public override void SetPropertyValues(IDataReader reader)
        {
			// Column 0 is read as EmployeeID, 1 as LastName, 2 as FirstName and 3 as Title. A
			// DBNull column keeps the field's current value, so Title "Sales" stays "Sales" when
			// the row has NULL there. Fields are set directly, so no OnPropertyChanged call is
			// made.
			if (!reader.IsDBNull(0))
			{
				_EmployeeID = reader.GetInt32(0);
			}

			if (!reader.IsDBNull(1))
			{
				_LastName = reader.GetString(1);
			}

			if (!reader.IsDBNull(2))
			{
				_FirstName = reader.GetString(2);
			}

			if (!reader.IsDBNull(3))
			{
				_Title = reader.GetString(3);
			}

			// Runs after all fields are loaded; Employee's override does nothing.
			ReloadQueries(false);
		}

		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
			{
				// The unboxing cast needs the column to hold an Int32, otherwise it throws
				// InvalidCastException.
				_EmployeeID = (int) row[0];
            }

			if (!row.IsNull(1))
			{
				_LastName = (string) row[1];
			}

			if (!row.IsNull(2))
			{
				_FirstName = (string) row[2];
			}

			if (!row.IsNull(3))
			{
				_Title = (string) row[3];
			}

			ReloadQueries(false);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Subclasses of Employee pass this test as well.
			if (typeof(Employee).IsAssignableFrom(obj.GetType()) == false) return false;

			if (object.ReferenceEquals(this, obj)) return true;
			// Distinct instances are equal only when both are attached and share an EmployeeID.
			// For example, two attached objects with ID 5 are equal, but if either is detached
			// they are not. A detached object equals only itself.
			return isAttached && ((Employee)obj).isAttached && EmployeeID == ((Employee)obj).EmployeeID;
		}
		
		public static __Columns __Alias(string aliasName)
		{
			// Every call builds a new column set that carries the given alias.
			return new __Columns( aliasName);
		}
		
		public Employee()
		{
			// Constructor
		}
		
		// Shared column set without an alias; its getters return the same cached PropertyItem
		// objects every time.
		public static __Columns _ = new __Columns();
		
		public class __Columns
		{
			protected string aliasName;
			/// <summary>
			/// Every item is tied to the "Entities.Employee" configuration; aliased copies reuse
			/// its configuration objects.
			/// </summary>
			protected PropertyItem _EmployeeID = new PropertyItem("EmployeeID", "Entities.Employee");
			protected PropertyItem _LastName = new PropertyItem("LastName", "Entities.Employee");
			protected PropertyItem _FirstName = new PropertyItem("FirstName", "Entities.Employee");
			protected PropertyItem _Title = new PropertyItem("Title", "Entities.Employee");

			public __Columns()
			{
				// Constructor
			}
		
			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}


			public PropertyItem EmployeeID
			{
				get
				{
				    // With no alias the cached item is returned. With an alias, each access builds
				    // a new PropertyItem that reuses the cached item's entity and property
				    // configuration and adds the alias.
				    return aliasName == null ? _EmployeeID : new PropertyItem("EmployeeID", _EmployeeID.EntityConfiguration, _EmployeeID.PropertyConfiguration, aliasName);
                }
            }

			public PropertyItem LastName
			{
				get
				{
				    return aliasName == null ? _LastName : new PropertyItem("LastName", _LastName.EntityConfiguration, _LastName.PropertyConfiguration, aliasName);
                }
            }

			public PropertyItem FirstName
			{
				get
				{
				    return aliasName == null ? _FirstName : new PropertyItem("FirstName", _FirstName.EntityConfiguration, _FirstName.PropertyConfiguration, aliasName);
                }
            }

			public PropertyItem Title
			{
				get
				{
				    return aliasName == null ? _Title : new PropertyItem("Title", _Title.EntityConfiguration, _Title.PropertyConfiguration, aliasName);
                }
            }
		}
	}
}
