/*
 * Maps one row of the CustomerCustomerDemo link table to an object; the two key columns,
 * CustomerID and CustomerTypeID, together identify the row. The Customer and CustomerDemographic
 * properties each fetch one related entity through the base QueryOne call, either lazily in their
 * getters or eagerly in ReloadQueries. SetPropertyValues fills the two keys by column position
 * without change notifications and then calls ReloadQueries(false). GetPropertyValues returns the
 * same two keys in that order. Equality requires both objects to be attached and both keys to
 * match.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;
using ZenbeVel.Common;

namespace Entities
{
/// <summary>
/// Object representation for database table [CustomerCustomerDemo]
/// </summary>
[Serializable]
[EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"Entities.CustomerCustomerDemo\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"true\" mappingName=\"CustomerCustomerDemo\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"CustomerID\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"true\" relatedType=\"Entities.Customer\" relatedForeignKey=\"CustomerID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CustomerID\" mappingColumnType=\"System.String\" sqlType=\"nchar(5)\" isPrimaryKey=\"true\" isNotNull=\"false\" />\r\n    <Property name=\"CustomerTypeID\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"true\" relatedType=\"Entities.CustomerDemographic\" relatedForeignKey=\"CustomerTypeID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CustomerTypeID\" mappingColumnType=\"System.String\" sqlType=\"nchar(10)\" isPrimaryKey=\"true\" isNotNull=\"false\" />\r\n    <Property name=\"Customer\" type=\"Entities.Customer\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"CustomerID = @CustomerID\" queryType=\"CustomQuery\" isRelationKey=\"false\" relatedType=\"Entities.Customer\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Customer\" mappingColumnType=\"Entities.Customer\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"CustomerDemographic\" type=\"Entities.CustomerDemographic\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"CustomerTypeID = @CustomerTypeID\" queryType=\"CustomQuery\" isRelationKey=\"false\" relatedType=\"Entities.CustomerDemographic\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CustomerDemographic\" mappingColumnType=\"Entities.CustomerDemographic\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
public class CustomerCustomerDemo : Entity
{
	// Shared by every instance; filled on the first GetEntityConfiguration call.
	protected static EntityConfiguration _CustomerCustomerDemoEntityConfiguration;
	protected string _CustomerID;
	protected string _CustomerTypeID;
	// Null until the Customer getter or ReloadQueries assigns it.
	protected Customer _Customer;
	protected CustomerDemographic _CustomerDemographic;
	// The object casts keep the null checks out of Equals: null == null is true, and null against
	// an instance is false.
	public static bool operator == (CustomerCustomerDemo left, CustomerCustomerDemo right)
	{
		return (object)left == null ? (object)right == null : left.Equals(right);
	}
	
	public static bool operator != (CustomerCustomerDemo left, CustomerCustomerDemo right)
	{
		return !((object)left == null ? (object)right == null : left.Equals(right));
	}
	
	public string CustomerID
	{
		get
		{
			return _CustomerID;
		}
		set
		{
			// The notification precedes the assignment, so _CustomerID still holds the old key
			// while it runs.
			OnPropertyChanged("CustomerID",_CustomerID, value);
			
		
			_CustomerID = value;
		}	
	}
	
	public string CustomerTypeID
	{
		get
		{
			return _CustomerTypeID;
		}
		set
		{
			OnPropertyChanged("CustomerTypeID",_CustomerTypeID, value);
			
		
			_CustomerTypeID = value;
		}	
	}
	
	public Customer Customer
	{
		get
		{
			// When the base reports the query as not loaded, fetches a single Customer via the
			// Customer query configuration with this entity passed in. The cast is direct, so
			// QueryOne must return a Customer or null.
			if(!IsQueryPropertyLoaded("Customer"))
			{
				Customer newValue = (Customer)this.QueryOne(typeof(Customer), "Customer", this);               
				     
				this.OnQueryOnePropertyChanged("Customer", _Customer, newValue);
				
				_Customer = newValue;
			}
			// No empty fallback is created here, unlike the collection properties, so this can
			// return null.
			return _Customer;
		}
		set
		{
			// Reads this.Customer, so fetching the old value for the notification may first run
			// the lazy QueryOne above.
			this.OnQueryOnePropertyChanged("Customer",this.Customer, value);
			_Customer = value;
		}	
	}
	
	public CustomerDemographic CustomerDemographic
	{
		get
		{
			if(!IsQueryPropertyLoaded("CustomerDemographic"))
			{
				CustomerDemographic newValue = (CustomerDemographic)this.QueryOne(typeof(CustomerDemographic), "CustomerDemographic", this);               
				     
				this.OnQueryOnePropertyChanged("CustomerDemographic", _CustomerDemographic, newValue);
				
				_CustomerDemographic = newValue;
			}
			return _CustomerDemographic;
		}
		set
		{
			// Same pattern as the Customer setter: reading the property may load it before the
			// notification.
			this.OnQueryOnePropertyChanged("CustomerDemographic",this.CustomerDemographic, value);
			_CustomerDemographic = value;
		}	
	}
	
    public override EntityConfiguration GetEntityConfiguration()
    {
        if (null == _CustomerCustomerDemoEntityConfiguration)
        {
            // Lazy lookup by the fixed name "Entities.CustomerCustomerDemo", cached in the static
            // field.
            _CustomerCustomerDemoEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.CustomerCustomerDemo");
        }
        return _CustomerCustomerDemoEntityConfiguration;
    }
	
    public override void ReloadQueries(bool includeLazyLoadQueries) 
    {
	    
		// Each related entity is decided separately. With includeLazyLoadQueries false, a query
		// runs only if the metadata does not report that property as lazy; both are declared
		// isLazyLoad="true" in the embedded configuration. With true, both QueryOne calls run,
		// Customer first.
		if(includeLazyLoadQueries == true || !MetaDataManager.IsLazyLoad("Entities.CustomerCustomerDemo", "Customer"))
		{
			Customer oneValue = (Customer)this.QueryOne(typeof(Customer), "Customer", this);
			
			// Notifies with the previous field value before overwriting it, as the getter does.
			this.OnQueryOnePropertyChanged("Customer", _Customer, oneValue);
			_Customer = oneValue;
		}
	    
		if(includeLazyLoadQueries == true || !MetaDataManager.IsLazyLoad("Entities.CustomerCustomerDemo", "CustomerDemographic"))
		{
			CustomerDemographic oneValue = (CustomerDemographic)this.QueryOne(typeof(CustomerDemographic), "CustomerDemographic", this);
			
			this.OnQueryOnePropertyChanged("CustomerDemographic", _CustomerDemographic, oneValue);
			_CustomerDemographic = oneValue;
		}
	} 
	
	public override object[] GetPropertyValues()
	{
		// Only the two key columns; the related entities are not part of the row values.
		object[] values=new object[2];
		values[0] = _CustomerID;
		values[1] = _CustomerTypeID;
		
        return values;
    }
	
    // Column 0 becomes CustomerID and column 1 CustomerTypeID by position. A DBNull keeps the
    // field's earlier value, and no notifications are raised because the fields are written
    // directly.
    public override void SetPropertyValues(IDataReader reader)
    {
		if(!reader.IsDBNull(0))
			_CustomerID = reader.GetString(0);
		if(!reader.IsDBNull(1))
			_CustomerTypeID = reader.GetString(1);
			
		// Called after both keys are set so that any eager QueryOne sees them.
		ReloadQueries(false);
	}
	
    // Uses the same positional order as the reader overload; the string casts throw if a column
    // holds another type.
    public override void SetPropertyValues(DataRow row)
    {
		if(!row.IsNull(0))
			_CustomerID = (string)row[0];
		if(!row.IsNull(1))
			_CustomerTypeID = (string)row[1];
			
		ReloadQueries(false);
	}
	
	public override int GetHashCode()
	{	
		return base.GetHashCode();
	}
	
	// Composite-key equality: both objects must be attached and both key strings equal by value.
	// For example, two attached rows ("AB123", "T1") are equal, while rows differing only in
	// CustomerTypeID are not.
	public override bool Equals(object obj)
	{
		if(obj==null)
			return false;
		if(!typeof(CustomerCustomerDemo).IsAssignableFrom(obj.GetType()))
			return false;
		// Reference comparison, because obj is typed object.
		if(this == obj)
			return true;
		return (this.isAttached == true && ((CustomerCustomerDemo)obj).isAttached == true && this.CustomerID == ((CustomerCustomerDemo)obj).CustomerID && this.CustomerTypeID == ((CustomerCustomerDemo)obj).CustomerTypeID);
	}
	
	// Each call returns a new __Columns whose items carry aliasName.
	public static __Columns __Alias(string aliasName)
	{
	    return new __Columns(aliasName);
	}
	
	// Shared unaliased instance returning the same stored items on every access.
	public static __Columns _ = new __Columns();
	
    // Provides PropertyItems for the two key columns only; the related-entity properties have
    // none.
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
			
		public PropertyItem CustomerID
		{
		    get
		    {
		        // Without an alias the stored item is returned. With one, a new item copies its
		        // entity and property configuration and adds the alias.
		        if (null == aliasName)
		        {
		            return _CustomerID;
		        }
		        else
		        {
		            return new PropertyItem("CustomerID", _CustomerID.EntityConfiguration, _CustomerID.PropertyConfiguration, aliasName);
		        }
		    }
		}
		
		
		protected PropertyItem _CustomerID = new PropertyItem("CustomerID", "Entities.CustomerCustomerDemo");
			
		public PropertyItem CustomerTypeID
		{
		    get
		    {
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
		
		
		protected PropertyItem _CustomerTypeID = new PropertyItem("CustomerTypeID", "Entities.CustomerCustomerDemo");
		
	}
}
}
