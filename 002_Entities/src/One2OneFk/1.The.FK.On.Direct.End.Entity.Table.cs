/*
 * Maps a user-profile row, including a nullable foreign key to a user, onto an entity that tracks
 * changes and loads the related user lazily. The embedded XML configuration names the table, the
 * columns and the User query, which matches the user whose ID equals this row's key. Loading fills
 * the fields from column positions 0 to 2 and then runs ReloadQueries. GetPropertyValues returns
 * the values in that same order for saving. The two setters keep the key field _User_ID and the
 * cached _User object in step, and the nested __Columns type builds property references for
 * queries, optionally under a table alias.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using ZenbeVel.Common;

namespace One2OneFk
{
    /// <summary>
    /// Typed list for UserProfile entities, built on EntityArrayList.
    /// </summary>
    [Serializable]
    public class UserProfileArrayList : EntityArrayList<UserProfile>
    {
        public UserProfileArrayList() : base() {}
    }

    [EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"One2OneFk.UserProfile\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"one2one_fk_UserProfile\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"ID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"Content\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Content\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"User\" type=\"One2OneFk.User\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"true\" isLazyLoad=\"true\" queryWhere=\"{ID} = @User\" queryType=\"FkReverseQuery\" isRelationKey=\"false\" relatedType=\"One2OneFk.User\" relatedForeignKey=\"ID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"UserID\" mappingColumnType=\"System.Nullable`1[System.Int32]\" sqlType=\"int\" isPrimaryKey=\"false\" isNotNull=\"true\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
    [Serializable]
	public class UserProfile : Entity
	{
		// Configuration shared by all UserProfile instances, filled on the first
		// GetEntityConfiguration call and reused after that.
		protected static EntityConfiguration _UserProfileEntityConfiguration;
		
		protected int _ID;
		protected string _Content;
		protected User _User;
			  // Foreign-key value written to the UserID column; the User setter keeps it in step
			  // with _User.
			  protected System.Nullable<int> _User_ID;

		public UserProfile() : base() {}
		
		// Null-safe: two nulls are equal and one null is not; otherwise Equals decides.
		public static bool operator == (UserProfile left, UserProfile right)
		{
			if ((object)left == null)
				return ((object)right == null);
			else return left.Equals(right);
		}

		public static bool operator != (UserProfile left, UserProfile right)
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

		public string Content 
		{
			get {return _Content;}
			set 
			{
				OnPropertyChanged("Content", _Content, value);
				_Content = value;
			}
		}

			#region UserID
				public System.Nullable<int> UserID
				{
					get {return _User_ID;}
					set
					{
						// The change is recorded under the property name "User", which is the
						// configured property that owns the UserID column.
						OnPropertyChanged("User", _User_ID, value);
						_User_ID = value;
						
						// Marks the relation as unloaded, so the next User read queries again with
						// the new key instead of returning the old cached object.
						SetPropertyUnloaded("User");
					}
				}
				#endregion
				
				#region User
				public User User
				{
					get
					{
						// If the relation is not loaded yet, QueryOne fetches the matching user,
						// and the change is recorded before the result is cached; later reads
						// return the cache until the relation is unloaded or reloaded.
						if (IsQueryPropertyLoaded("User"))
						{
						}
						else
						{
							User _value = (User)(base.QueryOne(typeof(User),"User",this));
							this.OnQueryOnePropertyChanged("User",_User,_value);
							this._User = _value;
						}
						return this._User;
					}
					set
					{
						// Reading this.User here means an unloaded relation is queried once, so
						// that the old value can be recorded.
						this.OnQueryOnePropertyChanged("User",this.User,value);
						this._User = value;
						// Keeps the key in step: assigning a user with ID 7 sets _User_ID to 7,
						// and assigning null clears it.
						if(value == null)
						{
							this.OnPropertyChanged("User", _User_ID, null);
							this._User_ID = default(System.Nullable<int>);
						}
						else
						{
							this.OnPropertyChanged("User", _User_ID, value.ID);
							this._User_ID = new System.Nullable<int>(value.ID);
						}
					}
				}
				#endregion
		
		#endregion
		
		#region Inherited Methods
		public override EntityConfiguration GetEntityConfiguration()
		{
			if(_UserProfileEntityConfiguration==null)
			{
				_UserProfileEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2OneFk.UserProfile");;
			}
			return _UserProfileEntityConfiguration;
		}
		
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			// Runs the User query only when lazy queries are included or when the metadata says
			// User is not lazy; the embedded configuration marks User as lazy.
			if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("One2OneFk.UserProfile","User"))
			{
				User _value = (User)(base.QueryOne(typeof(User),"User",this));
				this.OnQueryOnePropertyChanged("User",_User,_value);
				this._User = _value;
			}
		}
		
		// The order ID, Content, UserID matches the column indexes read by SetPropertyValues.
		public override object[] GetPropertyValues()
		{
			object[] array = new object[3];
			array[0] = _ID;
			array[1] = _Content;
			array[2] = _User_ID;
			
			return array;
		}
		
		public override void SetPropertyValues(IDataReader reader)
		{
			// Null columns are skipped, so the field keeps its previous value instead of being
			// reset.
			if (!reader.IsDBNull(0))
				_ID = reader.GetInt32(0);
			if (!reader.IsDBNull(1))
				_Content = reader.GetString(1);
			if (!reader.IsDBNull(2))
				_User_ID = reader.GetInt32(2);
			
			// Runs after every column is read, so any non-lazy query sees the loaded key.
			ReloadQueries(false);
		}
		
		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
				_ID = (int)row[0];
			if (!row.IsNull(1))
				_Content = (string)row[1];
			if (!row.IsNull(2))
				_User_ID = (int)row[2];
			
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

			if (!typeof(UserProfile).IsAssignableFrom(obj.GetType()))
				return false; 

			if ((object)this == obj)
				return true;

			// Distinct instances are equal only when both are attached and share an ID; two
			// detached profiles with ID 5 are not equal.
			return (isAttached && ((UserProfile)obj).isAttached && this.ID == ((UserProfile)obj).ID);
		}
		#endregion
		
		#region Query
		// Column set without an alias, used to build queries on this entity.
		static public __Columns _ = new __Columns();
		
		static public __Columns __Alias(string aliasName)
		{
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
			protected PropertyItem _ID =  new PropertyItem("ID", "One2OneFk.UserProfile");
			protected PropertyItem _Content =  new PropertyItem("Content", "One2OneFk.UserProfile");
			/// <summary>
			/// Built from the property name "User", so UserID reaches the foreign-key column
			/// through that property's configuration.
			/// </summary>
			protected PropertyItem _UserID =  new PropertyItem("User", "One2OneFk.UserProfile");
				  
			  
			public PropertyItem ID
			{
				get 
				{
					// Without an alias the shared item is returned; otherwise a new item carries
					// the alias.
					if(aliasName==null)
						return _ID;
					return new PropertyItem("ID", _ID.EntityConfiguration, _ID.PropertyConfiguration, aliasName);
				}
			}

			public PropertyItem Content
			{
				get 
				{
					if(aliasName==null)
						return _Content;
					return new PropertyItem("Content", _Content.EntityConfiguration, _Content.PropertyConfiguration, aliasName);
				}
			}

						public User.__Columns User
						{
							get 
							{ 
								return new User.__Columns(string.Format("{0}_/*{1}*/", aliasName, "User"));
							}
						}
						public PropertyItem UserID
						{
							get 
							{
								if(aliasName==null)
									return _UserID;
								return new PropertyItem("User", _UserID.EntityConfiguration, _UserID.PropertyConfiguration, aliasName);
							}
						}
						

		}
		#endregion
	}
}
