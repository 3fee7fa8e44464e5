/*
 * Maps a link row that pairs a user ID with a group ID onto the framework's Entity base. Rows are
 * loaded by position through the two SetPropertyValues overloads, and the property setters report
 * each change through OnPropertyChanged before storing it. The entity configuration is looked up
 * once by type name and kept in a static field shared by all instances. The nested __Columns class
 * supplies PropertyItem descriptors for building queries, which can carry a table alias.
 */
using System;
namespace Many2Many
{
	/// <summary>
	/// Many2Many.UserGroup Mapping to many2many_UserGroup
	/// </summary>
	[Serializable()]
	[ZenbeVel.Common.EmbeddedEntityConfiguration("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"Many2Many.UserGroup\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"true\" mappingName=\"many2many_UserGroup\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"UserID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"true\" relatedType=\"Many2Many.User\" relatedForeignKey=\"ID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"UserID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"false\" />\r\n    <Property name=\"GroupID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"true\" relatedType=\"Many2Many.Group\" relatedForeignKey=\"ID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"GroupID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
	public class UserGroup : ZenbeVel.Common.Entity
	{
		#region Fields
		
		protected static ZenbeVel.Common.EntityConfiguration _UserGroupEntityConfiguration;
		
		protected int _UserID;
		
		protected int _GroupID;
		
		#endregion
		
		#region Relation Operators
		
		// Casting to object avoids calling this operator again. Two nulls compare equal, and a
		// single null compares unequal.
		public static bool operator==(UserGroup left,  UserGroup right)
		{
			return (object)left == null ? (object)right == null : left.Equals(right);
		}
		
		public static bool operator !=(UserGroup left,  UserGroup right)
		{
			return 	(object)left == null ? 	(object)right != null : 	!left.Equals(right);
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Mapping to table column many2many_UserGroup.UserID
		/// </summary>
		public int UserID
		{
			get { return _UserID; }
			set 
			{
				// The change is reported before the field is assigned, so the current value is
				// passed as the old value.
				OnPropertyChanged("UserID", _UserID, value);
				_UserID = value; 
			}
		}

		/// <summary>
		/// Mapping to table column many2many_UserGroup.GroupID
		/// </summary>
		public int GroupID
		{
			get { return _GroupID; }
			set 
			{
				OnPropertyChanged("GroupID", _GroupID, value);
				_GroupID = value; 
			}
		}


		#endregion
		
		#region Methods
		
		
		public override ZenbeVel.Common.EntityConfiguration GetEntityConfiguration()
		{
			// The first call stores the result. Later calls on any instance return that same
			// object.
			if(_UserGroupEntityConfiguration == null)
			{
				_UserGroupEntityConfiguration = ZenbeVel.Common.MetaDataManager.GetEntityConfiguration("Many2Many.UserGroup");
			}
			return _UserGroupEntityConfiguration;
		}
		
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
		}

		// The values are returned in column order, UserID then GroupID, matching the indexes used
		// by SetPropertyValues.
		public override object[] GetPropertyValues()
		{
			return new object[]{_UserID,_GroupID};
		}
		
		public override void SetPropertyValues(System.Data.IDataReader reader)
		{
			// Reading is by position: column 0 is UserID and column 1 is GroupID. A DBNull column
			// leaves the field unchanged, so a new instance keeps 0. The fields are written
			// directly, so OnPropertyChanged is not raised while loading.
			if(!reader.IsDBNull(0))
			{
				_UserID = reader.GetInt32(0);
			}
			if(!reader.IsDBNull(1))
			{
				_GroupID = reader.GetInt32(1);
			}
			// This method has an empty body in this class.
			ReloadQueries(false);
		}
		
		public override void SetPropertyValues(System.Data.DataRow row)
		{
			if(!row.IsNull(0))
			{
				// The cast expects the column to hold a boxed Int32.
				_UserID = (int)row[0];
			}
			if(!row.IsNull(1))
			{
				_GroupID = (int)row[1];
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
			if(!typeof(UserGroup).IsAssignableFrom(obj.GetType()))
			{
				return false;
			}
			// An object is always equal to itself, even when it is not attached.
			if((object)this == obj)
			{
				return true;
			}
			// Key comparison only applies when both sides are attached. Two detached instances
			// with UserID 1 and GroupID 2 are therefore unequal unless they are the same object.
			return this.isAttached&&((UserGroup)obj).isAttached&&UserID==((UserGroup)obj).UserID&&GroupID==((UserGroup)obj).GroupID;
		}

		#endregion

		#region Columns Nested Class

		public static __Columns __Alias(string aliasName)
		{
			return new __Columns(aliasName);
		}

		/// <summary>
		/// Define the columns for this entity
		/// </summary>
		public class __Columns
		{
			#region nested __Columns class constructors
			protected string aliasName;

			public __Columns()
			{
			}

			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}

			#endregion

			protected ZenbeVel.Common.PropertyItem _UserID = new ZenbeVel.Common.PropertyItem("UserID","Many2Many.UserGroup");
			protected ZenbeVel.Common.PropertyItem _GroupID = new ZenbeVel.Common.PropertyItem("GroupID","Many2Many.UserGroup");
			
			/// <summary>
			/// With no alias, the same shared descriptor is returned each time. With an alias, a
			/// new descriptor is created on every access, reusing the stored configurations.
			/// </summary>
			public ZenbeVel.Common.PropertyItem UserID{get{if(aliasName==null){return _UserID;}else{return new ZenbeVel.Common.PropertyItem("UserID",_UserID.EntityConfiguration,_UserID.PropertyConfiguration,aliasName);}}}
			
			public ZenbeVel.Common.PropertyItem GroupID{get{if(aliasName==null){return _GroupID;}else{return new ZenbeVel.Common.PropertyItem("GroupID",_GroupID.EntityConfiguration,_GroupID.PropertyConfiguration,aliasName);}}}
		}

		#endregion

		/// <summary>
		/// Available columns
		/// </summary>
		public static __Columns _ = new __Columns();
	}
}
