/*
 * Maps one row of the CustomerDemographics table to an object keyed by CustomerTypeID, with
 * CustomerDesc as its other column. Customers holds related Customer entities, which the embedded
 * configuration describes as a many-to-many query through the CustomerCustomerDemo link type. They
 * are loaded through the base Query call, either on first getter access or in ReloadQueries.
 * SetPropertyValues fills the two columns by position and then calls ReloadQueries(false), while
 * GetPropertyValues returns them in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;
using ZenbeVel.Common;

namespace Entities
{
/// <summary>
/// Object representation for database table [CustomerDemographics]
/// </summary>
[Serializable]
[EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"Entities.CustomerDemographic\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"CustomerDemographics\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"CustomerTypeID\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CustomerTypeID\" mappingColumnType=\"System.String\" sqlType=\"nchar(10)\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"CustomerDesc\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CustomerDesc\" mappingColumnType=\"System.String\" sqlType=\"ntext\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Customers\" type=\"Entities.CustomerArrayList\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryType=\"ManyToManyQuery\" isRelationKey=\"false\" relatedType=\"Entities.Customer\" relationType=\"Entities.CustomerCustomerDemo\" relatedForeignKey=\"CustomerID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Customers\" mappingColumnType=\"Entities.CustomerArrayList\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
public class CustomerDemographic : Entity
{
	// Shared by every instance; filled on the first GetEntityConfiguration call.
	protected static EntityConfiguration _CustomerDemographicEntityConfiguration;
	protected string _CustomerTypeID;
	protected string _CustomerDesc;
	// Null until the Customers getter or ReloadQueries assigns a list.
	protected CustomerArrayList _Customers;
	// The object casts avoid recursion: two nulls are equal, a null and an instance are not, and
	// otherwise Equals decides.
	public static bool operator == (CustomerDemographic left, CustomerDemographic right)
	{
		return (object)left == null ? (object)right == null : left.Equals(right);
	}
	
	public static bool operator != (CustomerDemographic left, CustomerDemographic right)
	{
		return !((object)left == null ? (object)right == null : left.Equals(right));
	}
	
	public string CustomerTypeID
	{
		get
		{
			return _CustomerTypeID;
		}
		set
		{
			// The notification runs before the field changes, so _CustomerTypeID still holds the
			// old key while it runs.
			OnPropertyChanged("CustomerTypeID",_CustomerTypeID, value);
			
		
			_CustomerTypeID = value;
		}	
	}
	
	public string CustomerDesc
	{
		get
		{
			return _CustomerDesc;
		}
		set
		{
			OnPropertyChanged("CustomerDesc",_CustomerDesc, value);
			
		
			_CustomerDesc = value;
		}	
	}
	
	public CustomerArrayList Customers
	{
		get
		{
			// Fetches the linked Customers when the base reports the query as not loaded. The
			// as-cast turns any result other than a Customer[] into null before AddRange.
			if(!IsQueryPropertyLoaded("Customers"))
			{
				CustomerArrayList newValue = new CustomerArrayList();
				newValue.AddRange(this.Query(typeof(Customer), "Customers", this) as Customer[]);               
				     
				this.OnQueryPropertyChanged("Customers", _Customers, newValue);
				
				_Customers = newValue;
			}
			// Keeps the getter from returning null: an empty list has its handlers bound under the
			// Customers name before it is stored.
			if(null == _Customers)
			{
				CustomerArrayList newOne = new CustomerArrayList();
				BindArrayListEventHandlers("Customers", newOne);
				_Customers = newOne;
			} 
			return _Customers;
		}
		set
		{
			// Reads the property, so the old value for the notification may first trigger the lazy
			// query.
			this.OnQueryPropertyChanged("Customers",Customers, value);
			_Customers = value;
		}	
	}
	
    public override EntityConfiguration GetEntityConfiguration()
    {
        // Lazy lookup by the fixed name "Entities.CustomerDemographic", cached for all instances.
        if (null == _CustomerDemographicEntityConfiguration)
        {
            _CustomerDemographicEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.CustomerDemographic");
        }
        return _CustomerDemographicEntityConfiguration;
    }
	
    public override void ReloadQueries(bool includeLazyLoadQueries) 
    {
	    
		// Equivalent to includeLazyLoadQueries || !IsLazyLoad(...). With false, as
		// SetPropertyValues passes, the query is skipped whenever the metadata reports Customers
		// as lazy.
		if(!(includeLazyLoadQueries == false && MetaDataManager.IsLazyLoad("Entities.CustomerDemographic", "Customers")))
		{
			CustomerArrayList arrayList = new CustomerArrayList();
			arrayList.AddRange(this.Query(typeof(Customer), "Customers", this) as Customer[]);               
			
			// Always replaces _Customers with a fresh list, even if one was already loaded.
			this.OnQueryPropertyChanged("Customers", _Customers, arrayList);
			_Customers = arrayList;
		}
	} 
	
	public override object[] GetPropertyValues()
	{
		// Holds the two mapped columns only; Customers is excluded.
		object[] values=new object[2];
		values[0] = _CustomerTypeID;
		values[1] = _CustomerDesc;
		
        return values;
    }
	
    // Column 0 becomes CustomerTypeID and column 1 CustomerDesc. A DBNull keeps the earlier value,
    // and no notifications are raised.
    public override void SetPropertyValues(IDataReader reader)
    {
		if(!reader.IsDBNull(0))
			_CustomerTypeID = reader.GetString(0);
		if(!reader.IsDBNull(1))
			_CustomerDesc = reader.GetString(1);
			
		ReloadQueries(false);
	}
	
    // Uses the same positional order; the string casts throw if a column holds another type.
    public override void SetPropertyValues(DataRow row)
    {
		if(!row.IsNull(0))
			_CustomerTypeID = (string)row[0];
		if(!row.IsNull(1))
			_CustomerDesc = (string)row[1];
			
		ReloadQueries(false);
	}
	
	public override int GetHashCode()
	{	
		return base.GetHashCode();
	}
	
	// Equal only when both objects are attached and their CustomerTypeID strings match; detached
	// objects are equal only to themselves.
	public override bool Equals(object obj)
	{
		if(obj==null)
			return false;
		if(!typeof(CustomerDemographic).IsAssignableFrom(obj.GetType()))
			return false;
		if(this == obj)
			return true;
		return (this.isAttached == true && ((CustomerDemographic)obj).isAttached == true && this.CustomerTypeID == ((CustomerDemographic)obj).CustomerTypeID);
	}
	
	// Each call returns a new __Columns whose items carry aliasName.
	public static __Columns __Alias(string aliasName)
	{
	    return new __Columns(aliasName);
	}
	
	public static __Columns _ = new __Columns();
	
    // Provides one PropertyItem per scalar column; Customers has no entry.
    public class __Columns
    {
		protected string aliasName;
		
		public __Columns()
		{
		}
		
		public __Columns(string aliasName)
		{
		    this.aliasName = aliasName;
		}
			
		public PropertyItem CustomerTypeID
		{
		    get
		    {
		        // Returns the stored item when unaliased, otherwise a new item copying its
		        // configurations plus the alias.
		        if (null == aliasName)
		        {
		            return _CustomerTypeID;
		        }
		        else
		        {
		            return new PropertyItem("CustomerTypeID", _CustomerTypeID.EntityConfiguration, _CustomerTypeID.PropertyConfiguration, aliasName);
		        }
		    }
		}
		
		
		protected PropertyItem _CustomerTypeID = new PropertyItem("CustomerTypeID", "Entities.CustomerDemographic");
			
		public PropertyItem CustomerDesc
		{
		    get
		    {
		        if (null == aliasName)
		        {
		            return _CustomerDesc;
		        }
		        else
		        {
		            return new PropertyItem("CustomerDesc", _CustomerDesc.EntityConfiguration, _CustomerDesc.PropertyConfiguration, aliasName);
		        }
		    }
		}
		
		
		protected PropertyItem _CustomerDesc = new PropertyItem("CustomerDesc", "Entities.CustomerDemographic");
		
	}
}
}
