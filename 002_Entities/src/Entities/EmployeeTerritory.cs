/*
 * Maps one row of the EmployeeTerritories link table to an object with two key columns and two
 * related objects, Employee and Territory, that are fetched on demand. Key setters report each
 * change to the Entity base before storing it. Rows come in through SetPropertyValues, which
 * copies the two columns by position and then calls ReloadQueries(false) to fill whichever
 * relations the metadata does not mark as lazy. The lazy getters ask the base whether a relation
 * has been loaded and, if not, run QueryOne, report the change and cache the result. Equality
 * compares the composite key only for attached instances, and the nested __Columns type supplies
 * column descriptors for building queries, with or without an alias.
 */
using System;
using System.Data;
using System.Reflection ;
using ZenbeVel.Common;

namespace Entities
{
    // The embedded configuration makes EmployeeID and TerritoryID a composite primary key, each
    // also a relation key to Employee or Territory, and declares Employee and Territory as lazy
    // custom queries filtered on those keys.
    [Serializable]
	[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.EmployeeTerritory"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""true"" mappingName=""EmployeeTerritories"" batchSize=""10"">
  <Properties>
    <Property name=""EmployeeID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""Entities.Employee"" relatedForeignKey=""EmployeeID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""EmployeeID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""false"" />
    <Property name=""TerritoryID"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""Entities.Territory"" relatedForeignKey=""TerritoryID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""TerritoryID"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""true"" isNotNull=""false"" />
    <Property name=""Employee"" type=""Entities.Employee"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{EmployeeID} = @EmployeeID"" queryType=""CustomQuery"" isRelationKey=""false"" relatedType=""Entities.Employee"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Employee"" mappingColumnType=""Entities.Employee"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Territory"" type=""Entities.Territory"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{TerritoryID} = @TerritoryID"" queryType=""CustomQuery"" isRelationKey=""false"" relatedType=""Entities.Territory"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Territory"" mappingColumnType=""Entities.Territory"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class EmployeeTerritory : Entity
    {
        #region Instance Fields
        // Static, so one configuration object is cached for the whole type and shared by every
        // instance once GetEntityConfiguration has filled it.
        protected static EntityConfiguration _EmployeeTerritoryEntityConfiguration;
        protected int _EmployeeID;
        protected string _TerritoryID;
        // Holds the related Employee once it has been queried; it stays null until a getter or
        // ReloadQueries stores a value.
        protected Employee _Employee;
        protected Territory _Territory;
        #endregion
        #region Public Properties
        public int EmployeeID
        {
            get{return _EmployeeID;}
            set
            {
                // The base receives the old and new value before the field is overwritten, so it
                // can compare them or record the change.
                base.OnPropertyChanged("EmployeeID", _EmployeeID, value);
                _EmployeeID= value;
            }
        }
        public string TerritoryID
        {
            get{return _TerritoryID;}
            set
            {
                base.OnPropertyChanged("TerritoryID", _TerritoryID, value);
                _TerritoryID= value;
            }
        }
		public Employee Employee
        {
			get
			{
				// When the base reports the relation as loaded, the cached field is returned
				// without a query, even if it is null.
				if (base.IsQueryPropertyLoaded("Employee"))return _Employee;
				else
				{
					Employee tmpValue=(Employee)base.QueryOne(typeof(Employee), "Employee",this);
					// The change is reported against the cached field first, and only then is the
					// field replaced, the same order the key setters use.
					base.OnQueryOnePropertyChanged("Employee", _Employee, tmpValue);
					_Employee = tmpValue;
					return _Employee;
				}
			}
            set 
			{
				// Reading this.Employee rather than _Employee triggers the lazy query if needed,
				// so the old value reported is the stored relation and not an unloaded null.
				base.OnQueryOnePropertyChanged("Employee", this.Employee, value);
				_Employee= value;
            }
        }
		public Territory Territory
        {
			get
			{
				if (base.IsQueryPropertyLoaded("Territory"))return _Territory;
				else
				{
					Territory tmpValue=(Territory)base.QueryOne(typeof(Territory), "Territory",this);
					base.OnQueryOnePropertyChanged("Territory", _Territory, tmpValue);
					_Territory = tmpValue;
					return _Territory;
				}
			}
            set 
			{
				base.OnQueryOnePropertyChanged("Territory", this.Territory, value);
				_Territory= value;
            }
        }
        #endregion
        #region Static Fields
		// Shared descriptor set with no alias; its PropertyItem objects are created once and
		// returned as they are on every access.
		public static __Columns _=new __Columns();
		#endregion
		#region Static Operators
		public static bool operator==(EmployeeTerritory left,EmployeeTerritory right)
		{
			// Casting to object compares references directly and keeps this operator from calling
			// itself; null equals only null.
			if ((object)left == null)
				return (object)right == null;
				return left.Equals(right);
		}
		public static bool operator!=(EmployeeTerritory left,EmployeeTerritory right)
		{
			// Mirrors operator== so that exactly one of the two always returns true for any pair.
			return (object)left == null ? (object)right != null : !left.Equals(right);
		}
		#endregion
        #region Methods
        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_EmployeeTerritoryEntityConfiguration == null)
            {
                // Only the first call with an empty cache goes to MetaDataManager; later calls
                // reuse the stored value.
                _EmployeeTerritoryEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.EmployeeTerritory");
            }
            return _EmployeeTerritoryEntityConfiguration;
        }

        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
			// With true both relations are queried; with false a relation is queried only when the
			// metadata says it is not lazy, which the embedded configuration does not say for
			// either.
			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.EmployeeTerritory","Employee"))
			{
				Employee tmpValue=(Employee)base.QueryOne(typeof(Employee), "Employee",this);
				base.OnQueryOnePropertyChanged("Employee", _Employee, tmpValue);
				_Employee = tmpValue;
			}

			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.EmployeeTerritory","Territory"))
			{
				Territory tmpValue=(Territory)base.QueryOne(typeof(Territory), "Territory",this);
				base.OnQueryOnePropertyChanged("Territory", _Territory, tmpValue);
				_Territory = tmpValue;
			}

        }

        // The order, EmployeeID then TerritoryID, matches the column positions that both
        // SetPropertyValues overloads read.
        public override object[] GetPropertyValues()
        {
            return new object[] { _EmployeeID, _TerritoryID };
        }
		public override void SetPropertyValues(IDataReader reader)
		{
			// A null column skips the assignment, so the field keeps its previous value, 0 or null
			// on a fresh object.
			if (!reader.IsDBNull(0))_EmployeeID = reader.GetInt32(0);
			if (!reader.IsDBNull(1))_TerritoryID = reader.GetString(1);
			// Runs after both keys are set, because the relation queries filter on @EmployeeID and
			// @TerritoryID.
			this.ReloadQueries(false);
		}
		
		public override void SetPropertyValues(DataRow row)
		{
			// Unboxing needs the cell to hold exactly an Int32; a boxed value of any other numeric
			// type throws InvalidCastException.
			if (!row.IsNull(0))_EmployeeID = (Int32)row[0];
			if (!row.IsNull(1))_TerritoryID = (String)row[1];
			this.ReloadQueries(false);
		}
       
        public override int GetHashCode()
        {
            // The hash comes from the base class, not from EmployeeID or TerritoryID.
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (null == obj) return false;
            // Subclasses of EmployeeTerritory pass this check; any other type returns false.
            if (typeof(EmployeeTerritory).IsAssignableFrom(obj.GetType()) == false) return false;
            if ((object)this == obj) return true;

            // Two separate instances are equal only when both are attached and both keys match;
            // for example EmployeeID 5 with TerritoryID "T1" against 5 with "T1" gives true, but
            // false if either is detached.
            return isAttached && ((EmployeeTerritory)obj).isAttached && this.EmployeeID == ((EmployeeTerritory)obj).EmployeeID && this.TerritoryID == ((EmployeeTerritory)obj).TerritoryID;

        }
		
		// Each call creates a new descriptor set, so different aliases can be used side by side in
		// one query.
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName);
		}
		
		public class __Columns
		{
			protected string aliasName;
			
		public PropertyItem EmployeeID
		{
			get
			{ 
				// Without an alias the shared item is returned; with one, a new item copies its
				// entity and property configuration and adds the alias.
				if(aliasName ==null)
					return _EmployeeID;
				else
					return new PropertyItem("EmployeeID",_EmployeeID.EntityConfiguration,_EmployeeID.PropertyConfiguration,aliasName);
			}
		}	
			protected PropertyItem _EmployeeID=new PropertyItem("EmployeeID","Entities.EmployeeTerritory");
            
		public PropertyItem TerritoryID
		{
			get
			{ 
				if(aliasName ==null)
					return _TerritoryID;
				else
					return new PropertyItem("TerritoryID",_TerritoryID.EntityConfiguration,_TerritoryID.PropertyConfiguration,aliasName);
			}
		}	
			protected PropertyItem _TerritoryID=new PropertyItem("TerritoryID","Entities.EmployeeTerritory");
            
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
