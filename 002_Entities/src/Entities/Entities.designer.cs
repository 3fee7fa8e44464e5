namespace Entities
{
	using System;
	using System.Text;
	using ZenbeVel.Common;
	
	[Serializable]
	[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Customer"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Customers"" batchSize=""10"">
  <Properties>
    <Property name=""CustomerID"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CustomerID"" mappingColumnType=""System.String"" sqlType=""nchar(5)"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""CompanyName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CompanyName"" mappingColumnType=""System.String"" sqlType=""nvarchar(40)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ContactName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ContactName"" mappingColumnType=""System.String"" sqlType=""nvarchar(30)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ContactTitle"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ContactTitle"" mappingColumnType=""System.String"" sqlType=""nvarchar(30)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Address"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Address"" mappingColumnType=""System.String"" sqlType=""nvarchar(60)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""City"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""City"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Region"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Region"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""PostalCode"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""PostalCode"" mappingColumnType=""System.String"" sqlType=""nvarchar(10)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Country"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Country"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Phone"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Phone"" mappingColumnType=""System.String"" sqlType=""nvarchar(24)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Fax"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Fax"" mappingColumnType=""System.String"" sqlType=""nvarchar(24)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""CustomerDemographics"" type=""Entities.CustomerDemographic"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryType=""ManyToManyQuery"" isRelationKey=""false"" relatedType=""Entities.CustomerDemographic"" relationType=""Entities.CustomerCustomerDemo"" relatedForeignKey=""CustomerTypeID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CustomerDemographics"" mappingColumnType=""Entities.CustomerDemographic"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Orders"" type=""Entities.OrderArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{Customer} = @CustomerID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""Entities.Order"" relatedForeignKey=""Customer"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Orders"" mappingColumnType=""Entities.OrderArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	/// <summary>
	/// Customer entity.
	/// </summary>
	public class Customer : ZenbeVel.Common.Entity
	{
		protected static EntityConfiguration _CustomerEntityConfiguration;
		
		// member variables.
		protected string _CustomerID;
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
		protected CustomerDemographic _CustomerDemographics;
		protected OrderArrayList _Orders;
	
		
		public static bool operator == (Customer left, Customer right)
		{
			return ((object)left == null) ? ((object)right == null) : left.Equals(right);
		}
		
		public static bool operator != (Customer left, Customer right)
		{
			return !(left == right);
		}
		
		
		
		/// <summary>
		/// CustomerID property.
		/// </summary>
		public string CustomerID
		{
			get
			{
				return _CustomerID;
			}
			
			set
			{
				OnPropertyChanged("CustomerID", _CustomerID, value);
				_CustomerID = value;
			}
		}
		
		/// <summary>
		/// CompanyName property.
		/// </summary>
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
		
		/// <summary>
		/// ContactName property.
		/// </summary>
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
		
		/// <summary>
		/// ContactTitle property.
		/// </summary>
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
		
		/// <summary>
		/// Address property.
		/// </summary>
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
		
		/// <summary>
		/// City property.
		/// </summary>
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
		
		/// <summary>
		/// Region property.
		/// </summary>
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
		
		/// <summary>
		/// PostalCode property.
		/// </summary>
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
		
		/// <summary>
		/// Country property.
		/// </summary>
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
		
		/// <summary>
		/// Phone property.
		/// </summary>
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
		
		/// <summary>
		/// Fax property.
		/// </summary>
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
	
		/// <summary>
		/// CustomerDemographics property.
		/// </summary>
		public CustomerDemographic CustomerDemographics
		{
			get
			{
				if (IsQueryPropertyLoaded("CustomerDemographics"))
				{
		            return _CustomerDemographics;
				}

				CustomerDemographic ___temp_value = (CustomerDemographic)QueryOne(typeof(CustomerDemographic), "CustomerDemographics", this);
				
				OnQueryOnePropertyChanged("CustomerDemographics", _CustomerDemographics, ___temp_value);
				_CustomerDemographics = ___temp_value;
				return _CustomerDemographics;
			}
			
			set
			{
				OnQueryOnePropertyChanged("CustomerDemographics", CustomerDemographics, value);
				_CustomerDemographics = value;
			}
		}

		/// <summary>
		/// Orders property.
		/// </summary>
		public OrderArrayList Orders
		{
		    get
		    {
				if (!IsQueryPropertyLoaded("Orders"))
				{
					OrderArrayList __ListTemp_value = new OrderArrayList();
	            	__ListTemp_value.AddRange((Order[])Query(typeof(Order), "Orders", this));

		            OnQueryPropertyChanged("Orders", _Orders, __ListTemp_value);
		            _Orders = __ListTemp_value;
		        }

		        if (_Orders == null)
		        {
	            	OrderArrayList __ListTemp_value = new OrderArrayList();
		            BindArrayListEventHandlers("Orders", __ListTemp_value);
			        _Orders = __ListTemp_value;
		        }
		        
                return _Orders;
		    }
		    
		    set
		    {
		        OnQueryPropertyChanged("Orders", Orders, value);
		        _Orders = value;
			}
		}


		/// <summary>
		/// Get this entity's EntityConfiguration object.
		/// </summary>
		/// <returns></returns>
		public override EntityConfiguration GetEntityConfiguration()
		{
            if (_CustomerEntityConfiguration == null)
            {
                _CustomerEntityConfiguration = ZenbeVel.Common.MetaDataManager.GetEntityConfiguration("Entities.Customer");
            }
			return _CustomerEntityConfiguration;
		}
		

		/// <summary>
		/// Reload all query (or lazy load query) data for this Customer.
		/// </summary>
		/// <param name="includeLazyLoadQueries">whether include lazy load queries or not</param>
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Customer", "CustomerDemographics"))
			{
				// refetch CustomerDemographics query.
				CustomerDemographic ___temp_value = (CustomerDemographic)QueryOne(typeof(CustomerDemographic), "CustomerDemographics", this);
				
				OnQueryOnePropertyChanged("CustomerDemographics", _CustomerDemographics, ___temp_value);
				_CustomerDemographics = ___temp_value;
			}

			if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Customer", "Orders"))
			{
				// refetch Orders collection.
				OrderArrayList __ListTemp_value = new OrderArrayList();
	            __ListTemp_value.AddRange((Order[])Query(typeof(Order), "Orders", this));

		        OnQueryPropertyChanged("Orders", _Orders, __ListTemp_value);
		        _Orders = __ListTemp_value;
			}
		}


		/// <summary>
		/// Returns an object array standing for the values of the properties or members for this Customer.
		/// </summary>
		/// <returns>object array contains current Customer's values</returns>
		public override object[] GetPropertyValues()
		{
			return new object[]{
				_CustomerID,
				_CompanyName,
				_ContactName,
				_ContactTitle,
				_Address,
				_City,
				_Region,
				_PostalCode,
				_Country,
				_Phone,
				_Fax};
		}
		

		/// <summary>
		/// Fill this Customer with data in a IDataReader.
		/// </summary>
		/// <param name="reader">a reader to access the data</param>
		public override void SetPropertyValues(System.Data.IDataReader reader)
		{
			if (!reader.IsDBNull(0))
				_CustomerID = reader.GetString(0);
			if (!reader.IsDBNull(1))
				_CompanyName = reader.GetString(1);
			if (!reader.IsDBNull(2))
				_ContactName = reader.GetString(2);
			if (!reader.IsDBNull(3))
				_ContactTitle = reader.GetString(3);
			if (!reader.IsDBNull(4))
				_Address = reader.GetString(4);
			if (!reader.IsDBNull(5))
				_City = reader.GetString(5);
			if (!reader.IsDBNull(6))
				_Region = reader.GetString(6);
			if (!reader.IsDBNull(7))
				_PostalCode = reader.GetString(7);
			if (!reader.IsDBNull(8))
				_Country = reader.GetString(8);
			if (!reader.IsDBNull(9))
				_Phone = reader.GetString(9);
			if (!reader.IsDBNull(10))
				_Fax = reader.GetString(10);
			ReloadQueries(false);
		}
		

		/// <summary>
		/// Fill this Customer with data in a DataRow.
		/// </summary>
		/// <param name="row">a row of a DataTable which contains data in related columns</param>
		public override void SetPropertyValues(System.Data.DataRow row)
		{
			if (!row.IsNull(0))
				_CustomerID = (string)row[0];
			if (!row.IsNull(1))
				_CompanyName = (string)row[1];
			if (!row.IsNull(2))
				_ContactName = (string)row[2];
			if (!row.IsNull(3))
				_ContactTitle = (string)row[3];
			if (!row.IsNull(4))
				_Address = (string)row[4];
			if (!row.IsNull(5))
				_City = (string)row[5];
			if (!row.IsNull(6))
				_Region = (string)row[6];
			if (!row.IsNull(7))
				_PostalCode = (string)row[7];
			if (!row.IsNull(8))
				_Country = (string)row[8];
			if (!row.IsNull(9))
				_Phone = (string)row[9];
			if (!row.IsNull(10))
				_Fax = (string)row[10];
			ReloadQueries(false);
		}


		/// <summary>
		/// Serves as a hash function for a Customer entity.
		/// </summary>
		/// <returns>A hash code for the current Customer.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (!typeof(Customer).IsAssignableFrom(obj.GetType())) return false;
			if (object.ReferenceEquals(this, obj)) return true;

			return this.isAttached && ((Customer)obj).isAttached && CustomerID == ((Customer)obj).CustomerID;
		}

		/// <summary>
		/// Used to support strong type query: Customer.__Alias("a").CustomerID == 1
		/// </summary>
		/// <returns>Returns a new __Columns object for this entity type.</returns>
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName);
		}
		
    	public class __Columns
		{
		    protected string aliasName;
		    
			protected PropertyItem _CustomerID = new PropertyItem("CustomerID", "Entities.Customer");
			protected PropertyItem _CompanyName = new PropertyItem("CompanyName", "Entities.Customer");
			protected PropertyItem _ContactName = new PropertyItem("ContactName", "Entities.Customer");
			protected PropertyItem _ContactTitle = new PropertyItem("ContactTitle", "Entities.Customer");
			protected PropertyItem _Address = new PropertyItem("Address", "Entities.Customer");
			protected PropertyItem _City = new PropertyItem("City", "Entities.Customer");
			protected PropertyItem _Region = new PropertyItem("Region", "Entities.Customer");
			protected PropertyItem _PostalCode = new PropertyItem("PostalCode", "Entities.Customer");
			protected PropertyItem _Country = new PropertyItem("Country", "Entities.Customer");
			protected PropertyItem _Phone = new PropertyItem("Phone", "Entities.Customer");
			protected PropertyItem _Fax = new PropertyItem("Fax", "Entities.Customer");
			
			public __Columns()
			{
			}
			
			public __Columns(string aliasName)
			{
			    this.aliasName = aliasName;
			}
			
			public PropertyItem CustomerID
			{
			    get
			    {
			        if (aliasName == null)
			        {
			            return _CustomerID;
			        }
			        else
			        {
			            return new PropertyItem("CustomerID", _CustomerID.EntityConfiguration, _CustomerID.PropertyConfiguration, aliasName);
			        }
			    }
			}
			
			public PropertyItem CompanyName
			{
			    get
			    {
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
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
			        if (aliasName == null)
			        {
			            return _Fax;
			        }
			        else
			        {
			            return new PropertyItem("Fax", _Fax.EntityConfiguration, _Fax.PropertyConfiguration, aliasName);
			        }
			    }
			}
		}
		
		public static __Columns _ = new __Columns();
	}

	[Serializable]
	public class EmployeeArrayList : EntityArrayList<Employee>
	{
	}
}
