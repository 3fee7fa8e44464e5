/*
 * Defines the Team entity and a typed list for it. Users is the collection of User rows that point
 * back to a team, and it is fetched by query the first time it is read. Setters report the old and
 * new value before storing, and row loading fills ID and Name by column position and then calls
 * ReloadQueries(false). Equality compares IDs only when both instances are attached. The nested
 * __Columns class supplies PropertyItem handles, with or without an alias, for building queries.
 */
#region Using directives

using System;
using System.Xml.Serialization;
using System.Data;

using ZenbeVel.Common;

#endregion
namespace One2Many
{
	#region TeamArrayList
	/// <summary>
	/// Typed collection of Team entities; it adds nothing beyond its generic base.
	/// </summary>
	[Serializable]
	public class TeamArrayList : EntityArrayList<Team>
	{
		#region Constructors
		
		public TeamArrayList() : base() { }
		
		#endregion
	}
	#endregion
	
	#region Team
	// The embedded configuration makes ID a read-only primary key. It declares Users as a lazy
	// query for User rows whose Team equals this ID, ordered by Name descending. The string names
	// passed to Query and OnPropertyChanged below are these same property names.
	[EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"One2Many.Team\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"one2many_fk_Team\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"ID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"Name\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Name\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"Users\" type=\"One2Many.UserArrayList\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"true\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"{Team} = @ID\" queryType=\"FkQuery\" queryOrderBy=\"{Name} DESC\" isRelationKey=\"false\" relatedType=\"One2Many.User\" relatedForeignKey=\"Team\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Users\" mappingColumnType=\"One2Many.UserArrayList\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
	[Serializable]
	public class Team: Entity
	{
		#region Static Fields
		protected static EntityConfiguration _TeamEntityConfiguration;
		#endregion
		
		#region Fields
		protected int _ID;
		protected string _Name;
		protected UserArrayList _Users;
		#endregion
		
		#region Operators
		public static bool operator == (Team left, Team right)
		{
			// The casts to object force a reference comparison, so the null checks do not re-enter
			// this operator. Two nulls are equal, null and non-null are not, and otherwise Equals
			// decides.
			return ((object)left == null)? (object)right == null : left.Equals(right);
		}
		
		public static bool operator != (Team left, Team right)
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
				// The change is reported before the field is overwritten, so the handler still
				// sees the previous value as old.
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
		public UserArrayList Users
		{
			get
			{
				// The first read runs the query and replaces whatever list was held, so that
				// access costs a database round trip.
				if(!IsQueryPropertyLoaded("Users"))
				{
					UserArrayList queryResult = new UserArrayList();
					queryResult.AddRange((User[]) Query(typeof(User), "Users", this));
					OnQueryPropertyChanged("Users", _Users, queryResult);
					_Users = queryResult;
				}
				
				// If the field is still null, an empty list with change handlers bound is stored,
				// so this getter never returns null.
				if(_Users == null)
				{
					UserArrayList emptyArray = new UserArrayList();
					BindArrayListEventHandlers("Users", emptyArray);
					_Users = emptyArray;
				}
				
				return _Users;
			}
			set
			{
				// Reading this.Users for the old value runs the lazy query if it has not run yet,
				// so an assignment can hit the database.
				OnQueryPropertyChanged("Users", this.Users, value);
				_Users = value;
			}
		}
		#endregion
		#region Methods
		public override EntityConfiguration GetEntityConfiguration()
		{
			if(_TeamEntityConfiguration == null)
			{
				_TeamEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2Many.Team");
			}
			return _TeamEntityConfiguration;
		}
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			// When lazy queries are excluded and metadata marks Users lazy, the list is left for
			// the getter to load. Otherwise it is queried again now.
			if(!includeLazyLoadQueries && MetaDataManager.IsLazyLoad("One2Many.Team", "Users"))
			{
				// nothing to do
			}
			else
			{
				UserArrayList queryResult = new UserArrayList();
				queryResult.AddRange((User[]) Query(typeof(User), "Users", this));
				OnQueryPropertyChanged("Users", _Users, queryResult);
				_Users = queryResult;
			}

		}
		// The order ID, Name matches the column positions read in SetPropertyValues. Users is not
		// a column and is left out.
		public override object[] GetPropertyValues()
		{
			object[] values = new object[2];
			values[0] = _ID;
			values[1] = _Name;
			return values;
		}
		public override void SetPropertyValues(IDataReader reader)
		{
			// A DBNull column leaves the field unchanged. For example, a reused instance keeps its
			// earlier Name when the row's Name is null.
			if(!reader.IsDBNull(0))
			{
				_ID = reader.GetInt32(0);
			}
			if(!reader.IsDBNull(1))
			{
				_Name = reader.GetString(1);
			}
			// Passing false means lazy relations such as Users are not fetched while rows are
			// read.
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
			if(!typeof(Team).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}
			// Here the operands are Team and object, so C# uses reference equality, not the Team
			// operator, and there is no recursion.
			if(this == obj)
			{
				return true;
			}
			// Distinct instances are equal only when both are attached and share an ID, as with
			// two attached Teams that both have ID 5. Unattached copies equal only themselves.
			return isAttached && ((Team)obj).isAttached && this.ID == ((Team)obj).ID;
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
			protected PropertyItem _ID = new PropertyItem("ID", "One2Many.Team");
			public PropertyItem ID 
			{
				get
				{
					// With no alias the shared cached item is returned; with an alias a new item
					// carrying that alias is built on each read.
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
			protected PropertyItem _Name = new PropertyItem("Name", "One2Many.Team");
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
			
			public __Columns()
			{
			}
			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}
		}
		// Shared, unaliased column set for writing query conditions, such as Team._.Name.
		public static __Columns _ = new __Columns();
		#endregion Columns class
	}
	#endregion
}
