/*
 * Defines the User entity, which has a nullable TeamID foreign key and a Team object fetched by
 * query, plus a typed list for it. The two are kept linked. Setting TeamID marks Team unloaded, so
 * the next read queries by the new key. Setting Team copies its ID into TeamID. Row loading fills
 * ID, Name and TeamID by column position and then calls ReloadQueries(false). The nested __Columns
 * exposes PropertyItem handles and a Team column set whose alias is derived from its own, for
 * conditions across the key.
 */
#region Using directives

using System;
using System.Xml.Serialization;
using System.Data;

using ZenbeVel.Common;

#endregion
namespace One2Many
{
	#region UserArrayList
	/// <summary>
	/// Typed collection of User entities; it is the type of Team.Users.
	/// </summary>
	[Serializable]
	public class UserArrayList : EntityArrayList<User>
	{
		#region Constructors
		
		public UserArrayList() : base() { }
		
		#endregion
	}
	#endregion
	
	#region User
	// Team maps to the nullable int column TeamID and is fetched by matching Team.ID to that
	// stored key. The single name Team covers both the key and the object.
	[EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"One2Many.User\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"one2many_fk_User\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"ID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"Name\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Name\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Team\" type=\"One2Many.Team\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"true\" isLazyLoad=\"true\" queryWhere=\"{ID} = @Team\" queryType=\"FkReverseQuery\" isRelationKey=\"false\" relatedType=\"One2Many.Team\" relatedForeignKey=\"ID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"TeamID\" mappingColumnType=\"System.Nullable`1[System.Int32]\" sqlType=\"int\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
	[Serializable]
	public class User: Entity
	{
		#region Static Fields
		protected static EntityConfiguration _UserEntityConfiguration;
		#endregion
		
		#region Fields
		protected int _ID;
		protected string _Name;
		protected Team _Team;
		// Holds the raw key. It can name a team while _Team is still unloaded or holds an earlier
		// object.
		protected Nullable<int> _Team_ID;
		#endregion
		
		#region Operators
		public static bool operator == (User left, User right)
		{
			return ((object)left == null)? (object)right == null : left.Equals(right);
		}
		
		public static bool operator != (User left, User right)
		{
			return !(left == right);
		}
		#endregion
		
		#region Properties
		public int ID 
		{ 
			get 
			{
				return _ID;
			}
			set 
			{
				OnPropertyChanged("ID", _ID, value);
				_ID = value;
			}
		}
		public string Name 
		{ 
			get 
			{
				return _Name;
			}
			set 
			{
				OnPropertyChanged("Name", _Name, value);
				_Name = value;
			}
		}
		public Nullable<int> TeamID 
		{ 
			get 
			{
				return _Team_ID;
			}
			set 
			{
				// The change is reported under the name Team, the same name the mapping uses for
				// the key column.
				OnPropertyChanged("Team", _Team_ID, value);
				_Team_ID = value;
				// Without this step, Team would keep returning the object loaded for the previous
				// key.
				SetPropertyUnloaded("Team");
			}
		}
		public Team Team
		{
			get
			{
				// QueryOne runs on the first read and again after TeamID marks the property
				// unloaded.
				if(!IsQueryPropertyLoaded("Team"))
				{
					Team queryResult = (Team) QueryOne(typeof(Team), "Team", this);
					OnQueryOnePropertyChanged("Team", _Team, queryResult);
					_Team = queryResult;
				}
				
				return _Team;
			}
			set
			{
				// Reading this.Team may run the query, so that the old object is known when the
				// change is reported.
				OnQueryOnePropertyChanged("Team", this.Team, value);
				_Team = value;
				// Keeps the key in step with the object. Null clears TeamID; assigning a team with
				// ID 7 sets TeamID to 7.
				if(value == null)
				{
					OnPropertyChanged("Team", _Team_ID, null);
					_Team_ID = null;
				}
				else
				{
					OnPropertyChanged("Team", _Team_ID, value.ID);
					_Team_ID = value.ID;
				}
			}
		}
		#endregion
		#region Methods
		public override EntityConfiguration GetEntityConfiguration()
		{
			if(_UserEntityConfiguration == null)
			{
				_UserEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2Many.User");
			}
			return _UserEntityConfiguration;
		}
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			if(!includeLazyLoadQueries && MetaDataManager.IsLazyLoad("One2Many.User", "Team"))
			{
				// nothing to do
			}
			else
			{
				Team queryResult = (Team) QueryOne(typeof(Team), "Team", this);
				OnQueryOnePropertyChanged("Team", _Team, queryResult);
				_Team = queryResult;
			}

		}
		public override object[] GetPropertyValues()
		{
			object[] values = new object[3];
			values[0] = _ID;
			values[1] = _Name;
			// The nullable key, not the Team object, is the third value, matching column 2 read
			// below.
			values[2] = _Team_ID;
			return values;
		}
		public override void SetPropertyValues(IDataReader reader)
		{
			if(!reader.IsDBNull(0))
			{
				_ID = reader.GetInt32(0);
			}
			if(!reader.IsDBNull(1))
			{
				_Name = reader.GetString(1);
			}
			// A DBNull key leaves _Team_ID as it was rather than resetting it to null.
			if(!reader.IsDBNull(2))
			{
				_Team_ID = reader.GetInt32(2);
			}
			ReloadQueries(false);
		}
		public override void SetPropertyValues(DataRow row)
		{
			if(!row.IsNull(0))
			{
				_ID = (System.Int32)row[0];
			}
			if(!row.IsNull(1))
			{
				_Name = (System.String)row[1];
			}
			if(!row.IsNull(2))
			{
				_Team_ID = (System.Int32)row[2];
			}
			// Passing false means Team, which is marked lazy, is not fetched while rows are read.
			ReloadQueries(false);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			if(!typeof(User).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}
			if(this == obj)
			{
				return true;
			}
			// Reference equality is checked first, then ID, and the ID comparison counts only when
			// both instances are attached.
			return isAttached && ((User)obj).isAttached && this.ID == ((User)obj).ID;
		}
		#endregion Methods
		#region Alias class
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName);
		}
		#endregion
		#region Columns class
		public class __Columns
		{
			protected string aliasName;
			protected PropertyItem _ID = new PropertyItem("ID", "One2Many.User");
			public PropertyItem ID 
			{
				get
				{
					if(aliasName == null)
					{
						return _ID;
					}
					else
					{
						return new PropertyItem("ID", _ID.EntityConfiguration, _ID.PropertyConfiguration, aliasName);
					}
				}
			}
			protected PropertyItem _Name = new PropertyItem("Name", "One2Many.User");
			public PropertyItem Name 
			{
				get
				{
					if(aliasName == null)
					{
						return _Name;
					}
					else
					{
						return new PropertyItem("Name", _Name.EntityConfiguration, _Name.PropertyConfiguration, aliasName);
					}
				}
			}
			public Team.__Columns Team
			{
				get
				{
					return new Team.__Columns(string.Format("{0}_/*{1}*/", aliasName, "Team"));
				}
			}
			/// <summary>
			/// Uses the property name Team, so it addresses the key column TeamID rather than the
			/// object.
			/// </summary>
			protected PropertyItem _TeamID = new PropertyItem("Team", "One2Many.User");
			public PropertyItem TeamID 
			{
				get
				{
					if(aliasName == null)
					{
						return _TeamID;
					}
					else
					{
						return new PropertyItem("Team", _TeamID.EntityConfiguration, _TeamID.PropertyConfiguration, aliasName);
					}
				}
			}
			
			public __Columns()
			{
			}
			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}
		}
		// Shared, unaliased column set, such as User._.TeamID, for query conditions.
		public static __Columns _ = new __Columns();
		#endregion Columns class
	}
	#endregion
}
