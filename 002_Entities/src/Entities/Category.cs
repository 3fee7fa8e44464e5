/*
 * Maps one row of the Categories table to an object: four scalar fields hold the column values,
 * and Products holds the related Product entities fetched through the base Entity's Query call.
 * Rows arrive through SetPropertyValues, which reads columns by position and writes the fields
 * without change notifications. It then calls ReloadQueries(false). GetPropertyValues returns the
 * same four fields in the same order. Public setters call OnPropertyChanged or
 * OnQueryPropertyChanged with the old and new value before storing, and the nested __Columns class
 * supplies a PropertyItem per scalar column, optionally tagged with an alias.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;
using System.ComponentModel;
using ZenbeVel.Common;

namespace Entities
{
/// <summary>
/// Object representation for database table [Categories]
/// </summary>
[Serializable]
[EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"Entities.Category\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"Categories\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"CategoryID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CategoryID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"CategoryName\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"CategoryName\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(15)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Description\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Description\" mappingColumnType=\"System.String\" sqlType=\"ntext\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Picture\" type=\"System.Byte[]\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Picture\" mappingColumnType=\"System.Byte[]\" sqlType=\"image\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Products\" type=\"Entities.ProductArrayList\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"{Category} = @CategoryID\" queryType=\"FkQuery\" isRelationKey=\"false\" relatedType=\"Entities.Product\" relatedForeignKey=\"Category\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Products\" mappingColumnType=\"Entities.ProductArrayList\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
public class Category : Entity
{
	// Shared by every Category instance; filled on the first GetEntityConfiguration call and
	// reused after that.
	protected static EntityConfiguration _CategoryEntityConfiguration;
	protected int _CategoryID;
	protected string _CategoryName;
	protected string _Description;
	protected byte[] _Picture;
	// Null until the Products getter or ReloadQueries assigns a list.
	protected ProductArrayList _Products;
	// The object casts make the null tests reference comparisons instead of recursive calls to
	// this operator. Two nulls are equal, a null and an instance are not, and otherwise Equals
	// decides.
	public static bool operator == (Category left, Category right)
	{
		return (object)left == null ? (object)right == null : left.Equals(right);
	}
	
	public static bool operator != (Category left, Category right)
	{
		return !((object)left == null ? (object)right == null : left.Equals(right));
	}
	
	public int CategoryID
	{
		get
		{
			return _CategoryID;
		}
		set
		{
			// The notification runs before the field is written, so _CategoryID still holds the
			// old value while it runs.
			OnPropertyChanged("CategoryID",_CategoryID, value);
			
		
			_CategoryID = value;
		}	
	}
	
	public string CategoryName
	{
		get
		{
			return _CategoryName;
		}
		set
		{
			OnPropertyChanged("CategoryName",_CategoryName, value);
			
		
			_CategoryName = value;
		}	
	}
	
	public string Description
	{
		get
		{
			return _Description;
		}
		set
		{
			OnPropertyChanged("Description",_Description, value);
			
		
			_Description = value;
		}	
	}
	
	public byte[] Picture
	{
		get
		{
			return _Picture;
		}
		set
		{
			OnPropertyChanged("Picture",_Picture, value);
			
		
			_Picture = value;
		}	
	}
	
	public ProductArrayList Products
	{
		get
		{
			// When the base reports the query as not loaded, fetches the related Product rows
			// using the Products query configuration, passing this entity to the query.
			if(!IsQueryPropertyLoaded("Products"))
			{
				ProductArrayList newValue = new ProductArrayList();
				// The result is cast with as, so anything other than a Product[] reaches AddRange
				// as null.
				newValue.AddRange(this.Query(typeof(Product), "Products", this) as Product[]);               
				     
				this.OnQueryPropertyChanged("Products", _Products, newValue);
				
				_Products = newValue;
			}
			// Keeps the getter from returning null: if nothing was assigned, an empty list has its
			// event handlers bound under the Products name before it is stored.
			if(null == _Products)
			{
				ProductArrayList newOne = new ProductArrayList();
				BindArrayListEventHandlers("Products", newOne);
				_Products = newOne;
			} 
			return _Products;
		}
		set
		{
			// Reads the Products property rather than the field, so fetching the old value for the
			// notification may first run the lazy query above.
			this.OnQueryPropertyChanged("Products",Products, value);
			_Products = value;
		}	
	}
	
    public override EntityConfiguration GetEntityConfiguration()
    {
        // Lazy lookup by the fixed name "Entities.Category"; later calls on any instance reuse the
        // static field.
        if (null == _CategoryEntityConfiguration)
        {
            _CategoryEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Category");
        }
        return _CategoryEntityConfiguration;
    }
	
    public override void ReloadQueries(bool includeLazyLoadQueries) 
    {
	    
		// Equivalent to includeLazyLoadQueries || !IsLazyLoad(...). With false, as
		// SetPropertyValues passes, the query runs only when the metadata does not report Products
		// as lazy; the embedded configuration declares it isLazyLoad="true", and in that case
		// loading waits for the getter.
		if(!(includeLazyLoadQueries == false && MetaDataManager.IsLazyLoad("Entities.Category", "Products")))
		{
			ProductArrayList arrayList = new ProductArrayList();
			arrayList.AddRange(this.Query(typeof(Product), "Products", this) as Product[]);               
			
			// Unlike the getter, this always replaces _Products with a fresh list, even when one
			// was already loaded.
			this.OnQueryPropertyChanged("Products", _Products, arrayList);
			_Products = arrayList;
		}
	} 
	
	public override object[] GetPropertyValues()
	{
		// Holds only the four mapped columns, in the order SetPropertyValues reads them; Products
		// is not included.
		object[] values=new object[4];
		values[0] = _CategoryID;
		values[1] = _CategoryName;
		values[2] = _Description;
		values[3] = _Picture;
		
        return values;
    }
	
    // Columns are read by position, so the reader must supply CategoryID, CategoryName,
    // Description, Picture in that order. A DBNull column leaves the existing field value in place
    // rather than clearing it. No notifications are raised because the fields are written
    // directly.
    public override void SetPropertyValues(IDataReader reader)
    {
		if(!reader.IsDBNull(0))
			_CategoryID = reader.GetInt32(0);
		if(!reader.IsDBNull(1))
			_CategoryName = reader.GetString(1);
		if(!reader.IsDBNull(2))
			_Description = reader.GetString(2);
		// Picture is read with GetValue and cast, so the column must yield a byte[].
		if(!reader.IsDBNull(3))
			_Picture = (byte[])reader.GetValue(3);
			
		// Runs after the scalars are set, so any non-lazy Products query sees the loaded key.
		ReloadQueries(false);
	}
	
    // Follows the same positional order as the IDataReader overload. The direct casts throw
    // InvalidCastException when a column holds another type, for example a long instead of an int
    // in column 0.
    public override void SetPropertyValues(DataRow row)
    {
		if(!row.IsNull(0))
			_CategoryID = (int)row[0];
		if(!row.IsNull(1))
			_CategoryName = (string)row[1];
		if(!row.IsNull(2))
			_Description = (string)row[2];
		if(!row.IsNull(3))
			_Picture = (byte[])row[3];
			
		ReloadQueries(false);
	}
	
	public override int GetHashCode()
	{	
		return base.GetHashCode();
	}
	
	// Key equality applies only when both objects are attached: two detached Category objects with
	// CategoryID 5 are unequal unless they are the same instance. Instances of subclasses pass the
	// type check.
	public override bool Equals(object obj)
	{
		if(obj==null)
			return false;
		if(!typeof(Category).IsAssignableFrom(obj.GetType()))
			return false;
		// obj is typed object here, so this is a reference comparison, not a call to the
		// overloaded ==.
		if(this == obj)
			return true;
		return (this.isAttached == true && ((Category)obj).isAttached == true && this.CategoryID == ((Category)obj).CategoryID);
	}
	
	// Each call returns a new __Columns whose properties produce PropertyItems tagged with
	// aliasName.
	public static __Columns __Alias(string aliasName)
	{
	    return new __Columns(aliasName);
	}
	
	// Shared unaliased instance; its properties return the same stored PropertyItem objects on
	// every access.
	public static __Columns _ = new __Columns();
	
    // Holds one PropertyItem per scalar column; Products has no entry.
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
			
		public PropertyItem CategoryID
		{
		    get
		    {
		        // Without an alias the stored item is returned. With one, a new item copies the
		        // stored item's entity and property configuration and adds the alias.
		        if (null == aliasName)
		        {
		            return _CategoryID;
		        }
		        else
		        {
		            return new PropertyItem("CategoryID", _CategoryID.EntityConfiguration, _CategoryID.PropertyConfiguration, aliasName);
		        }
		    }
		}
		
		
		/// <summary>
		/// Created once per __Columns instance, so each aliased instance also holds its own
		/// unaliased items.
		/// </summary>
		protected PropertyItem _CategoryID = new PropertyItem("CategoryID", "Entities.Category");
			
		public PropertyItem CategoryName
		{
		    get
		    {
		        if (null == aliasName)
		        {
		            return _CategoryName;
		        }
		        else
		        {
		            return new PropertyItem("CategoryName", _CategoryName.EntityConfiguration, _CategoryName.PropertyConfiguration, aliasName);
		        }
		    }
		}
		
		
		protected PropertyItem _CategoryName = new PropertyItem("CategoryName", "Entities.Category");
			
		public PropertyItem Description
		{
		    get
		    {
		        if (null == aliasName)
		        {
		            return _Description;
		        }
		        else
		        {
		            return new PropertyItem("Description", _Description.EntityConfiguration, _Description.PropertyConfiguration, aliasName);
		        }
		    }
		}
		
		
		protected PropertyItem _Description = new PropertyItem("Description", "Entities.Category");
			
		public PropertyItem Picture
		{
		    get
		    {
		        if (null == aliasName)
		        {
		            return _Picture;
		        }
		        else
		        {
		            return new PropertyItem("Picture", _Picture.EntityConfiguration, _Picture.PropertyConfiguration, aliasName);
		        }
		    }
		}
		
		
		protected PropertyItem _Picture = new PropertyItem("Picture", "Entities.Category");
		
	}
}
}
