/*
 * Represents one read-only row of customer order history, a product name with a total. The
 * embedded configuration maps it onto CustOrderHistResult with ProductName as the primary key. The
 * nested __Columns class hands out PropertyItem descriptors, optionally carrying a table alias,
 * for building queries against these columns. Rows are filled by position from an IDataReader or a
 * DataRow, and GetPropertyValues returns the fields in that same order. Equality compares
 * ProductName only when both instances are attached, and the typed list class at the end holds
 * collections of these rows.
 */
using System;
using System.Data;
using ZenbeVel.Common;

namespace Entities
{
    #region CustOrderHistResult
    /// <summary>
    /// CustOrderHistResult objecet for ZenbeVel.
    /// </summary>
    [Serializable]
    [EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.CustOrderHistResult"" isReadOnly=""true"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""CustOrderHistResult"" batchSize=""10"">
  <Properties>
    <Property name=""ProductName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ProductName"" mappingColumnType=""System.String"" sqlType=""nvarchar(127)"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Total"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Total"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class CustOrderHistResult : Entity
    {
        #region __Columns
        /// <summary>
        /// Returns a column set whose getters build fresh PropertyItems tagged with aliasName, for
        /// use when this mapping appears under an alias in a query.
        /// </summary>
        public static __Columns __Alias(string aliasName)
        {
            return new __Columns(aliasName);
        }
        /// <summary>
        /// Shared unaliased column set: its aliasName stays null, so its getters return the cached
        /// PropertyItem fields rather than new objects.
        /// </summary>
        public static __Columns _ = new __Columns();
        public class __Columns {
            public __Columns() { }
            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }
            protected string aliasName;
            public PropertyItem ProductName
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _ProductName;
                    }
                    else
                    {
                        // Copies the entity and property configuration from the unaliased item, so
                        // the aliased descriptor differs from it only in its alias.
                        return new PropertyItem("ProductName", _ProductName.EntityConfiguration, _ProductName.PropertyConfiguration, aliasName);
                    }
                }
            }
            protected PropertyItem _ProductName = new PropertyItem("ProductName", "Entities.CustOrderHistResult");

            public PropertyItem Total
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _Total;
                    }
                    else
                    {
                        return new PropertyItem("Total", _Total.EntityConfiguration, _Total.PropertyConfiguration, aliasName);
                    }
                }
            }
            protected PropertyItem _Total = new PropertyItem("Total", "Entities.CustOrderHistResult");
        }
        #endregion

        #region Entity Operator
        public static bool operator == (CustOrderHistResult left, CustOrderHistResult right)
        {
            // Casts to object so the null checks don't recurse into this operator. Two nulls are
            // equal; otherwise the result comes from Equals and follows its attached-and-same-key
            // rule.
            return (object)left == null ? (object)right == null : left.Equals(right);
        }
        
        public static bool operator != (CustOrderHistResult left, CustOrderHistResult right)
        {
            return !(left == right);
        }
        #endregion
		
        #region EntityConfiguration
        /// <summary>
        /// Shared by all instances: it is filled on the first GetEntityConfiguration call and
        /// reused after that.
        /// </summary>
        protected static EntityConfiguration _CustOrderHistResultEntityConfiguration;
        #endregion




        #region Private Members
        protected string _ProductName;
        protected int _Total;
        #endregion

        #region Public Properties
        public string ProductName
        {
            get 
            {
                return _ProductName;
            }
            set 
            {
                // Raised with the old and new values before the field is overwritten, so the old
                // value is still in the field during the call.
                OnPropertyChanged("ProductName", _ProductName, value);
                _ProductName = value; 
            }
        } // ProductName
        public int Total
        {
            get 
            {
                return _Total;
            }
            set 
            {
                OnPropertyChanged("Total", _Total, value);
                _Total = value; 
            }
        } // Total
        #endregion


        #region Methods
        /// <summary>
        /// returns the entity configuration.
        /// </summary>
        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_CustOrderHistResultEntityConfiguration == null)
            {
                _CustOrderHistResultEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.CustOrderHistResult");
            }
            return _CustOrderHistResultEntityConfiguration;
        } // GetEntityConfiguration

		/// <summary>
		/// Empty because neither mapped property is a query property, although both
		/// SetPropertyValues overloads still call it after loading.
		/// </summary>
		public override void ReloadQueries(bool includeLazyLoadQueries) 
		{
        } // ReloadQueries
        /// <summary>
        /// Gets the column values of the internal object.
        /// </summary>
        public override object[] GetPropertyValues()
        {
            // The order must match the column ordinals that SetPropertyValues reads: ProductName
            // at 0 and Total at 1.
            return new object[]{
                _ProductName,
                _Total
            };
        } // GetPropertyValues
        /// <summary>
        /// Loads inernal object state from an IDataReader.
        /// </summary>
        public override void SetPropertyValues(IDataReader reader)
        {
                // A database null leaves the field unchanged rather than clearing it. For example,
                // a null Total at ordinal 1 keeps the previous Total, which is 0 on a new object.
                // Fields are set directly, so the property setters and their change notifications
                // are bypassed.
                if (!reader.IsDBNull(0))
                {
					_ProductName = reader.GetString(0);
				} 
                if (!reader.IsDBNull(1))
                {
					_Total = reader.GetInt32(1);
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
					// The direct casts require ordinal 0 to hold a string and ordinal 1 an int;
					// any other stored type throws InvalidCastException.
					_ProductName = (string) row[0];
				} 
                if (!row.IsNull(1))
                {
					_Total = (int) row[1];
				} 
            ReloadQueries(false);
        } // SetPropertyValues
		
		#region PrimaryKey
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Key equality needs both objects attached, so two detached rows with the same ProductName
        /// compare unequal. An instance still equals itself through the reference check.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If the value is null, then return false.
            if (obj == null) return false;

            // If the values are not of compatible data type, then return false.
            if (typeof(CustOrderHistResult).IsAssignableFrom(obj.GetType()) == false) return false;

            // If the values point to the same instance, then return true.
            if ((object)this == obj) return true;

            // If the values have the same primary key, then return true.
            return isAttached && ((CustOrderHistResult) obj).isAttached && ProductName == ((CustOrderHistResult) obj).ProductName;
        }
        #endregion
        #endregion


    } // CustOrderHistResult
    #endregion CustOrderHistResult
    #region CustOrderHistResultArrayList
    /// <summary>
    /// Typed list of rows that adds nothing to the generic EntityArrayList base beyond a public
    /// parameterless constructor.
    /// </summary>
    [Serializable]
    public class CustOrderHistResultArrayList : EntityArrayList<CustOrderHistResult>
    {
        public CustOrderHistResultArrayList() { }
    }
    #endregion
}
