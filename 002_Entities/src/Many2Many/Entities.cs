/*
 * Defines the persistent entities Group and User. An embedded XML configuration maps each one to a
 * table and links it to the other through a many-to-many query over UserGroup. Scalar fields are
 * filled by column position from a data reader or a DataRow, and GetPropertyValues returns them in
 * the same order. The Users and Groups collections are filled on first read through the base Query
 * call, or at once by ReloadQueries when the metadata says they are not lazy. A nested __Columns
 * class supplies PropertyItem objects naming each entity's columns, with or without a table alias,
 * for building queries.
 */
using System;
using System.Data;
using System.Reflection;
using ZenbeVel.Common;
namespace Many2Many {
//>>>>>>>>>Many2Many.Group<<<<<<<<<
[Serializable]
public class GroupArrayList : EntityArrayList<Group>
{
}

// The embedded configuration maps Group to the many2many_Group table, with ID as the not-null
// primary key and Name as nvarchar(127). Users is a lazy ManyToManyQuery that reaches User rows
// through UserGroup and matches on ID.
[Serializable]
[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Many2Many.Group"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""many2many_Group"" batchSize=""10"">
  <Properties>
    <Property name=""ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Users"" type=""Many2Many.UserArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryType=""ManyToManyQuery"" isRelationKey=""false"" relatedType=""Many2Many.User"" relationType=""Many2Many.UserGroup"" relatedForeignKey=""ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Users"" mappingColumnType=""Many2Many.UserArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
public class Group : Entity
{
     // A null left side equals only a null right side. Otherwise the test goes to Equals, which
     // returns false for a null right side. The casts to object stop these operators from calling
     // themselves.
     public static bool operator == (Group left, Group right) { return (object)left == null ? (object)right == null : left.Equals(right); }
     public static bool operator != (Group left, Group right) { return !((object)left == null ? (object)right == null : left.Equals(right)); }

    // One configuration is cached in a static field and shared by every Group instance.
    // GetEntityConfiguration fills it on first use.
    protected static EntityConfiguration _GroupEntityConfiguration;
    
    
    protected int _ID;
    protected string _Name;
    protected UserArrayList _Users;
    
    
    #region Public Properties
    
    // ID
    public int ID
    {
        get
        {
            return _ID;
        }

        set
        {
            // OnPropertyChanged runs before the assignment so that it still receives the old
            // value. Once _ID is overwritten, that old value is gone.
            OnPropertyChanged("ID", _ID, value);
            _ID = value;
        }
    }
    
    // Name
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
    
    // Users
    public UserArrayList Users
    {
        get
        {
            // The first read of Users runs the many-to-many query with this Group as the source.
            // The returned array is copied into a fresh list, and the change is reported with the
            // previous field value before the field is replaced.
            if (IsQueryPropertyLoaded("Users") == false)
            {

                // set query handler properties:
                UserArrayList ep_Users = new UserArrayList();
                ep_Users.AddRange( (User[])Query(typeof(User), "Users", this));

                OnQueryPropertyChanged("Users", _Users, ep_Users);
                _Users = ep_Users;

            }

            // This covers the case where the property already counts as loaded but no list was
            // ever stored. Callers then get an empty list with event handlers bound instead of
            // null, and later reads return that same list.
            if (_Users == null)
            {
                UserArrayList ep_Users = new UserArrayList();
                BindArrayListEventHandlers("Users", ep_Users );
                _Users = ep_Users;
            }
            
            return _Users;
        }

        set
        {
            // The old value comes from the Users getter, not from _Users. An unloaded collection
            // is therefore queried first, so the change report sees the real previous list.
            OnQueryPropertyChanged("Users", Users, value);
            _Users = value;
        }
    }
    
    #endregion
    
    #region GetEntityConfiguration Method
    public override EntityConfiguration GetEntityConfiguration()
    {
        // The lookup by the fixed name "Many2Many.Group" happens only while the static field is
        // still null. After that the cached object is returned.
        if(_GroupEntityConfiguration == null)
        {
            _GroupEntityConfiguration = MetaDataManager.GetEntityConfiguration("Many2Many.Group");
        }
        
        return _GroupEntityConfiguration;
    }
    #endregion
    
    #region ReloadQueries Method
    public override void ReloadQueries(bool includeLazyLoadQueries)
    {
        // Passing true always reruns the Users query. Passing false, as SetPropertyValues does,
        // reruns it only when MetaDataManager reports Users as not lazy; otherwise it is left for
        // the getter to load on demand.
        if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Many2Many.Group","Users"))
        {
        // set query handler properties:
        UserArrayList ep_Users = new UserArrayList();
        ep_Users.AddRange( (User[])Query(typeof(User), "Users", this));

        OnQueryPropertyChanged("Users",this._Users, ep_Users);
        _Users = ep_Users;
        
        }
    }
    #endregion
    
    #region GetPropertyValues Method
    public override object[] GetPropertyValues()
    {
        // The indexes follow the column order that SetPropertyValues reads: 0 is ID and 1 is Name.
        // The Users collection is not a column, so it is left out.
        object[] values = new object[2];
        values[0] = _ID;
values[1] = _Name;

        
        return values;
    }
    #endregion
    
    #region SetPropertyValues
    public override void SetPropertyValues(IDataReader reader)
    {
        // Columns are read by position, not by name. A database null leaves the field unchanged,
        // so for a fresh Group a null Name stays null and a null ID stays 0.
        if (!reader.IsDBNull(0)) _ID = reader.GetInt32(0);
if (!reader.IsDBNull(1)) _Name = reader.GetString(1);

        
        // This runs after the columns are copied, so the entity passed to Query already holds the
        // row's values.
        ReloadQueries(false);
    }
    
    public override void SetPropertyValues(DataRow row)
    {
        // Unboxing with (int) needs the stored value to be exactly an Int32. Any other numeric
        // type in the column throws InvalidCastException.
        if (!row.IsNull(0)) _ID = (int)row[0];
if (!row.IsNull(1)) _Name = (string)row[1];

        
        ReloadQueries(false);
    }
    #endregion
    
    #region Override object.GetHashCode(), Equals()

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    // A null argument or one that is not a Group gives false. The same reference gives true.
    // Otherwise the result is true only when both objects are attached and share an ID; for
    // example, two detached Groups with ID 5 are unequal unless they are the same object.
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (!typeof(Group).IsAssignableFrom(obj.GetType()))
        {
            return false;
        }

        // Here obj has the static type object, so the overloaded Group operator is not used. This
        // is a plain reference comparison.
        if (this == obj)
        {
            return true;
        }

        return isAttached && ((Group)obj).isAttached && ID==((Group)obj).ID;
    }
    #endregion

    #region Colunms __Alias( string aliasName ) factory
    
    // Each call builds a new __Columns whose properties stamp aliasName onto every PropertyItem
    // they return.
    public static __Columns __Alias( string aliasName )
    {
        return new __Columns( aliasName );
    }
    #endregion
    
    #region Colunms public static instance property( __QueryHandler )
    
    // This shared instance has no alias, so its properties hand back the cached PropertyItem
    // objects directly.
    public static __Columns _ = new __Columns();
    #endregion

    #region Colunms Class

    

    // Each instance holds one PropertyItem per scalar column, bound to "Many2Many.Group". The
    // Users collection has no column entry.
    public class __Columns
    {
       protected string aliasName;
       
       
       protected PropertyItem _ID = new PropertyItem("ID",  "Many2Many.Group");
       protected PropertyItem _Name = new PropertyItem("Name",  "Many2Many.Group");

       
       public __Columns()
       {
       }
       
       public __Columns(string aliasName)
       {
            this.aliasName = aliasName;
       }
       
        public PropertyItem ID
        {
            get
            {
                // Without an alias the prebuilt item is returned. With an alias, every read builds
                // a new PropertyItem that reuses the cached item's entity and property
                // configuration and adds the alias.
                if( aliasName == null )
                {
                    return _ID;
                }
                
                return new PropertyItem("ID", _ID.EntityConfiguration, _ID.PropertyConfiguration, aliasName);
            }
        }
        
        public PropertyItem Name
        {
            get
            {
                if( aliasName == null )
                {
                    return _Name;
                }
                
                return new PropertyItem("Name", _Name.EntityConfiguration, _Name.PropertyConfiguration, aliasName);
            }
        }
        
        
    }
    #endregion
}

//>>>>>>>>>Many2Many.User<<<<<<<<<
[Serializable]
public class UserArrayList : EntityArrayList<User>
{
}

// User mirrors Group and maps to the many2many_User table. Its Groups property is a lazy
// ManyToManyQuery back to Group through UserGroup, matched on ID.
[Serializable]
[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Many2Many.User"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""many2many_User"" batchSize=""10"">
  <Properties>
    <Property name=""ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Groups"" type=""Many2Many.GroupArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryType=""ManyToManyQuery"" isRelationKey=""false"" relatedType=""Many2Many.Group"" relationType=""Many2Many.UserGroup"" relatedForeignKey=""ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Groups"" mappingColumnType=""Many2Many.GroupArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
public class User : Entity
{
     public static bool operator == (User left, User right) { return (object)left == null ? (object)right == null : left.Equals(right); }
     public static bool operator != (User left, User right) { return !((object)left == null ? (object)right == null : left.Equals(right)); }

    // This is cached on first use and shared by all User instances, like the Group configuration.
    protected static EntityConfiguration _UserEntityConfiguration;
    
    
    protected int _ID;
    protected string _Name;
    protected GroupArrayList _Groups;
    
    
    #region Public Properties
    
    // ID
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
    
    // Name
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
    
    // Groups
    public GroupArrayList Groups
    {
        get
        {
            // Like Group.Users, the first read queries the related Group rows with this User as
            // the source and replaces the field with a fresh list.
            if (IsQueryPropertyLoaded("Groups") == false)
            {

                // set query handler properties:
                GroupArrayList ep_Groups = new GroupArrayList();
                ep_Groups.AddRange( (Group[])Query(typeof(Group), "Groups", this));

                OnQueryPropertyChanged("Groups", _Groups, ep_Groups);
                _Groups = ep_Groups;

            }

            // If nothing was stored, an empty list with event handlers bound is created and kept,
            // so the property never returns null.
            if (_Groups == null)
            {
                GroupArrayList ep_Groups = new GroupArrayList();
                BindArrayListEventHandlers("Groups", ep_Groups );
                _Groups = ep_Groups;
            }
            
            return _Groups;
        }

        set
        {
            // The old value comes through the getter, which may run the query before the new list
            // is stored.
            OnQueryPropertyChanged("Groups", Groups, value);
            _Groups = value;
        }
    }
    
    #endregion
    
    #region GetEntityConfiguration Method
    public override EntityConfiguration GetEntityConfiguration()
    {
        if(_UserEntityConfiguration == null)
        {
            _UserEntityConfiguration = MetaDataManager.GetEntityConfiguration("Many2Many.User");
        }
        
        return _UserEntityConfiguration;
    }
    #endregion
    
    #region ReloadQueries Method
    public override void ReloadQueries(bool includeLazyLoadQueries)
    {
        // The Groups query runs when true is passed, or when metadata says Groups is not lazy.
        if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Many2Many.User","Groups"))
        {
        // set query handler properties:
        GroupArrayList ep_Groups = new GroupArrayList();
        ep_Groups.AddRange( (Group[])Query(typeof(Group), "Groups", this));

        OnQueryPropertyChanged("Groups",this._Groups, ep_Groups);
        _Groups = ep_Groups;
        
        }
    }
    #endregion
    
    #region GetPropertyValues Method
    public override object[] GetPropertyValues()
    {
        // Index 0 is ID and index 1 is Name, matching the ordinals used by SetPropertyValues.
        object[] values = new object[2];
        values[0] = _ID;
values[1] = _Name;

        
        return values;
    }
    #endregion
    
    #region SetPropertyValues
    public override void SetPropertyValues(IDataReader reader)
    {
        // A null column keeps whatever value the field already held.
        if (!reader.IsDBNull(0)) _ID = reader.GetInt32(0);
if (!reader.IsDBNull(1)) _Name = reader.GetString(1);

        
        ReloadQueries(false);
    }
    
    public override void SetPropertyValues(DataRow row)
    {
        if (!row.IsNull(0)) _ID = (int)row[0];
if (!row.IsNull(1)) _Name = (string)row[1];

        
        ReloadQueries(false);
    }
    #endregion
    
    #region Override object.GetHashCode(), Equals()

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (!typeof(User).IsAssignableFrom(obj.GetType()))
        {
            return false;
        }

        if (this == obj)
        {
            return true;
        }

        // Equality by ID holds only while both objects are attached; two detached Users are equal
        // only when they are the same reference.
        return isAttached && ((User)obj).isAttached && ID==((User)obj).ID;
    }
    #endregion

    #region Colunms __Alias( string aliasName ) factory
    
    public static __Columns __Alias( string aliasName )
    {
        return new __Columns( aliasName );
    }
    #endregion
    
    #region Colunms public static instance property( __QueryHandler )
    
    // This is the unaliased column set, returning cached PropertyItem objects.
    public static __Columns _ = new __Columns();
    #endregion

    #region Colunms Class

    

    public class __Columns
    {
       protected string aliasName;
       
       
       protected PropertyItem _ID = new PropertyItem("ID",  "Many2Many.User");
       protected PropertyItem _Name = new PropertyItem("Name",  "Many2Many.User");

       
       public __Columns()
       {
       }
       
       public __Columns(string aliasName)
       {
            this.aliasName = aliasName;
       }
       
        public PropertyItem ID
        {
            get
            {
                // An alias makes every read allocate a new PropertyItem that carries that alias.
                if( aliasName == null )
                {
                    return _ID;
                }
                
                return new PropertyItem("ID", _ID.EntityConfiguration, _ID.PropertyConfiguration, aliasName);
            }
        }
        
        public PropertyItem Name
        {
            get
            {
                if( aliasName == null )
                {
                    return _Name;
                }
                
                return new PropertyItem("Name", _Name.EntityConfiguration, _Name.PropertyConfiguration, aliasName);
            }
        }
        
        
    }
    #endregion
}

//>>>>>>>>>Many2Many.UserGroup<<<<<<<<<
[Serializable]
public class UserGroupArrayList : EntityArrayList<UserGroup>
{
}
}
