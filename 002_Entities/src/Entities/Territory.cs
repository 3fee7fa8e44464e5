/*
 * Maps a territory row from the Territories table, keyed by TerritoryID. It links the territory to
 * one Region through the nullable RegionID foreign key, and to many Employee objects through the
 * EmployeeTerritory relation. Scalar fields are filled by position from a reader or DataRow, after
 * which ReloadQueries fetches Region and Employees unless metadata marks them lazy. The Region and
 * Employees getters query on access when not yet loaded, and the foreign-key field is kept in step
 * with whichever Region object is assigned. Nested __Columns supplies alias-aware PropertyItem
 * descriptors, including a path into Region's columns for joins.
 */
using System;
using System.Data;
using ZenbeVel.Common;

namespace Entities
{
    #region Territory
    /// <summary>
    /// Territory objecet for ZenbeVel.
    /// </summary>
    [Serializable]
    [EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Territory"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Territories"" batchSize=""10"">
  <Properties>
    <Property name=""TerritoryID"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""TerritoryID"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""TerritoryDescription"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""TerritoryDescription"" mappingColumnType=""System.String"" sqlType=""nchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Region"" type=""Entities.Region"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{RegionID} = @Region"" queryType=""FkReverseQuery"" isRelationKey=""false"" relatedType=""Entities.Region"" relatedForeignKey=""RegionID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""RegionID"" mappingColumnType=""System.Nullable`1[System.Int32]"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""true"" />
    <Property name=""Employees"" type=""Entities.EmployeeArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryType=""ManyToManyQuery"" isRelationKey=""false"" relatedType=""Entities.Employee"" relationType=""Entities.EmployeeTerritory"" relatedForeignKey=""EmployeeID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Employees"" mappingColumnType=""Entities.EmployeeArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class Territory : Entity
    {
        #region __Columns
        // Returns a column set whose getters build fresh PropertyItems carrying aliasName, copying
        // configuration from the unaliased items.
        public static __Columns __Alias(string aliasName)
        {
            return new __Columns(aliasName);
        }
        // Shared unaliased column set: its null alias makes the getters return the cached
        // PropertyItem fields.
        public static __Columns _ = new __Columns();
        public class __Columns {
            public __Columns() { }
            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }
            protected string aliasName;
            public PropertyItem TerritoryID
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _TerritoryID;
                    }
                    else
                    {
                        return new PropertyItem("TerritoryID", _TerritoryID.EntityConfiguration, _TerritoryID.PropertyConfiguration, aliasName);
                    }
                }
            }
            protected PropertyItem _TerritoryID = new PropertyItem("TerritoryID", "Entities.Territory");

            public PropertyItem TerritoryDescription
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _TerritoryDescription;
                    }
                    else
                    {
                        return new PropertyItem("TerritoryDescription", _TerritoryDescription.EntityConfiguration, _TerritoryDescription.PropertyConfiguration, aliasName);
                    }
                }
            }
            protected PropertyItem _TerritoryDescription = new PropertyItem("TerritoryDescription", "Entities.Territory");

            public Region.__Columns Region
            {
                get
                {
                    return new Region.__Columns(string.Format("{0}_/*{1}*/", aliasName, "Region"));
                }
            }
            /// <summary>
            /// Descriptor for the foreign-key column. It uses the property name Region because the
            /// configuration maps the Region property onto the RegionID column.
            /// </summary>
            public PropertyItem RegionID
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _RegionID;
                    }
                    else
                    {
                        return new PropertyItem("Region",_RegionID.EntityConfiguration, _RegionID.PropertyConfiguration, aliasName);
                    }
                }
            }
            protected PropertyItem _RegionID = new PropertyItem("Region", "Entities.Territory");
        }
        #endregion

        #region Entity Operator
        // Null-safe through the object casts; non-null operands are compared by Equals, so
        // detached instances with the same TerritoryID are unequal.
        public static bool operator == (Territory left, Territory right)
        {
            return (object)left == null ? (object)right == null : left.Equals(right);
        }
        
        public static bool operator != (Territory left, Territory right)
        {
            return !(left == right);
        }
        #endregion
		
        #region EntityConfiguration
        // Shared configuration cache, filled on the first GetEntityConfiguration call and reused
        // by every instance.
        protected static EntityConfiguration _TerritoryEntityConfiguration;
        #endregion




        #region Private Members
        protected string _TerritoryID;
        protected string _TerritoryDescription;
        protected Region _Region;
        // Foreign-key value kept separately from _Region, so it can be stored and read without
        // loading the Region object; null means no region.
        protected System.Nullable<System.Int32> _Region_RegionID;
        // Null until loaded; the Employees getter replaces a null with an empty list.
        protected EmployeeArrayList _Employees;
        #endregion

        #region Public Properties

		public string TerritoryID
		{
			get 
			{
				return _TerritoryID;
			}
			set 
			{
				OnPropertyChanged("TerritoryID", _TerritoryID, value);
				_TerritoryID = value; 
			}
		} // TerritoryID


        public string TerritoryDescription
        {
            get 
            {
                return _TerritoryDescription;
            }
            set 
            {
                OnPropertyChanged("TerritoryDescription", _TerritoryDescription, value);
                _TerritoryDescription = value; 
            }
        } // TerritoryDescription


        // Setting the key directly marks Region unloaded, so the Region getter's
        // IsQueryPropertyLoaded check can send it back to QueryOne for the new key.
        public System.Nullable<System.Int32> RegionID
		{
			get 
			{
                return _Region_RegionID;
			}
			set 
			{
				OnPropertyChanged("Region", _Region_RegionID, value);
                _Region_RegionID = value;
				SetPropertyUnloaded("Region");
			}
		} // RegionID

        public Region Region
        {
            get
            {
                // Empty branch: when Region is already loaded, the cached _Region is returned as
                // is. Otherwise QueryOne fetches it through the configured query, RegionID =
                // @Region, with this territory as the parameter source.
                if (IsQueryPropertyLoaded("Region"))
                {
                }
                else
                {
                    Region _entity = (Region) QueryOne(typeof(Region), "Region", this);
                    OnQueryOnePropertyChanged("Region", _Region, _entity);
                    _Region = _entity;
                }
                return _Region;
            }
            set
            {
                // Passes the Region property rather than the field as the old value, so an
                // unloaded region is queried first and then reported as replaced.
                OnQueryOnePropertyChanged("Region", Region, value);
                _Region = value;
                // Keeps the foreign key in step with the object: null clears RegionID, otherwise
                // value.RegionID is copied. Assigning a region whose RegionID is 3 sets RegionID
                // to 3; unlike the RegionID setter, this path does not call SetPropertyUnloaded.
                if (value == null)
                {
                    OnPropertyChanged("Region", _Region_RegionID, null);
                    _Region_RegionID = null;
                }
                else
                {
                    OnPropertyChanged("Region", _Region_RegionID, value.RegionID); 
                    _Region_RegionID = value.RegionID;
                }
            }
        } // Region


        public EmployeeArrayList Employees
        {
            get
            {
                // When Employees is not loaded, this builds a new list from the many-to-many Query
                // result and reports it as the replacement for the old list.
                if (IsQueryPropertyLoaded("Employees"))
                {
                }
                else
                {
                    EmployeeArrayList _entity = new EmployeeArrayList();
                    _entity.AddRange((Employee[]) Query(typeof(Employee), "Employees", this)); 
                    OnQueryPropertyChanged("Employees", _Employees, _entity);

                    _Employees = _entity;
                }
                // Guarantees a non-null result: if the list is still null after the load step, an
                // empty list with handlers bound by BindArrayListEventHandlers is stored and
                // returned.
                if (_Employees == null)
                {
                    EmployeeArrayList _entity = new EmployeeArrayList();
                    BindArrayListEventHandlers("Employees", _entity);
                    _Employees = _entity;
                }
                return _Employees; 
            }
            set
            {
                // Reads the Employees property for the old value, which may run the query and the
                // empty-list fallback before the change is reported.
                OnQueryPropertyChanged("Employees", Employees, value);
                _Employees = value; 
            }
        } // Employees
        #endregion


        #region Methods
        /// <summary>
        /// returns the entity configuration.
        /// </summary>
        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_TerritoryEntityConfiguration == null)
            {
                _TerritoryEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Territory");
            }
            return _TerritoryEntityConfiguration;
        } // GetEntityConfiguration

		public override void ReloadQueries(bool includeLazyLoadQueries) 
		{
			// Each query property reloads when the caller includes lazy ones, or when metadata
			// says it isn't lazy. The embedded configuration marks both as isLazyLoad, so when
			// SetPropertyValues passes false, loading is left to the getters if the metadata
			// matches it.
			if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Territory","Region"))
			{
                Region _entity = (Region) QueryOne(typeof(Region), "Region", this);
                OnQueryOnePropertyChanged("Region", _Region, _entity);
                _Region = _entity;
			} // if
			if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Territory","Employees"))
			{
                // Replaces the list with a fresh instance rather than refilling the existing one,
                // and reports the swap.
                EmployeeArrayList _entity = new EmployeeArrayList();
                _entity.AddRange((Employee[]) Query(typeof(Employee), "Employees", this)); 
                OnQueryPropertyChanged("Employees", _Employees, _entity);
                _Employees = _entity;
			} // if
        } // ReloadQueries
        /// <summary>
        /// Gets the column values of the internal object.
        /// </summary>
        public override object[] GetPropertyValues()
        {
            // Holds only column-backed values, in the ordinals SetPropertyValues reads. Region
            // appears through its key, and Employees, which comes through a relation table, is
            // left out.
            return new object[]{
                _TerritoryID,
                _TerritoryDescription,
                _Region_RegionID
            };
        } // GetPropertyValues
        /// <summary>
        /// Loads inernal object state from an IDataReader.
        /// </summary>
        public override void SetPropertyValues(IDataReader reader)
        {
                if (!reader.IsDBNull(0))
                {
					_TerritoryID = reader.GetString(0);
				} 
                if (!reader.IsDBNull(1))
                {
					_TerritoryDescription = reader.GetString(1);
				} 
                // A null in any column leaves its field unchanged, so a null RegionID does not
                // reset an earlier key. All fields are set before ReloadQueries, so queries that
                // take this territory as their parameter source see the loaded values.
                if (!reader.IsDBNull(2))
                {
					_Region_RegionID = reader.GetInt32(2);
				} 
            ReloadQueries(false);
        } // SetPropertyValues
        /// <summary>
        /// Loads internal object state from a DataRow.
        /// </summary>
        public override void SetPropertyValues(DataRow row)
        {
                if (!row.IsNull(0))
                {
					_TerritoryID = (string) row[0];
				} 
                if (!row.IsNull(1))
                {
					_TerritoryDescription = (string) row[1];
				} 
                if (!row.IsNull(2))
                {
					// Unboxing to int requires the DataRow column to hold an Int32; the int then
					// converts implicitly to the nullable field.
					_Region_RegionID = (int) row[2];
				} 
            ReloadQueries(false);
        } // SetPropertyValues
		
		#region PrimaryKey
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Equal only for the same instance, or for two attached territories with the same
        // TerritoryID. Detached copies with matching IDs compare unequal.
        public override bool Equals(object obj)
        {
            // If the value is null, then return false.
            if (obj == null) return false;

            // If the values are not of compatible data type, then return false.
            if (typeof(Territory).IsAssignableFrom(obj.GetType()) == false) return false;

            // If the values point to the same instance, then return true.
            if ((object)this == obj) return true;

            // If the values have the same primary key, then return true.
            return isAttached && ((Territory) obj).isAttached && TerritoryID == ((Territory) obj).TerritoryID;
        }
        #endregion
        #endregion


    } // Territory
    #endregion Territory
}
