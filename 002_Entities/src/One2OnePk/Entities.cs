/*
 * Defines a one-to-one link in which UserProfile uses its UserID as both its primary key and its
 * reference to User.ID. Each User and UserProfile is filled by column position from a data reader
 * or a DataRow. Its single related object (Profile or User) is fetched through QueryOne on first
 * read, or at once by ReloadQueries when metadata says the link is not lazy. Scalar setters report
 * changes before storing. A nested __Columns class exposes PropertyItem objects per column, and
 * its Profile or User member returns the other entity's column set under a derived alias, for
 * building joined queries.
 */
using System;
using System.Data;
using System.Reflection;
using ZenbeVel.Common;
namespace One2OnePk {
//>>>>>>>>>One2OnePk.User<<<<<<<<<
[Serializable]
[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""One2OnePk.User"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""one2one_pk_User"" batchSize=""10"">
  <Properties>
    <Property name=""ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Profile"" type=""One2OnePk.UserProfile"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""true"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{UserID} = @ID"" queryType=""PkQuery"" isRelationKey=""false"" relatedType=""One2OnePk.UserProfile"" relatedForeignKey=""UserID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Profile"" mappingColumnType=""One2OnePk.UserProfile"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
public class User : Entity
{
     public static bool operator == (User left, User right) { return (object)left == null ? (object)right == null : left.Equals(right); }
     public static bool operator != (User left, User right) { return !((object)left == null ? (object)right == null : left.Equals(right)); }

    // The One2OnePk.User configuration is cached here on first use and shared by all instances.
    // Per the embedded XML, it maps to the one2one_pk_User table, and Profile is a contained, lazy
    // PkQuery with the filter {UserID} = @ID.
    protected static EntityConfiguration _UserEntityConfiguration;
    
    
    protected int _ID;
    protected string _Name;
    protected UserProfile _Profile;
    
    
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
    
    // Profile
    public UserProfile Profile
    {
        get
        {
            // Once the property counts as loaded, the stored field is returned as it is, even when
            // it is null, so a missing profile is not queried again. Otherwise QueryOne fetches
            // the profile for this User, and the change is reported with the old value before the
            // field is replaced.
            if (IsQueryPropertyLoaded("Profile"))
            {
                return _Profile;
            }

            // set query handler properties:
            UserProfile p = (UserProfile)QueryOne(typeof(UserProfile), "Profile", this);

            OnQueryOnePropertyChanged("Profile", _Profile, p);
            _Profile = p;
            
            return _Profile;
        }

        set
        {
            // The old value comes through the Profile getter, which may first run QueryOne. The
            // change report therefore compares against the loaded profile, not an unfetched null.
            OnQueryOnePropertyChanged("Profile", Profile, value);
            _Profile = value;
        }
    }
    
    #endregion
    
    #region GetEntityConfiguration Method
    public override EntityConfiguration GetEntityConfiguration()
    {
        if(_UserEntityConfiguration == null)
        {
            _UserEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2OnePk.User");
        }
        
        return _UserEntityConfiguration;
    }
    #endregion
    
    #region ReloadQueries Method
    public override void ReloadQueries(bool includeLazyLoadQueries)
    {
        // Passing true always refetches the profile. Passing false, as SetPropertyValues does,
        // refetches only when MetaDataManager reports Profile as not lazy.
        if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("One2OnePk.User","Profile"))
        {
        // set query handler properties:
        UserProfile p = (UserProfile)QueryOne(typeof(UserProfile), "Profile", this);

        OnQueryOnePropertyChanged("Profile", _Profile, p);
        _Profile = p;
          
        }
    }
    #endregion
    
    #region GetPropertyValues Method
    public override object[] GetPropertyValues()
    {
        // Only the two column values are returned, ID at index 0 and Name at index 1. Profile is a
        // query property and is left out.
        object[] values = new object[2];
        values[0] = _ID;
values[1] = _Name;

        
        return values;
    }
    #endregion
    
    #region SetPropertyValues
    public override void SetPropertyValues(IDataReader reader)
    {
        // Columns are read by ordinal, and a database null leaves the field as it was.
        if (!reader.IsDBNull(0)) _ID = reader.GetInt32(0);
if (!reader.IsDBNull(1)) _Name = reader.GetString(1);

        
        // The fields are set before ReloadQueries, so an eager QueryOne receives an entity that
        // already holds this row's ID.
        ReloadQueries(false);
    }
    
    public override void SetPropertyValues(DataRow row)
    {
        // A direct unbox needs the cell to hold an Int32 exactly, or the cast throws.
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

        // The comparison falls to ID only after the null, type and same-reference checks. Both
        // sides must be attached, so detached Users with the same ID are still unequal.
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
    
    public static __Columns _ = new __Columns();
    #endregion

    #region Colunms Class

    

    public class __Columns
    {
       protected string aliasName;
       
       
       protected PropertyItem _ID = new PropertyItem("ID",  "One2OnePk.User");
       protected PropertyItem _Name = new PropertyItem("Name",  "One2OnePk.User");

       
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
                if( aliasName == null )
                {
                    return _ID;
                }
                
                // With an alias, a new PropertyItem is made on each read, copying the cached
                // item's configurations and adding the alias.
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
        
        
        public UserProfile.__Columns Profile
        {
            get
            {
                return new UserProfile.__Columns( string.Format("{0}_/*{1}*/", aliasName, "Profile" ) );
            }
        }
        
    }
    #endregion
}

/// <summary>
/// This list type is for UserProfile entities.
/// </summary>
[Serializable]
public class UserProfileArrayList : EntityArrayList<UserProfile>
{
}

//>>>>>>>>>One2OnePk.UserProfile<<<<<<<<<
[Serializable]
[EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""One2OnePk.UserProfile"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""one2one_pk_UserProfile"" batchSize=""10"">
  <Properties>
    <Property name=""UserID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" relatedType=""One2OnePk.User"" relatedForeignKey=""ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UserID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Content"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Content"" mappingColumnType=""System.String"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User"" type=""One2OnePk.User"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{ID} = @UserID"" queryType=""PkReverseQuery"" isRelationKey=""false"" relatedType=""One2OnePk.User"" relatedForeignKey=""ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User"" mappingColumnType=""One2OnePk.User"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
public class UserProfile : Entity
{
     // The configuration maps UserProfile to one2one_pk_UserProfile. UserID is the primary key
     // and, as a friend key, also refers to User.ID. User is a lazy PkReverseQuery with the filter
     // {ID} = @UserID. A null left operand equals only a null right operand; otherwise Equals
     // decides.
     public static bool operator == (UserProfile left, UserProfile right) { return (object)left == null ? (object)right == null : left.Equals(right); }
     public static bool operator != (UserProfile left, UserProfile right) { return !((object)left == null ? (object)right == null : left.Equals(right)); }

    // This is filled on first call to GetEntityConfiguration and shared by every UserProfile.
    protected static EntityConfiguration _UserProfileEntityConfiguration;
    
    
    // _UserID doubles as this row's key and as the link to its User, so its value determines which
    // User the reverse query finds.
    protected int _UserID;
    protected string _Content;
    protected User _User;
    
    
    #region Public Properties
    
    // UserID
    public int UserID
    {
        get
        {
            return _UserID;
        }

        set
        {
            OnPropertyChanged("UserID", _UserID, value);
            _UserID = value;
        }
    }
    
    // Content
    public string Content
    {
        get
        {
            return _Content;
        }

        set
        {
            OnPropertyChanged("Content", _Content, value);
            _Content = value;
        }
    }
    
    // User
    public User User
    {
        get
        {
            // A loaded property returns its field without a new query, even when that field is
            // null. The first read fetches the owning User with QueryOne, reports the change from
            // the old field value, and stores the result.
            if (IsQueryPropertyLoaded("User"))
            {
                return _User;
            }

            // set query handler properties:
            User p = (User)QueryOne(typeof(User), "User", this);

            OnQueryOnePropertyChanged("User", _User, p);
            _User = p;
            
            return _User;
        }

        set
        {
            // The User getter supplies the old value, so an unloaded link is fetched before the
            // change is reported.
            OnQueryOnePropertyChanged("User", User, value);
            _User = value;
        }
    }
    
    #endregion
    
    #region GetEntityConfiguration Method
    public override EntityConfiguration GetEntityConfiguration()
    {
        if(_UserProfileEntityConfiguration == null)
        {
            _UserProfileEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2OnePk.UserProfile");
        }
        
        return _UserProfileEntityConfiguration;
    }
    #endregion
    
    #region ReloadQueries Method
    public override void ReloadQueries(bool includeLazyLoadQueries)
    {
        // The User query reruns when true is passed, or when metadata reports the link as not
        // lazy.
        if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("One2OnePk.UserProfile","User"))
        {
        // set query handler properties:
        User p = (User)QueryOne(typeof(User), "User", this);

        OnQueryOnePropertyChanged("User", _User, p);
        _User = p;
          
        }
    }
    #endregion
    
    #region GetPropertyValues Method
    public override object[] GetPropertyValues()
    {
        object[] values = new object[2];
        // Index 0 is UserID and index 1 is Content, the same order SetPropertyValues reads.
        values[0] = _UserID;
values[1] = _Content;

        
        return values;
    }
    #endregion
    
    #region SetPropertyValues
    public override void SetPropertyValues(IDataReader reader)
    {
        // Reading by position means column 0 must be UserID and column 1 Content. A null in either
        // leaves the field unchanged.
        if (!reader.IsDBNull(0)) _UserID = reader.GetInt32(0);
if (!reader.IsDBNull(1)) _Content = reader.GetString(1);

        
        ReloadQueries(false);
    }
    
    public override void SetPropertyValues(DataRow row)
    {
        if (!row.IsNull(0)) _UserID = (int)row[0];
if (!row.IsNull(1)) _Content = (string)row[1];

        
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

        if (!typeof(UserProfile).IsAssignableFrom(obj.GetType()))
        {
            return false;
        }

        if (this == obj)
        {
            return true;
        }

        // Profiles are compared by UserID, their key, and only when both are attached.
        return isAttached && ((UserProfile)obj).isAttached && UserID==((UserProfile)obj).UserID;
    }
    #endregion

    #region Colunms __Alias( string aliasName ) factory
    
    public static __Columns __Alias( string aliasName )
    {
        return new __Columns( aliasName );
    }
    #endregion
    
    #region Colunms public static instance property( __QueryHandler )
    
    public static __Columns _ = new __Columns();
    #endregion

    #region Colunms Class

    

    public class __Columns
    {
       protected string aliasName;
       
       
       protected PropertyItem _UserID = new PropertyItem("UserID",  "One2OnePk.UserProfile");
       protected PropertyItem _Content = new PropertyItem("Content",  "One2OnePk.UserProfile");

       
       public __Columns()
       {
       }
       
       public __Columns(string aliasName)
       {
            this.aliasName = aliasName;
       }
       
        public PropertyItem UserID
        {
            get
            {
                if( aliasName == null )
                {
                    return _UserID;
                }
                
                return new PropertyItem("UserID", _UserID.EntityConfiguration, _UserID.PropertyConfiguration, aliasName);
            }
        }
        
        public PropertyItem Content
        {
            get
            {
                if( aliasName == null )
                {
                    return _Content;
                }
                
                return new PropertyItem("Content", _Content.EntityConfiguration, _Content.PropertyConfiguration, aliasName);
            }
        }
        
        
        public User.__Columns User
        {
            get
            {
                return new User.__Columns( string.Format("{0}_/*{1}*/", aliasName, "User" ) );
            }
        }
        
    }
    #endregion
}
}
