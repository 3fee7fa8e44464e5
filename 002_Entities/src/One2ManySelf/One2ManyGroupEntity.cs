/*
 * Defines a self-referencing Group entity and a typed list for it. Each group holds a nullable
 * parent key, a parent fetched by query, and a list of child groups whose parent key equals its
 * ID. Setting ParentGroupID marks the parent unloaded, and setting ParentGroup copies its ID into
 * the key. Row loading fills ID, Name and the parent key by position, then calls
 * ReloadQueries(false). That call reloads the child list and then the parent, each only when it is
 * not marked lazy or when lazy queries are requested. __Columns offers aliased PropertyItem
 * handles and a nested column set for the parent.
 */
#region Using directives

using System;
using System.Xml.Serialization;
using System.Data;

using ZenbeVel.Common;

#endregion
namespace One2ManySelf
{
	#region GroupArrayList
	/// <summary>
	/// Typed collection of Group entities, used for ChildGroups.
	/// </summary>
	[Serializable]
	public class GroupArrayList : EntityArrayList<Group>
	{
		#region Constructors
		
		public GroupArrayList() : base() { }
		
		#endregion
	}
	#endregion
	
	#region Group
	// ChildGroups selects groups whose ParentGroup equals this ID and is marked to be ignored in
	// serialization. ParentGroup maps to the column ParentID and fetches the group whose ID equals
	// that key.
	[EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"One2ManySelf.Group\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"one2many_fk_self_Group\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"ID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"Name\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Name\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"ChildGroups\" type=\"One2ManySelf.GroupArrayList\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"true\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"{ParentGroup} = @ID\" queryType=\"FkQuery\" isRelationKey=\"false\" relatedType=\"One2ManySelf.Group\" relatedForeignKey=\"ParentGroup\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"true\" mappingName=\"ChildGroups\" mappingColumnType=\"One2ManySelf.GroupArrayList\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"ParentGroup\" type=\"One2ManySelf.Group\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"true\" isLazyLoad=\"true\" queryWhere=\"{ID} = @ParentGroup\" queryType=\"FkReverseQuery\" isRelationKey=\"false\" relatedType=\"One2ManySelf.Group\" relatedForeignKey=\"ID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ParentID\" mappingColumnType=\"System.Nullable`1[System.Int32]\" sqlType=\"int\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
	[Serializable]
	public class Group: Entity
	{
		#region Static Fields
		// Shared by all Group instances; it is filled on the first GetEntityConfiguration call and
		// reused afterwards.
		protected static EntityConfiguration _GroupEntityConfiguration;
		#endregion
		
		#region Fields
		protected int _ID;
		protected string _Name;
		protected GroupArrayList _ChildGroups;
		protected Group _ParentGroup;
		// Raw parent key. The ParentGroup setter writes null here when no parent is assigned.
		protected Nullable<int> _ParentGroup_ID;
		#endregion
		
		#region Operators
		public static bool operator == (Group left, Group right)
		{
			return ((object)left == null)? (object)right == null : left.Equals(right);
		}
		
		public static bool operator != (Group left, Group right)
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
		// XmlSerializer skips this property, so serializing a group never calls this getter and
		// never runs the child query.
		[XmlIgnore]
		public GroupArrayList ChildGroups
		{
			get
			{
				// The first read queries the groups whose parent key is this ID and replaces the
				// held list.
				if(!IsQueryPropertyLoaded("ChildGroups"))
				{
					GroupArrayList queryResult = new GroupArrayList();
					queryResult.AddRange((Group[]) Query(typeof(Group), "ChildGroups", this));
					OnQueryPropertyChanged("ChildGroups", _ChildGroups, queryResult);
					_ChildGroups = queryResult;
				}
				
				// If the field is still null, an empty list with handlers bound is stored, so
				// callers never receive null.
				if(_ChildGroups == null)
				{
					GroupArrayList emptyArray = new GroupArrayList();
					BindArrayListEventHandlers("ChildGroups", emptyArray);
					_ChildGroups = emptyArray;
				}
				
				return _ChildGroups;
			}
			set
			{
				// Reading this.ChildGroups for the old value can run the child query before the
				// assignment.
				OnQueryPropertyChanged("ChildGroups", this.ChildGroups, value);
				_ChildGroups = value;
			}
		}
		public Nullable<int> ParentGroupID 
		{ 
			get 
			{
				return _ParentGroup_ID;
			}
			set 
			{
				// The change is reported under ParentGroup, the property name the mapping gives
				// the ParentID column.
				OnPropertyChanged("ParentGroup", _ParentGroup_ID, value);
				_ParentGroup_ID = value;
				// Forces the next ParentGroup read to query again using the new key instead of
				// returning the old parent.
				SetPropertyUnloaded("ParentGroup");
			}
		}
		public Group ParentGroup
		{
			get
			{
				if(!IsQueryPropertyLoaded("ParentGroup"))
				{
					// Runs on the first read and again after ParentGroupID marks the property
					// unloaded.
					Group queryResult = (Group) QueryOne(typeof(Group), "ParentGroup", this);
					OnQueryOnePropertyChanged("ParentGroup", _ParentGroup, queryResult);
					_ParentGroup = queryResult;
				}
				
				return _ParentGroup;
			}
			set
			{
				// Reading this.ParentGroup may run the parent query first, so that the old parent
				// is known.
				OnQueryOnePropertyChanged("ParentGroup", this.ParentGroup, value);
				_ParentGroup = value;
				// Keeps the key in step with the object. Null clears it; a parent with ID 3 sets
				// ParentGroupID to 3.
				if(value == null)
				{
					OnPropertyChanged("ParentGroup", _ParentGroup_ID, null);
					_ParentGroup_ID = null;
				}
				else
				{
					OnPropertyChanged("ParentGroup", _ParentGroup_ID, value.ID);
					_ParentGroup_ID = value.ID;
				}
			}
		}
		#endregion
		#region Methods
		public override EntityConfiguration GetEntityConfiguration()
		{
			if(_GroupEntityConfiguration == null)
			{
				_GroupEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2ManySelf.Group");
			}
			return _GroupEntityConfiguration;
		}
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			// The two relations are handled separately. The child list comes first, and the parent
			// is decided independently below.
			if(!includeLazyLoadQueries && MetaDataManager.IsLazyLoad("One2ManySelf.Group", "ChildGroups"))
			{
				// nothing to do
			}
			else
			{
				GroupArrayList queryResult = new GroupArrayList();
				queryResult.AddRange((Group[]) Query(typeof(Group), "ChildGroups", this));
				OnQueryPropertyChanged("ChildGroups", _ChildGroups, queryResult);
				_ChildGroups = queryResult;
			}

			// The same lazy rule applies to the parent. With includeLazyLoadQueries true, both
			// queries run.
			if(!includeLazyLoadQueries && MetaDataManager.IsLazyLoad("One2ManySelf.Group", "ParentGroup"))
			{
				// nothing to do
			}
			else
			{
				Group queryResult = (Group) QueryOne(typeof(Group), "ParentGroup", this);
				OnQueryOnePropertyChanged("ParentGroup", _ParentGroup, queryResult);
				_ParentGroup = queryResult;
			}

		}
		public override object[] GetPropertyValues()
		{
			object[] values = new object[3];
			values[0] = _ID;
			values[1] = _Name;
			// The parent key is stored as the third value to match column 2 read in
			// SetPropertyValues. The child list is not a column.
			values[2] = _ParentGroup_ID;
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
			// A DBNull parent key leaves the field unchanged, so a reused instance can keep an
			// earlier parent key.
			if(!reader.IsDBNull(2))
			{
				_ParentGroup_ID = reader.GetInt32(2);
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
				_ParentGroup_ID = (System.Int32)row[2];
			}
			// Passing false means the lazily configured children and parent are not queried during
			// row loading.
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
			if(!typeof(Group).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}
			if(this == obj)
			{
				return true;
			}
			// Distinct instances are equal only when both are attached and have the same ID. An
			// unattached group equals only itself.
			return isAttached && ((Group)obj).isAttached && this.ID == ((Group)obj).ID;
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
			protected PropertyItem _ID = new PropertyItem("ID", "One2ManySelf.Group");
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
			protected PropertyItem _Name = new PropertyItem("Name", "One2ManySelf.Group");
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
			public Group.__Columns ParentGroup
			{
				get
				{
					return new Group.__Columns(string.Format("{0}_/*{1}*/", aliasName, "ParentGroup"));
				}
			}
			/// <summary>
			/// Uses the property name ParentGroup, which addresses the ParentID key column.
			/// </summary>
			protected PropertyItem _ParentGroupID = new PropertyItem("ParentGroup", "One2ManySelf.Group");
			public PropertyItem ParentGroupID 
			{
				get
				{
					if(aliasName == null)
					{
						return _ParentGroupID;
					}
					else
					{
						return new PropertyItem("ParentGroup", _ParentGroupID.EntityConfiguration, _ParentGroupID.PropertyConfiguration, aliasName);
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
		// Shared, unaliased column set for conditions on Group, such as Group._.ParentGroupID.
		public static __Columns _ = new __Columns();
		#endregion Columns class
	}
	#endregion
}
