/*
 * Maps a student row onto an entity that points at another student in the same table through a
 * nullable DeskMateID column. The desk mate is loaded lazily by a query for the student whose ID
 * equals that key, and the DeskMate setter keeps the key and the cached object in step. Loading
 * fills columns 0 to 2 and then runs ReloadQueries. GetPropertyValues returns the values in that
 * order for saving. DeskMate is excluded from serialization, and __Columns can chain into the desk
 * mate's own columns by building nested aliases.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using ZenbeVel.Common;

namespace One2OneFkSelf
{
    /// <summary>
    /// Typed list for Student entities, built on EntityArrayList.
    /// </summary>
    [Serializable]
    public class StudentArrayList : EntityArrayList<Student>
    {
        public StudentArrayList() : base() {}
    }

    [EmbeddedEntityConfigurationAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<EntityConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" name=\"One2OneFkSelf.Student\" isReadOnly=\"false\" isAutoPreLoad=\"false\" isBatchUpdate=\"false\" isRelation=\"false\" mappingName=\"one2one_fk_self_Student\" batchSize=\"10\">\r\n  <Properties>\r\n    <Property name=\"ID\" type=\"System.Int32\" isInherited=\"false\" isReadOnly=\"true\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"ID\" mappingColumnType=\"System.Int32\" sqlType=\"int\" isPrimaryKey=\"true\" isNotNull=\"true\" />\r\n    <Property name=\"Name\" type=\"System.String\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"false\" isFriendKey=\"false\" isLazyLoad=\"false\" isRelationKey=\"false\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"false\" mappingName=\"Name\" mappingColumnType=\"System.String\" sqlType=\"nvarchar(127)\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n    <Property name=\"DeskMate\" type=\"One2OneFkSelf.Student\" isInherited=\"false\" isReadOnly=\"false\" isCompoundUnit=\"false\" isContained=\"false\" isQuery=\"true\" isFriendKey=\"false\" isLazyLoad=\"true\" queryWhere=\"{ID} = @DeskMate\" queryType=\"FkReverseQuery\" isRelationKey=\"false\" relatedType=\"One2OneFkSelf.Student\" relatedForeignKey=\"ID\" isIndexProperty=\"false\" isIndexPropertyDesc=\"false\" isSerializationIgnore=\"true\" mappingName=\"DeskMateID\" mappingColumnType=\"System.Nullable`1[System.Int32]\" sqlType=\"int\" isPrimaryKey=\"false\" isNotNull=\"false\" />\r\n  </Properties>\r\n</EntityConfiguration>")]
    [Serializable]
	public class Student : Entity
	{
		// Configuration shared by all students, cached on the first lookup.
		protected static EntityConfiguration _StudentEntityConfiguration;
		
		protected int _ID;
		protected string _Name;
		protected Student _DeskMate;
			  // Key of the desk mate, stored in DeskMateID; null means there is no desk mate.
			  protected System.Nullable<int> _DeskMate_ID;

		public Student() : base() {}
		
		// Null-safe: two nulls are equal and one null is not; otherwise Equals decides.
		public static bool operator == (Student left, Student right)
		{
			if ((object)left == null)
				return ((object)right == null);
			else return left.Equals(right);
		}

		public static bool operator != (Student left, Student right)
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

			#region DeskMateID
				public System.Nullable<int> DeskMateID
				{
					get {return _DeskMate_ID;}
					set
					{
						// The change is recorded under "DeskMate", which is the configured
						// property that owns the DeskMateID column.
						OnPropertyChanged("DeskMate", _DeskMate_ID, value);
						_DeskMate_ID = value;
						
						// Forces the next DeskMate read to query again with the new key.
						SetPropertyUnloaded("DeskMate");
					}
				}
				#endregion
				
				#region DeskMate
				// Kept out of XML output, matching isSerializationIgnore in the configuration;
				// DeskMateID still carries the key.
				[XmlIgnore]
				public Student DeskMate
				{
					get
					{
						// On the first read, QueryOne fetches the student whose ID equals this
						// row's key, and the result is cached for later reads.
						if (IsQueryPropertyLoaded("DeskMate"))
						{
						}
						else
						{
							Student _value = (Student)(base.QueryOne(typeof(Student),"DeskMate",this));
							this.OnQueryOnePropertyChanged("DeskMate",_DeskMate,_value);
							this._DeskMate = _value;
						}
						return this._DeskMate;
					}
					set
					{
						// Reading this.DeskMate first may run the query so the old value can be
						// recorded.
						this.OnQueryOnePropertyChanged("DeskMate",this.DeskMate,value);
						this._DeskMate = value;
						// Assigning a student with ID 12 sets the key to 12; assigning null clears
						// it.
						if(value == null)
						{
							this.OnPropertyChanged("DeskMate", _DeskMate_ID, null);
							this._DeskMate_ID = default(System.Nullable<int>);
						}
						else
						{
							this.OnPropertyChanged("DeskMate", _DeskMate_ID, value.ID);
							this._DeskMate_ID = new System.Nullable<int>(value.ID);
						}
					}
				}
				#endregion
		
		#endregion
		
		#region Inherited Methods
		public override EntityConfiguration GetEntityConfiguration()
		{
			if(_StudentEntityConfiguration==null)
			{
				_StudentEntityConfiguration = MetaDataManager.GetEntityConfiguration("One2OneFkSelf.Student");;
			}
			return _StudentEntityConfiguration;
		}
		
		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
			// Runs the query only when lazy queries are included or the metadata marks DeskMate as
			// not lazy; the configuration marks it as lazy.
			if(includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("One2OneFkSelf.Student","DeskMate"))
			{
				Student _value = (Student)(base.QueryOne(typeof(Student),"DeskMate",this));
				this.OnQueryOnePropertyChanged("DeskMate",_DeskMate,_value);
				this._DeskMate = _value;
			}
		}
		
		// The order ID, Name, DeskMateID matches the column indexes read by SetPropertyValues.
		public override object[] GetPropertyValues()
		{
			object[] array = new object[3];
			array[0] = _ID;
			array[1] = _Name;
			array[2] = _DeskMate_ID;
			
			return array;
		}
		
		public override void SetPropertyValues(IDataReader reader)
		{
			if (!reader.IsDBNull(0))
				_ID = reader.GetInt32(0);
			if (!reader.IsDBNull(1))
				_Name = reader.GetString(1);
			// A null DeskMateID column leaves any previous key in place.
			if (!reader.IsDBNull(2))
				_DeskMate_ID = reader.GetInt32(2);
			
			ReloadQueries(false);
		}
		
		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
				_ID = (int)row[0];
			if (!row.IsNull(1))
				_Name = (string)row[1];
			if (!row.IsNull(2))
				_DeskMate_ID = (int)row[2];
			
			// Runs after all columns are read, so any non-lazy DeskMate query sees the loaded key.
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

			if (!typeof(Student).IsAssignableFrom(obj.GetType()))
				return false; 

			if ((object)this == obj)
				return true;

			// Separate instances are equal only when both are attached with the same ID.
			return (isAttached && ((Student)obj).isAttached && this.ID == ((Student)obj).ID);
		}
		#endregion
		
		#region Query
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
			protected PropertyItem _ID =  new PropertyItem("ID", "One2OneFkSelf.Student");
			protected PropertyItem _Name =  new PropertyItem("Name", "One2OneFkSelf.Student");
			/// <summary>
			/// Built from the property name "DeskMate", so DeskMateID reaches the key column
			/// through that property's configuration.
			/// </summary>
			protected PropertyItem _DeskMateID =  new PropertyItem("DeskMate", "One2OneFkSelf.Student");
			  
			public PropertyItem ID
			{
				get 
				{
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

						public Student.__Columns DeskMate
						{
							get 
							{ 
								return new Student.__Columns(string.Format("{0}_/*{1}*/", aliasName, "DeskMate"));
							}
						}
						public PropertyItem DeskMateID
						{
							get 
							{
								// Reads without an alias share one item; aliased reads build a new
								// one that carries the alias.
								if(aliasName==null)
									return _DeskMateID;
								return new PropertyItem("DeskMate", _DeskMateID.EntityConfiguration, _DeskMateID.PropertyConfiguration, aliasName);
							}
						}
						

		}
		#endregion
	}
}
