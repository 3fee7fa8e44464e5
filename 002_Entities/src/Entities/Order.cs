/*
 * Maps one row of an Orders table to an Order entity and back, using the XML mapping embedded on
 * the class. Scalar columns live in protected fields behind properties that report each change to
 * OnPropertyChanged before storing the new value. The three many-to-one links (Customer, Employee,
 * Shipper) each keep a foreign-key value and a lazily queried entity, and the two collections
 * (OrderDetails, Products) are lazily queried lists. SetPropertyValues fills the fields by column
 * position and then calls ReloadQueries(false), and GetPropertyValues returns the same fourteen
 * columns in the same order. The nested __Columns class hands out PropertyItem descriptors,
 * optionally tagged with an alias, for naming Order's properties in queries.
 */
using System;
using System.Text;
using ZenbeVel.Common;
using System.Data;

namespace Entities
{
    // The embedded configuration maps Order to the Orders table with OrderID as the read-only
    // primary key. It declares five query properties, all marked isLazyLoad="true". Customer,
    // Employee and Shipper are FkReverseQuery lookups on the foreign-key columns CustomerID,
    // EmployeeID and ShipVia. OrderDetails is an FkQuery on OrderID, and Products is a
    // ManyToManyQuery through OrderDetail on ProductID. Column order in SetPropertyValues and
    // GetPropertyValues follows the order of the non-collection properties listed here.
    [Serializable()]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Order"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Orders"" batchSize=""10"">
  <Properties>
    <Property name=""OrderID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""OrderID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Customer"" type=""Entities.Customer"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{CustomerID} = @Customer"" queryType=""FkReverseQuery"" isRelationKey=""false"" relatedType=""Entities.Customer"" relatedForeignKey=""CustomerID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CustomerID"" mappingColumnType=""System.String"" sqlType=""nchar(5)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Employee"" type=""Entities.Employee"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{EmployeeID} = @Employee"" queryType=""FkReverseQuery"" isRelationKey=""false"" relatedType=""Entities.Employee"" relatedForeignKey=""EmployeeID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""EmployeeID"" mappingColumnType=""System.Nullable`1[System.Int32]"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""OrderDate"" type=""System.Nullable`1[System.DateTime]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""OrderDate"" mappingColumnType=""System.Nullable`1[System.DateTime]"" sqlType=""datetime"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""RequiredDate"" type=""System.Nullable`1[System.DateTime]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""RequiredDate"" mappingColumnType=""System.Nullable`1[System.DateTime]"" sqlType=""datetime"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ShippedDate"" type=""System.Nullable`1[System.DateTime]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShippedDate"" mappingColumnType=""System.Nullable`1[System.DateTime]"" sqlType=""datetime"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Shipper"" type=""Entities.Shipper"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{ShipperID} = @Shipper"" queryType=""FkReverseQuery"" isRelationKey=""false"" relatedType=""Entities.Shipper"" relatedForeignKey=""ShipperID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipVia"" mappingColumnType=""System.Nullable`1[System.Int32]"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Freight"" type=""System.Nullable`1[System.Decimal]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Freight"" mappingColumnType=""System.Nullable`1[System.Decimal]"" sqlType=""decimal"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ShipName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipName"" mappingColumnType=""System.String"" sqlType=""nvarchar(40)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ShipAddress"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipAddress"" mappingColumnType=""System.String"" sqlType=""nvarchar(60)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ShipCity"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipCity"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ShipRegion"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipRegion"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ShipPostalCode"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipPostalCode"" mappingColumnType=""System.String"" sqlType=""nvarchar(10)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ShipCountry"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ShipCountry"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""OrderDetails"" type=""Entities.OrderDetailArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{OrderID} = @OrderID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""Entities.OrderDetail"" relatedForeignKey=""OrderID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""OrderDetails"" mappingColumnType=""Entities.OrderDetailArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Products"" type=""Entities.ProductArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryType=""ManyToManyQuery"" isRelationKey=""false"" relatedType=""Entities.Product"" relationType=""Entities.OrderDetail"" relatedForeignKey=""ProductID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Products"" mappingColumnType=""Entities.ProductArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class Order : Entity
    {
        // Static, so every Order instance shares the one configuration that GetEntityConfiguration
        // fetches on first use.
        static protected EntityConfiguration _OrderEntityConfiguration;
        protected System.Int32 _OrderID;
        protected Customer _Customer;
        // Holds the Customer foreign key apart from _Customer, so an order can carry and persist
        // the key without the Customer entity ever being queried; the Customer setter and the
        // CustomerID setter keep the two in step.
        protected System.String _Customer_CustomerID;
        protected Employee _Employee;
        // Nullable because the EmployeeID column allows NULL; this is what GetPropertyValues
        // writes in slot 2 in place of the Employee entity.
        protected System.Nullable<System.Int32> _Employee_EmployeeID;
        protected System.Nullable<System.DateTime> _OrderDate;
        protected System.Nullable<System.DateTime> _RequiredDate;
        protected System.Nullable<System.DateTime> _ShippedDate;
        protected Shipper _Shipper;
        // Foreign key for the Shipper link; the embedded mapping stores it in the ShipVia column,
        // not in a column named ShipperID.
        protected System.Nullable<System.Int32> _Shipper_ShipperID;
        protected System.Nullable<System.Decimal> _Freight;
        protected System.String _ShipName;
        protected System.String _ShipAddress;
        protected System.String _ShipCity;
        protected System.String _ShipRegion;
        protected System.String _ShipPostalCode;
        protected System.String _ShipCountry;
        // Stays null until the OrderDetails getter or ReloadQueries fills it; the getter never
        // hands out null even when this field is null.
        protected OrderDetailArrayList _OrderDetails;
        protected ProductArrayList _Products;
        public Order() : base() { }
        // Casting to object forces reference comparison against null, so the null test does not
        // call back into this operator. With two nulls the result is true; with only the left null
        // it is false; otherwise it defers to Equals.
        public static bool operator ==(Order left, Order right)
        {
            return ((object)left == null) ? ((object)right == null) : left.Equals(right);
        }

        // Mirror image of operator ==, with the same object casts to avoid recursion. Example:
        // left null and right non-null gives true.
        public static bool operator !=(Order left, Order right)
        {
            return ((object)left == null) ? ((object)right != null) : !left.Equals(right);
        }

        public System.Int32 OrderID
        {
            get { return _OrderID; }
            // OnPropertyChanged receives the old and new values before the field is overwritten,
            // so the old value is still readable at the moment of the call.
            set
            {
                OnPropertyChanged("OrderID", _OrderID, value);
                _OrderID = value;
            }
        }

        public System.String CustomerID
        {
            get { return _Customer_CustomerID; }
            // The change is reported under the relation name "Customer", not "CustomerID", because
            // the mapping ties the CustomerID column to the Customer property.
            set
            {
                OnPropertyChanged("Customer", _Customer_CustomerID, value);
                _Customer_CustomerID = value;
                // Uses the same "Customer" key that the Customer getter tests with
                // IsQueryPropertyLoaded, so after the key changes, the next read of Customer can
                // run QueryOne against the new key instead of returning the entity cached for the
                // old one.
                SetPropertyUnloaded("Customer");
            }

        }
        
        public Customer Customer
        {
            get
            {
                // The lookup runs only when the property is not flagged as loaded. QueryOne is
                // given this order, and the mapping's queryWhere "{CustomerID} = @Customer"
                // matches the related Customer row. A null result is stored as is, so the getter
                // may return null.
                if (!IsQueryPropertyLoaded("Customer"))
                {
                    Customer _tmp = (Customer)QueryOne(typeof(Customer), "Customer", this);
                    OnQueryOnePropertyChanged("Customer", _Customer, _tmp);
                    _Customer = _tmp;
                }
                return _Customer;
            }
            set
            {
                // Reads this.Customer rather than _Customer, so a lazy load can fire first and the
                // change notification gets the actually loaded old entity. Setting the property
                // can therefore run a query.
                OnQueryOnePropertyChanged("Customer", this.Customer, value);
                _Customer = value;
                // Keeps the foreign key consistent with the entity just assigned. Assigning null
                // clears the key, and assigning a customer copies its CustomerID. Each path
                // reports the key change under "Customer" before writing the field.
                if (value == null) {
                    OnPropertyChanged("Customer", _Customer_CustomerID, null);
                    _Customer_CustomerID = null;
                }
                else {
                    OnPropertyChanged("Customer", _Customer_CustomerID, value.CustomerID);
                    _Customer_CustomerID = value.CustomerID;
                }
            }
        }

        public System.Nullable<System.Int32> EmployeeID
        {
            get { return _Employee_EmployeeID; }
            set
            {
                // Same pattern as CustomerID: the change is reported under "Employee", the stored
                // key is replaced, and the Employee query is flagged unloaded so the next read can
                // re-query.
                OnPropertyChanged("Employee", _Employee_EmployeeID, value);
                _Employee_EmployeeID = value;
                SetPropertyUnloaded("Employee");
            }

        }
        
        public Employee Employee
        {
            get
            {
                // Lazily resolves the employee through QueryOne with the mapping's "{EmployeeID} =
                // @Employee" condition, and only when the "Employee" query is not flagged as
                // loaded.
                if (!IsQueryPropertyLoaded("Employee"))
                {
                    Employee _tmp = (Employee)QueryOne(typeof(Employee), "Employee", this);
                    OnQueryOnePropertyChanged("Employee", _Employee, _tmp);
                    _Employee = _tmp;
                }
                return _Employee;
            }
            set
            {
                // Going through the getter may trigger the lazy query before the old value is
                // reported.
                OnQueryOnePropertyChanged("Employee", this.Employee, value);
                _Employee = value;
                // default(Nullable<int>) is null, so clearing the employee leaves EmployeeID
                // without a value; otherwise the key is copied from the assigned employee.
                if (value == null) {
                    OnPropertyChanged("Employee", _Employee_EmployeeID, null);
                    _Employee_EmployeeID = default(System.Nullable<System.Int32>);
                }
                else {
                    OnPropertyChanged("Employee", _Employee_EmployeeID, value.EmployeeID);
                    _Employee_EmployeeID = value.EmployeeID;
                }
            }
        }

        public System.Nullable<System.DateTime> OrderDate
        {
            get { return _OrderDate; }
            set
            {
                // Plain nullable column with no related query: report the change, then store.
                OnPropertyChanged("OrderDate", _OrderDate, value);
                _OrderDate = value;
            }
        }

        public System.Nullable<System.DateTime> RequiredDate
        {
            get { return _RequiredDate; }
            set
            {
                OnPropertyChanged("RequiredDate", _RequiredDate, value);
                _RequiredDate = value;
            }
        }

        public System.Nullable<System.DateTime> ShippedDate
        {
            get { return _ShippedDate; }
            set
            {
                OnPropertyChanged("ShippedDate", _ShippedDate, value);
                _ShippedDate = value;
            }
        }

        public System.Nullable<System.Int32> ShipperID
        {
            get { return _Shipper_ShipperID; }
            set
            {
                // Reported under "Shipper", the property mapped to the ShipVia column. It then
                // flags the Shipper query unloaded so a later read can look up the shipper for the
                // new key.
                OnPropertyChanged("Shipper", _Shipper_ShipperID, value);
                _Shipper_ShipperID = value;
                SetPropertyUnloaded("Shipper");
            }

        }
        
        public Shipper Shipper
        {
            get
            {
                // Lazy lookup with the mapping's "{ShipperID} = @Shipper" condition, run only when
                // the "Shipper" query is not flagged as loaded.
                if (!IsQueryPropertyLoaded("Shipper"))
                {
                    Shipper _tmp = (Shipper)QueryOne(typeof(Shipper), "Shipper", this);
                    OnQueryOnePropertyChanged("Shipper", _Shipper, _tmp);
                    _Shipper = _tmp;
                }
                return _Shipper;
            }
            set
            {
                // The getter call here can issue a query before the old value is reported.
                OnQueryOnePropertyChanged("Shipper", this.Shipper, value);
                _Shipper = value;
                // Keeps _Shipper_ShipperID in step with the assigned shipper: null clears it,
                // otherwise the shipper's own ShipperID is copied.
                if (value == null) {
                    OnPropertyChanged("Shipper", _Shipper_ShipperID, null);
                    _Shipper_ShipperID = default(System.Nullable<System.Int32>);
                }
                else {
                    OnPropertyChanged("Shipper", _Shipper_ShipperID, value.ShipperID);
                    _Shipper_ShipperID = value.ShipperID;
                }
            }
        }

        public System.Nullable<System.Decimal> Freight
        {
            get { return _Freight; }
            set
            {
                // Decimal freight, nullable to match the column; no conversion or rounding is done
                // here.
                OnPropertyChanged("Freight", _Freight, value);
                _Freight = value;
            }
        }

        public System.String ShipName
        {
            get { return _ShipName; }
            set
            {
                // The mapping gives this column nvarchar(40), but no length check is made in this
                // setter.
                OnPropertyChanged("ShipName", _ShipName, value);
                _ShipName = value;
            }
        }

        public System.String ShipAddress
        {
            get { return _ShipAddress; }
            set
            {
                OnPropertyChanged("ShipAddress", _ShipAddress, value);
                _ShipAddress = value;
            }
        }

        public System.String ShipCity
        {
            get { return _ShipCity; }
            set
            {
                OnPropertyChanged("ShipCity", _ShipCity, value);
                _ShipCity = value;
            }
        }

        public System.String ShipRegion
        {
            get { return _ShipRegion; }
            set
            {
                OnPropertyChanged("ShipRegion", _ShipRegion, value);
                _ShipRegion = value;
            }
        }

        public System.String ShipPostalCode
        {
            get { return _ShipPostalCode; }
            set
            {
                OnPropertyChanged("ShipPostalCode", _ShipPostalCode, value);
                _ShipPostalCode = value;
            }
        }

        public System.String ShipCountry
        {
            get { return _ShipCountry; }
            set
            {
                OnPropertyChanged("ShipCountry", _ShipCountry, value);
                _ShipCountry = value;
            }
        }

        public OrderDetailArrayList OrderDetails
        {
            get
            {
                // On first read the matching OrderDetail rows are queried with "{OrderID} =
                // @OrderID" and copied into a fresh list. The change is then reported against the
                // previous list, which may be null.
                if (!IsQueryPropertyLoaded("OrderDetails"))
                {
                    OrderDetailArrayList _tmp = new OrderDetailArrayList();
                    _tmp.AddRange((OrderDetail[])Query(typeof(OrderDetail), "OrderDetails", this));
                    OnQueryPropertyChanged("OrderDetails", _OrderDetails, _tmp);
                    _OrderDetails = _tmp;
                }

                // Catches the case where the query is flagged loaded but the field is null, for
                // example after the setter stored null. The getter substitutes an empty list with
                // event handlers bound, so callers never receive null.
                if (_OrderDetails == null)
                {
                    _OrderDetails = new OrderDetailArrayList();
                    BindArrayListEventHandlers("OrderDetails", _OrderDetails);
                }
                
                return _OrderDetails;
            }
            set {
                // Reading this.OrderDetails first can trigger the lazy query, so the notification
                // compares against the loaded list. The value itself may be null; the getter then
                // replaces it with an empty list on the next read.
                OnQueryPropertyChanged("OrderDetails", this.OrderDetails, value);
                _OrderDetails = value;
            }
        }

        public ProductArrayList Products
        {
            get
            {
                // Products is a many-to-many query that goes through OrderDetail rather than a
                // foreign-key column on Orders, so it has no key field or key property on this
                // class.
                if (!IsQueryPropertyLoaded("Products"))
                {
                    ProductArrayList _tmp = new ProductArrayList();
                    _tmp.AddRange((Product[])Query(typeof(Product), "Products", this));
                    OnQueryPropertyChanged("Products", _Products, _tmp);
                    _Products = _tmp;
                }

                // Same fallback as OrderDetails: an empty, handler-bound list replaces null, so
                // the getter never returns null.
                if (_Products == null)
                {
                    _Products = new ProductArrayList();
                    BindArrayListEventHandlers("Products", _Products);
                }
                
                return _Products;
            }
            set {
                // The getter runs before the assignment, so the old value passed to
                // OnQueryPropertyChanged is the loaded list and not an unloaded null.
                OnQueryPropertyChanged("Products", this.Products, value);
                _Products = value;
            }
        }

        #region System implementation
        public override EntityConfiguration GetEntityConfiguration()
        {
            // Fetched once by the name "Entities.Order" and then reused from the static field by
            // all instances.
            if(_OrderEntityConfiguration == null)
            {
                _OrderEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Order");
            }
            return _OrderEntityConfiguration;
        }

        /// <summary>
        /// Reload the queries of this entity, when you need reload the latest data.
        /// </summary>
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
            // Unlike the property getters, this does not consult IsQueryPropertyLoaded; each
            // included query is re-run and its field replaced. With includeLazyLoadQueries false,
            // only properties that MetaDataManager reports as not lazy are reloaded, and the
            // embedded mapping marks all five as lazy.
            if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Order", "Customer")) {
                    Customer _tmp = (Customer)QueryOne(typeof(Customer), "Customer", this);
                    OnQueryOnePropertyChanged("Customer", _Customer, _tmp);
                    _Customer = _tmp;
            }

            // Same reload rule as Customer, applied to the Employee lookup.
            if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Order", "Employee")) {
                    Employee _tmp = (Employee)QueryOne(typeof(Employee), "Employee", this);
                    OnQueryOnePropertyChanged("Employee", _Employee, _tmp);
                    _Employee = _tmp;
            }

            // Same reload rule, applied to the Shipper lookup on the ShipVia key.
            if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Order", "Shipper")) {
                    Shipper _tmp = (Shipper)QueryOne(typeof(Shipper), "Shipper", this);
                    OnQueryOnePropertyChanged("Shipper", _Shipper, _tmp);
                    _Shipper = _tmp;
            }

            // The reloaded list is always a new, non-null list, but unlike the getter's fallback,
            // this path does not call BindArrayListEventHandlers itself.
            if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Order", "OrderDetails")) {
                    OrderDetailArrayList _tmp = new OrderDetailArrayList();
                    _tmp.AddRange((OrderDetail[])Query(typeof(OrderDetail), "OrderDetails", this));
                    OnQueryPropertyChanged("OrderDetails", _OrderDetails, _tmp);
                    _OrderDetails = _tmp;
            }

            // Re-runs the many-to-many Products query under the same lazy-load rule as the other
            // four.
            if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Order", "Products")) {
                    ProductArrayList _tmp = new ProductArrayList();
                    _tmp.AddRange((Product[])Query(typeof(Product), "Products", this));
                    OnQueryPropertyChanged("Products", _Products, _tmp);
                    _Products = _tmp;
            }
        }
        
        /// <summary>
        /// Get all properties' values of this entity
        /// </summary>
        /// <returns>All properties' values of this entity</returns>
        public override object[] GetPropertyValues()
        {
            // Fourteen slots, one per mapped column, in the same order SetPropertyValues reads
            // them. The related entities and collections are left out, and foreign keys stand in
            // for Customer, Employee and Shipper. Slot 0 is OrderID, 1 CustomerID, 2 EmployeeID, 6
            // the ShipVia key, 7 Freight, and 8 to 13 the shipping strings.
            object[] values = new object[14];
            values[0] = _OrderID;
            values[1] = _Customer_CustomerID;
            values[2] = _Employee_EmployeeID;
            values[3] = _OrderDate;
            values[4] = _RequiredDate;
            values[5] = _ShippedDate;
            values[6] = _Shipper_ShipperID;
            values[7] = _Freight;
            values[8] = _ShipName;
            values[9] = _ShipAddress;
            values[10] = _ShipCity;
            values[11] = _ShipRegion;
            values[12] = _ShipPostalCode;
            values[13] = _ShipCountry;
            return values;
        }

        /// <summary>
        /// Set all values of properties to this entity with the values in the data reader, by column order.
        /// </summary>
        public override void SetPropertyValues(IDataReader reader)
        {
           // Reads columns strictly by position 0 to 13, so the reader's SELECT must list columns
           // in the order of GetPropertyValues. A DBNull column leaves the field untouched rather
           // than clearing it, so reloading into an existing object can keep an old value where
           // the row now holds NULL.
           if(!reader.IsDBNull(0)) {
                _OrderID = (reader.GetInt32(0));
            }
            if(!reader.IsDBNull(1)) {
                _Customer_CustomerID = (reader.GetString(1));
            }
            if(!reader.IsDBNull(2)) {
                _Employee_EmployeeID = (reader.GetInt32(2));
            }
            if(!reader.IsDBNull(3)) {
                // The three date columns go through the inherited GetDateTime helper instead of
                // reader.GetDateTime, unlike the other typed columns.
                _OrderDate = (GetDateTime(reader, 3));
            }
            if(!reader.IsDBNull(4)) {
                _RequiredDate = (GetDateTime(reader, 4));
            }
            if(!reader.IsDBNull(5)) {
                _ShippedDate = (GetDateTime(reader, 5));
            }
            if(!reader.IsDBNull(6)) {
                _Shipper_ShipperID = (reader.GetInt32(6));
            }
            if(!reader.IsDBNull(7)) {
                _Freight = (reader.GetDecimal(7));
            }
            if(!reader.IsDBNull(8)) {
                _ShipName = (reader.GetString(8));
            }
            if(!reader.IsDBNull(9)) {
                _ShipAddress = (reader.GetString(9));
            }
            if(!reader.IsDBNull(10)) {
                _ShipCity = (reader.GetString(10));
            }
            if(!reader.IsDBNull(11)) {
                _ShipRegion = (reader.GetString(11));
            }
            if(!reader.IsDBNull(12)) {
                _ShipPostalCode = (reader.GetString(12));
            }
            if(!reader.IsDBNull(13)) {
                _ShipCountry = (reader.GetString(13));
            }

            // Runs after every field is set, so any non-lazy related query uses the freshly read
            // keys, such as CustomerID and OrderID.
            ReloadQueries(false);
       }
        
        /// <summary>
        /// Set all values of properties to this entity with the values in the data row, by column order.
        /// </summary>
        public override void SetPropertyValues(DataRow row)
        {
            // Same positional layout as the IDataReader overload. The direct casts unbox, so each
            // column's stored type must be exactly Int32, String or Decimal; any other type, such
            // as Int64 for column 0, throws InvalidCastException.
            if(!row.IsNull(0)) {
                _OrderID = (System.Int32)(row[0]);
            }
            if(!row.IsNull(1)) {
                _Customer_CustomerID = (System.String)(row[1]);
            }
            if(!row.IsNull(2)) {
                _Employee_EmployeeID = (System.Int32)(row[2]);
            }
            // Dates pass through the same GetDateTime helper as the reader path, here in its
            // DataRow overload.
            if(!row.IsNull(3)) {
                _OrderDate = (GetDateTime(row, 3));
            }
            if(!row.IsNull(4)) {
                _RequiredDate = (GetDateTime(row, 4));
            }
            if(!row.IsNull(5)) {
                _ShippedDate = (GetDateTime(row, 5));
            }
            if(!row.IsNull(6)) {
                _Shipper_ShipperID = (System.Int32)(row[6]);
            }
            if(!row.IsNull(7)) {
                _Freight = (System.Decimal)(row[7]);
            }
            if(!row.IsNull(8)) {
                _ShipName = (System.String)(row[8]);
            }
            if(!row.IsNull(9)) {
                _ShipAddress = (System.String)(row[9]);
            }
            if(!row.IsNull(10)) {
                _ShipCity = (System.String)(row[10]);
            }
            if(!row.IsNull(11)) {
                _ShipRegion = (System.String)(row[11]);
            }
            if(!row.IsNull(12)) {
                _ShipPostalCode = (System.String)(row[12]);
            }
            if(!row.IsNull(13)) {
                _ShipCountry = (System.String)(row[13]);
            }

            // As in the reader overload, related queries reload only after all the key fields have
            // been filled.
            ReloadQueries(false);
       }
       
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Null and any object not assignable to Order are never equal to this order;
            // subclasses of Order pass the type check.
            if (obj == null)
            {
                return false;
            }

            if (!typeof(Order).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }

            // With this typed as Order and obj as object, the Order operator does not apply, so
            // this is a plain reference comparison and cannot recurse into Equals.
            if (this == obj)
            {
                return true;
            }

            // Two distinct objects are equal only if both are attached and share an OrderID.
            // Example: two attached orders with OrderID 10248 compare equal. If either one is
            // detached, the two are equal only when they are the same reference.
            if (isAttached && ((Order)obj).isAttached && this.OrderID == ((Order)obj).OrderID)
            {
                return true;
            }
            
            return false;            
        }

        // Shared unaliased descriptor set: with aliasName null, each property returns its cached
        // PropertyItem instead of building a new one.
        public static __Columns @_ = new __Columns();

        // Names Order's properties as PropertyItem descriptors. An aliased instance, from __Alias
        // or from a parent's navigation property, builds a new PropertyItem on each read. That
        // item carries the alias and reuses the cached item's EntityConfiguration and
        // PropertyConfiguration.
        public class __Columns
        {
            protected string aliasName;
            public __Columns() : base() { }
            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }

            /// <summary>
            /// Created once per __Columns instance and bound to the "Entities.Order" configuration;
            /// the aliased branch below borrows its configuration objects.
            /// </summary>
            protected PropertyItem _OrderID =  new PropertyItem("OrderID", "Entities.Order");
            public PropertyItem OrderID {
                get { 
                    if (aliasName == null) 
                        return _OrderID; 
                    else
                        return new PropertyItem("OrderID", _OrderID.EntityConfiguration, _OrderID.PropertyConfiguration, aliasName);
                }
            }
            
            public Customer.__Columns Customer
            {
                get
                {
                    return new Customer.__Columns(String.Format("{0}_/*{1}*/", aliasName, "Customer"));
                }
            }
                    
            /// <summary>
            /// Uses the property name "Customer" because the CustomerID column belongs to the
            /// Customer property in the mapping; there is no separate "CustomerID" property entry.
            /// </summary>
            protected PropertyItem _CustomerID = new PropertyItem("Customer", "Entities.Order");
            public PropertyItem CustomerID {
                get { 
                    if (aliasName == null) 
                        return _CustomerID; 
                    else
                        return new PropertyItem("Customer", _CustomerID.EntityConfiguration, _CustomerID.PropertyConfiguration, aliasName);
                }
            }
            
            public Employee.__Columns Employee
            {
                get
                {
                    return new Employee.__Columns(String.Format("{0}_/*{1}*/", aliasName, "Employee"));
                }
            }
                    
            /// <summary>
            /// Bound to the "Employee" property, which owns the EmployeeID column in the mapping.
            /// </summary>
            protected PropertyItem _EmployeeID = new PropertyItem("Employee", "Entities.Order");
            public PropertyItem EmployeeID {
                get { 
                    if (aliasName == null) 
                        return _EmployeeID; 
                    else
                        return new PropertyItem("Employee", _EmployeeID.EntityConfiguration, _EmployeeID.PropertyConfiguration, aliasName);
                }
            }
            
            /// <summary>
            /// Simple column descriptor: cached when unaliased, rebuilt with the alias otherwise.
            /// </summary>
            protected PropertyItem _OrderDate = new PropertyItem("OrderDate", "Entities.Order");
            public PropertyItem OrderDate {
                get { 
                    if (aliasName == null) 
                        return _OrderDate; 
                    else
                        return new PropertyItem("OrderDate", _OrderDate.EntityConfiguration, _OrderDate.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _RequiredDate = new PropertyItem("RequiredDate", "Entities.Order");
            public PropertyItem RequiredDate {
                get { 
                    if (aliasName == null) 
                        return _RequiredDate; 
                    else
                        return new PropertyItem("RequiredDate", _RequiredDate.EntityConfiguration, _RequiredDate.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _ShippedDate = new PropertyItem("ShippedDate", "Entities.Order");
            public PropertyItem ShippedDate {
                get { 
                    if (aliasName == null) 
                        return _ShippedDate; 
                    else
                        return new PropertyItem("ShippedDate", _ShippedDate.EntityConfiguration, _ShippedDate.PropertyConfiguration, aliasName);
                }
            }
            
            public Shipper.__Columns Shipper
            {
                get
                {
                    return new Shipper.__Columns(String.Format("{0}_/*{1}*/", aliasName, "Shipper"));
                }
            }
                    
            /// <summary>
            /// Named "Shipper" because that property owns the ShipVia column in the mapping.
            /// </summary>
            protected PropertyItem _ShipperID = new PropertyItem("Shipper", "Entities.Order");
            public PropertyItem ShipperID {
                get { 
                    if (aliasName == null) 
                        return _ShipperID; 
                    else
                        return new PropertyItem("Shipper", _ShipperID.EntityConfiguration, _ShipperID.PropertyConfiguration, aliasName);
                }
            }
            
            /// <summary>
            /// Same cached-or-aliased rule as the other scalar descriptors.
            /// </summary>
            protected PropertyItem _Freight = new PropertyItem("Freight", "Entities.Order");
            public PropertyItem Freight {
                get { 
                    if (aliasName == null) 
                        return _Freight; 
                    else
                        return new PropertyItem("Freight", _Freight.EntityConfiguration, _Freight.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _ShipName = new PropertyItem("ShipName", "Entities.Order");
            public PropertyItem ShipName {
                get { 
                    if (aliasName == null) 
                        return _ShipName; 
                    else
                        return new PropertyItem("ShipName", _ShipName.EntityConfiguration, _ShipName.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _ShipAddress = new PropertyItem("ShipAddress", "Entities.Order");
            public PropertyItem ShipAddress {
                get { 
                    if (aliasName == null) 
                        return _ShipAddress; 
                    else
                        return new PropertyItem("ShipAddress", _ShipAddress.EntityConfiguration, _ShipAddress.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _ShipCity = new PropertyItem("ShipCity", "Entities.Order");
            public PropertyItem ShipCity {
                get { 
                    if (aliasName == null) 
                        return _ShipCity; 
                    else
                        return new PropertyItem("ShipCity", _ShipCity.EntityConfiguration, _ShipCity.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _ShipRegion = new PropertyItem("ShipRegion", "Entities.Order");
            public PropertyItem ShipRegion {
                get { 
                    if (aliasName == null) 
                        return _ShipRegion; 
                    else
                        return new PropertyItem("ShipRegion", _ShipRegion.EntityConfiguration, _ShipRegion.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _ShipPostalCode = new PropertyItem("ShipPostalCode", "Entities.Order");
            public PropertyItem ShipPostalCode {
                get { 
                    if (aliasName == null) 
                        return _ShipPostalCode; 
                    else
                        return new PropertyItem("ShipPostalCode", _ShipPostalCode.EntityConfiguration, _ShipPostalCode.PropertyConfiguration, aliasName);
                }
            }
            
            protected PropertyItem _ShipCountry = new PropertyItem("ShipCountry", "Entities.Order");
            public PropertyItem ShipCountry {
                get { 
                    if (aliasName == null) 
                        return _ShipCountry; 
                    else
                        return new PropertyItem("ShipCountry", _ShipCountry.EntityConfiguration, _ShipCountry.PropertyConfiguration, aliasName);
                }
            }
        }
        
        // Returns a new, independent descriptor set each call, so two aliases of Order, such as
        // "a" and "b", can be used side by side; passing null gives the same unaliased behaviour
        // as @_.
        public static __Columns __Alias(string aliasName)
        {
            return new __Columns(aliasName);
        }
        #endregion
    }
}
