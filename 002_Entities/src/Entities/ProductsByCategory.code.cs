/*
 * Maps each row of the "Products by Category" view onto a read-only entity with five fields, and
 * offers query column handles for those fields. Rows come in by column position from an
 * IDataReader or a DataRow; GetPropertyValues hands the fields back out in the same order. Setters
 * pass the old and new values to OnPropertyChanged before storing, but loading writes the fields
 * directly. The entity configuration is looked up by name once and then shared by all instances
 * through a static field. The nested __Columns class supplies PropertyItem objects, shared when
 * unaliased and built fresh when an alias is given.
 */
using System;
using System.Text;
using System.Data;
using System.Reflection;
using ZenbeVel.Common;

namespace Entities
{
    #region ProductsByCategory

    /// <summary>
    /// OR Mapping Object Model for [Products by Category] Table/View
    /// </summary>
    #region ProductsByCategory EntityArrayList
    /// <summary>
    /// Strong typed ProductsByCategoryArrayList that contains serveral ProductsByCategory.
    /// </summary>
    [Serializable] 
    public class ProductsByCategoryArrayList : EntityArrayList<ProductsByCategory>
    {
    }
    #endregion
    // The Property elements appear in the same order as the ordinals 0 to 4 used by
    // GetPropertyValues and both SetPropertyValues overloads, so adding or reordering a column
    // means changing all three together.
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.ProductsByCategory"" isReadOnly=""true"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Products by Category"" batchSize=""10"">
  <Properties>
    <Property name=""CategoryName"" type=""System.String"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CategoryName"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ProductName"" type=""System.String"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ProductName"" mappingColumnType=""System.String"" sqlType=""nvarchar(40)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""QuantityPerUnit"" type=""System.String"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""QuantityPerUnit"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""UnitsInStock"" type=""System.Int16"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UnitsInStock"" mappingColumnType=""System.Int16"" sqlType=""smallint"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Discontinued"" type=""System.Boolean"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Discontinued"" mappingColumnType=""System.Boolean"" sqlType=""bit"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    [Serializable()]
    public class ProductsByCategory : Entity
    {
        #region Define Entity Configuration 
        /// <summary>
        /// Static variable for Sharing Entity Configuration Info
        /// </summary>
        protected static EntityConfiguration _ProductsByCategoryEntityConfiguration = null;
        #endregion

        #region CategoryName
        // Loading writes these backing fields directly, so no OnPropertyChanged call happens while
        // a row is read.
        protected String _CategoryName;
        #endregion

        #region ProductName
        protected String _ProductName;
        #endregion

        #region QuantityPerUnit
        protected String _QuantityPerUnit;
        #endregion

        #region UnitsInStock
        // Holds 0 on a new instance, and keeps that value when the smallint column is null,
        // because a null column skips the assignment.
        protected Int16 _UnitsInStock;
        #endregion

        #region Discontinued
        protected Boolean _Discontinued;
        #endregion

        #region Equal
        // Two null references compare equal and a single null compares unequal. Otherwise the
        // result comes from the instance Equals below, so two distinct detached instances with
        // identical fields give false, while a == a gives true.
        public static bool operator ==(ProductsByCategory left, ProductsByCategory right)
        {
            // The static object.Equals is used here because writing left == null inside this
            // operator would call the operator again and recurse without end.
            if (ProductsByCategory.Equals(left, null))
            {
                if (ProductsByCategory.Equals(right, null))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return left.Equals(right);
            }
        }
        // Mirrors operator == with every result negated, so a != b always equals !(a == b).
        public static bool operator !=(ProductsByCategory left, ProductsByCategory right)
        {
            if (ProductsByCategory.Equals(left, null))
            {
                if (ProductsByCategory.Equals(right, null))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return !left.Equals(right);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Map To [CategoryName] Column
        /// </summary>
        public String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                // Runs before the assignment, so the field still holds the old value when both
                // values are passed in.
                OnPropertyChanged("CategoryName", _CategoryName, value);
                _CategoryName = value;
            }
        }

        /// <summary>
        /// Map To [ProductName] Column
        /// </summary>
        public String ProductName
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

        /// <summary>
        /// Map To [QuantityPerUnit] Column
        /// </summary>
        public String QuantityPerUnit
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

        /// <summary>
        /// Map To [UnitsInStock] Column
        /// </summary>
        public Int16 UnitsInStock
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

        /// <summary>
        /// Map To [Discontinued] Column
        /// </summary>
        public Boolean Discontinued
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
        #endregion

        #region Get Entity Configuration
        /// <summary>
        /// Get Entity Configuration Info
        /// </summary>
        /// <returns></returns>
        public override EntityConfiguration GetEntityConfiguration()
        {
            // A null lookup result is not cached, so the next call looks the name up again.
            if (_ProductsByCategoryEntityConfiguration == null)
            {
                _ProductsByCategoryEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.ProductsByCategory");
            }

            return _ProductsByCategoryEntityConfiguration;
        }
        #endregion

        #region Query Generate/Clean Functions
        /// <summary>
        /// Generate/Refresh Queries Based On Current Propeties
        /// </summary>
        /// <param name="includeLazyLoadQueries">Indicate Whether to Include LazyLoad Queries</param>
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
        }
        #endregion

        #region GetPropertyValues
        /// <summary>
        /// Implement For Optimized Performance
        /// </summary>
        /// <returns></returns>
        public override Object[] GetPropertyValues()
        {
            // Slot order follows the column ordinals; for example, UnitsInStock = 12 lands at
            // index 3 as a boxed Int16.
            Object[] values = new Object[5];
            values[0] = _CategoryName;
            values[1] = _ProductName;
            values[2] = _QuantityPerUnit;
            values[3] = _UnitsInStock;
            values[4] = _Discontinued;
            return values;
        }
        #endregion

        #region SetPropertyValues
        /// <summary>
        /// SetPropertyValues with IDataReader
        /// </summary>
        /// <param name="reader"></param>
        public override void SetPropertyValues(IDataReader reader)
        {
            // The reader's columns must come in the order CategoryName, ProductName,
            // QuantityPerUnit, UnitsInStock, Discontinued. A null column leaves the field's prior
            // value in place: null, 0 or false on a new instance, or the old row's value on a
            // reused one. A typed getter such as GetInt16 on a column of a different type throws
            // instead of converting.
            if (!reader.IsDBNull(0)) _CategoryName = reader.GetString(0);
            if (!reader.IsDBNull(1)) _ProductName = reader.GetString(1);
            if (!reader.IsDBNull(2)) _QuantityPerUnit = reader.GetString(2);
            if (!reader.IsDBNull(3)) _UnitsInStock = reader.GetInt16(3);
            if (!reader.IsDBNull(4)) _Discontinued = reader.GetBoolean(4);
            // Calls the override in this class, whose body is empty, so no queries are built here
            // unless a derived class overrides it.
            ReloadQueries(false);
        }

        /// <summary>
        /// SetPropertyValues with DataRow
        /// </summary>
        /// <param name="row"></param>
        public override void SetPropertyValues(DataRow row)
        {
            // The casts are unboxing conversions, so each cell must hold exactly the boxed type.
            // For example, a boxed Int32 value of 12 in column 3 throws InvalidCastException at
            // the (Int16) cast rather than being narrowed.
            if (!row.IsNull(0)) _CategoryName = (String)row[0];
            if (!row.IsNull(1)) _ProductName = (String)row[1];
            if (!row.IsNull(2)) _QuantityPerUnit = (String)row[2];
            if (!row.IsNull(3)) _UnitsInStock = (Int16)row[3];
            if (!row.IsNull(4)) _Discontinued = (Boolean)row[4];
            ReloadQueries(false);
        }
        #endregion

        #region GetHashCode/Equals
        /// <summary>
        /// OverRide GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is not computed from the five fields, so changing a field does not change
            // the value returned here.
            return base.GetHashCode();
        }

        /// <summary>
        /// Checks is two ProductsByCategory Object Equal
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The checks run cheapest first: null, then type, then identity, then attachment, and
            // only then the base comparison.
            if (obj == null)
            {
                return false;
            }
            // IsAssignableFrom also accepts instances of types derived from ProductsByCategory as
            // obj.
            if (!typeof(ProductsByCategory).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }

            if(object.ReferenceEquals(this,obj))
            {
                return true;
            }

            // When either side is not attached, two different objects are never equal, even when
            // every field matches; only the identity check above can return true for them.
            if (!isAttached || !((ProductsByCategory)obj).isAttached)
            {
                return false;
            }
            
            return base.Equals(obj);
        }
        #endregion

        #region __Alias/__ Proeprty Items
        // Each call returns a new __Columns carrying the alias, and every property read on it then
        // builds a new PropertyItem tagged with that alias.
        public static __Columns __Alias(String aliasName)
        {
            return new __Columns(aliasName);
        }
        // One shared unaliased instance; its getters return the same PropertyItem objects on every
        // read.
        public static __Columns _ = new __Columns();
        // Holds one template PropertyItem per column and an optional alias that decides whether
        // the templates are returned or copied.
        public class __Columns
        {
            /// <summary>
            /// Null for the shared instance and for the parameterless constructor, which selects
            /// the unaliased path in every getter.
            /// </summary>
            protected String aliasName;

            public __Columns(){}
            public __Columns(String aliasName)
            {
                this.aliasName = aliasName;
            }

            /// <summary>
            /// Template built from the property name and the entity's full name; aliased copies
            /// reuse its EntityConfiguration and PropertyConfiguration instead of resolving them
            /// again.
            /// </summary>
            protected PropertyItem _CategoryName = new PropertyItem("CategoryName", "Entities.ProductsByCategory");
            public PropertyItem CategoryName
            {
                get
                {
                    // For example, ProductsByCategory._.CategoryName returns this one template
                    // each time, while ProductsByCategory.__Alias("p").CategoryName builds a new
                    // item named CategoryName carrying alias "p".
                    if (aliasName == null)
                    {
                        return _CategoryName;
                    }
                    else
                    {
                        return new PropertyItem("CategoryName", this._CategoryName.EntityConfiguration, this._CategoryName.PropertyConfiguration, aliasName);
                    }
                }
            }
            /// <summary>
            /// Same template-or-copy rule as CategoryName, keyed on the ProductName property.
            /// </summary>
            protected PropertyItem _ProductName = new PropertyItem("ProductName", "Entities.ProductsByCategory");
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
                        return new PropertyItem("ProductName", this._ProductName.EntityConfiguration, this._ProductName.PropertyConfiguration, aliasName);
                    }
                }
            }
            /// <summary>
            /// Same template-or-copy rule, keyed on QuantityPerUnit.
            /// </summary>
            protected PropertyItem _QuantityPerUnit = new PropertyItem("QuantityPerUnit", "Entities.ProductsByCategory");
            public PropertyItem QuantityPerUnit
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _QuantityPerUnit;
                    }
                    else
                    {
                        return new PropertyItem("QuantityPerUnit", this._QuantityPerUnit.EntityConfiguration, this._QuantityPerUnit.PropertyConfiguration, aliasName);
                    }
                }
            }
            /// <summary>
            /// Same template-or-copy rule, keyed on UnitsInStock.
            /// </summary>
            protected PropertyItem _UnitsInStock = new PropertyItem("UnitsInStock", "Entities.ProductsByCategory");
            public PropertyItem UnitsInStock
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _UnitsInStock;
                    }
                    else
                    {
                        return new PropertyItem("UnitsInStock", this._UnitsInStock.EntityConfiguration, this._UnitsInStock.PropertyConfiguration, aliasName);
                    }
                }
            }
            /// <summary>
            /// Same template-or-copy rule, keyed on Discontinued, the last of the five columns.
            /// </summary>
            protected PropertyItem _Discontinued = new PropertyItem("Discontinued", "Entities.ProductsByCategory");
            public PropertyItem Discontinued
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _Discontinued;
                    }
                    else
                    {
                        // A new item is built on every read, so two reads of an aliased
                        // Discontinued give distinct objects.
                        return new PropertyItem("Discontinued", this._Discontinued.EntityConfiguration, this._Discontinued.PropertyConfiguration, aliasName);
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
