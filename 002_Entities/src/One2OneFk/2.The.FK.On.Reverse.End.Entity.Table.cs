/*
 * Maps a user row onto an entity whose profile is loaded through a query on the profile table,
 * because the user row holds no profile column. The embedded configuration defines Profile as a
 * query for the profile whose User key equals this user's ID. Loading fills ID and Name from
 * column positions 0 and 1 and then runs ReloadQueries. GetPropertyValues returns the same two
 * values for saving. The __Columns type builds query references for ID and Name, optionally under
 * a table alias.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using ZenbeVel.Common;

namespace One2OneFk
{
    [EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"One2OneFk.User\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"one2one_fk_User\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"ID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"Name\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Name\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Profile\" type=\"One2OneFk.UserProfile\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"true\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"{User} = @ID\" queryType=\"FkQuery\" isRelationKey=\"false\" relatedType=\"One2OneFk.UserProfile\" relatedForeignKey=\"User\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Profile\" mappingColumnType=\"One2OneFk.UserProfile\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
    [Serializable]
	public class User : Entity
	{
		// Configuration shared by every User instance, fetched from MetaDataManager on first use
		// and cached.
		protected static EntityConfiguration _UserEntityConfiguration;
		
		protected int _ID;
		protected string _Name;
		protected UserProfile _Profile;
		
		public User() : base() {}
		
		// Null-safe equality: two nulls are equal, and otherwise Equals decides.
		public static bool operator == (User left, User right)
		{
			if ((object)left == null)
				return ((object)right == null);
			else return left.Equals(right);
		}

		public static bool operator != (User left, User right)
		{
			return !(left == right);
		}
		
		#region Properties
		
		public int ID 
		{
			get {return _ID;}
			set 
			{
				OnPropertyChanged("ID", _ID, value);
				_ID = value;
			}
		}

		public string Name 
		{
			get {return _Name;}
			set 
			{
				OnPropertyChanged("Name", _Name, value);
				_Name = value;
			}
		}

		#region Profile
		public UserProfile Profile
		{
			get
			{
				// Queries the matching profile only when the relation is not loaded yet, records
				// the change, then caches the result for later reads.
				if (IsQueryPropertyLoaded("Profile"))
				{
				}
				else
				{
					UserProfile _value = (UserProfile)(base.QueryOne(typeof(UserProfile),"Profile",this));
					this.OnQueryOnePropertyChanged("Profile",_Profile,_value);
					this._Profile = _value;
				}
				return this._Profile;
			}
			set
			{
				// Reading this.Profile first may run the query so the old value can be recorded;
				// no key is set here because the foreign key lives on the profile.
				this.OnQueryOnePropertyChanged("Profile",this.Profile,value);
				this._Profile = value;
			}
		}
		#endregion
		
		#endregion
		
		#region Inherited Methods
		public override EntityConfiguration GetEntityConfiguration()
		{
			if(_UserEntityConfiguration==null)
			{
				_UserEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2OneFk.User");;
			}
			return _UserEntityConfiguration;
		}
		
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			// Loads Profile eagerly only when lazy queries are included or the metadata marks
			// Profile as not lazy; the embedded configuration marks it as lazy.
			if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("One2OneFk.User","Profile"))
			{
				UserProfile _value = (UserProfile)(base.QueryOne(typeof(UserProfile),"Profile",this));
				this.OnQueryOnePropertyChanged("Profile",_Profile,_value);
				this._Profile = _value;
			}
		}
		
		// Profile has no column in this table, so only ID and Name are returned, in the order
		// SetPropertyValues reads them.
		public override object[] GetPropertyValues()
		{
			object[] array = new object[2];
			array[0] = _ID;
			array[1] = _Name;
			
			return array;
		}
		
		public override void SetPropertyValues(IDataReader reader)
		{
			// Null columns leave the field unchanged instead of clearing it.
			if (!reader.IsDBNull(0))
				_ID = reader.GetInt32(0);
			if (!reader.IsDBNull(1))
				_Name = reader.GetString(1);
			
			// Runs last, so any non-lazy Profile query sees the loaded ID.
			ReloadQueries(false);
		}
		
		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
				_ID = (int)row[0];
			if (!row.IsNull(1))
				_Name = (string)row[1];
			
			ReloadQueries(false);
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false; 

			if (!typeof(User).IsAssignableFrom(obj.GetType()))
				return false; 

			if ((object)this == obj)
				return true;

			// Two separate instances match only when both are attached and have the same ID;
			// detached copies are never equal.
			return (isAttached && ((User)obj).isAttached && this.ID == ((User)obj).ID);
		}
		#endregion
		
		#region Query
		static public __Columns _ = new __Columns();
		
		static public __Columns __Alias(string aliasName)
		{
			// Returns a column set whose items carry the given table alias.
			return new __Columns(aliasName);
		}
		
		public class __Columns
		{
			public __Columns() {}
			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}
			
			protected string aliasName;
			protected PropertyItem _ID =  new PropertyItem("ID", "One2OneFk.User");
			protected PropertyItem _Name =  new PropertyItem("Name", "One2OneFk.User");
			

			public PropertyItem ID
			{
				get 
				{
					// Reads without an alias share one item; aliased reads build a new item with
					// the same configuration plus the alias.
					if(aliasName==null)
						return _ID;
					return new PropertyItem("ID", _ID.EntityConfiguration, _ID.PropertyConfiguration, aliasName);
				}
			}

			public PropertyItem Name
			{
				get 
				{
					if(aliasName==null)
						return _Name;
					return new PropertyItem("Name", _Name.EntityConfiguration, _Name.PropertyConfiguration, aliasName);
				}
			}
			

		}
		#endregion
	}
}
