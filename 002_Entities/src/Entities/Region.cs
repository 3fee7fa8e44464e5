/*
 * Maps a region record, an integer key plus a description, onto an entity and exposes the region's
 * territories as a query property. Rows come in through the SetPropertyValues overloads. These
 * copy columns by position into the backing fields and then call ReloadQueries(false).
 * GetPropertyValues returns the fields in the same order. Territories is filled by a Query for
 * Territory entities with this instance as the argument, either on first read or on reload. The
 * nested __Columns class supplies column descriptors, either shared through the static _ field or
 * built for an alias.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

using ZenbeVel.Common;

namespace Entities
{
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Region"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Region"" batchSize=""10"">
  <Properties>
    <Property name=""RegionID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""RegionID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""RegionDescription"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""RegionDescription"" mappingColumnType=""System.String"" sqlType=""nchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Territories"" type=""Entities.TerritoryArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{Region} = @RegionID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""Entities.Territory"" relatedForeignKey=""Region"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Territories"" mappingColumnType=""Entities.TerritoryArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
	public class Region : Entity
	{
		// Cache for the configuration returned by GetEntityConfiguration; it is static, so every
		// Region shares the one fetched on the first call.
		protected static EntityConfiguration _RegionEntityConfiguration;
		
		// Casting both sides to Object makes the null checks compare references instead of
		// recursing into this operator. Null == null gives true, null against an instance gives
		// false, and otherwise Equals decides.
		public static bool operator ==(Region left, Region right)
		{
			return (Object)left == null ? (Object)right == null ? true : false : left.Equals(right);
		}
		
		// Exact negation of ==, with the same null handling.
		public static bool operator !=(Region left, Region right)
		{
			return (Object)left == null ? (Object)right == null ? false : true : !left.Equals(right);
		}

		protected int _RegionID;
		
		public int RegionID
		{
			get { return _RegionID; }
			set 
			{ 
				// The change is reported while the field still holds the old value, so handlers
				// receive both values; the field is written only after the call returns.
				OnPropertyChanged("RegionID", _RegionID, value);
                _RegionID = value; 
			}
		}

		protected string _RegionDescription;
		
		public string RegionDescription
		{
			get { return _RegionDescription; }
			set 
			{ 
				OnPropertyChanged("RegionDescription", _RegionDescription, value);
                _RegionDescription = value; 
			}
		}

		protected TerritoryArrayList _Territories;
		/// <summary>
		/// Query property
		/// </summary>
		public TerritoryArrayList Territories
		{
			get
			{
				// On first access the territories are fetched by a Query for Territory entities
				// with this Region as the argument, copied into a fresh list, reported as a
				// query-property change and stored.
				if (IsQueryPropertyLoaded("Territories") == false)
				{
                    TerritoryArrayList newValue = new TerritoryArrayList();
					newValue.AddRange((Territory[])  Query(typeof(Territory), "Territories", this));
					OnQueryPropertyChanged("Territories", _Territories, newValue);
					_Territories = newValue;
				}
				// Reached when the field is still null after the load step; an empty list with
				// handlers bound replaces it, so this getter never returns null.
				if (_Territories == null)
				{
					TerritoryArrayList emptyQueryValue = new TerritoryArrayList();
					BindArrayListEventHandlers("Territories", emptyQueryValue);
					_Territories = emptyQueryValue;
				}
				return _Territories;
			}
			set 
			{
				// Reading Territories rather than the field runs the getter first, so an unloaded
				// list is queried before the change is reported, and the old value passed along is
				// the loaded one.
				OnQueryPropertyChanged("Territories", Territories, value);
				_Territories = value;
			}
		}
		
		// Looks the configuration up by type name on the first call and returns the cached object
		// afterwards.
		public override EntityConfiguration GetEntityConfiguration()
		{
			if (_RegionEntityConfiguration == null)
			{
				_RegionEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Region");
			}
			return _RegionEntityConfiguration;
		}

		public override void ReloadQueries(bool includeLazyLoadQueries)
		{
            // With false, Territories is re-queried only when the metadata does not mark it
            // lazy-loaded, as the embedded configuration does. With true it is re-queried in every
            // case, even if already loaded.
            if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("Entities.Region", "Territories"))
            {
                TerritoryArrayList newValue = new TerritoryArrayList();
                newValue.AddRange((Territory[])  Query(typeof(Territory), "Territories", this));
                OnQueryPropertyChanged("Territories", _Territories, newValue);
                _Territories = newValue;
            }
        }

		public override object[] GetPropertyValues()
		{
			// The order matches the column positions read by both SetPropertyValues overloads:
			// index 0 is the key and index 1 is the description.
			return new object[]{ _RegionID, _RegionDescription };
        }

        // Copies columns by position, so the reader must deliver the key at 0 and the description
        // at 1. A DBNull column leaves the field as it was, for example 0 and null on a newly
        // constructed Region.
        public override void SetPropertyValues(IDataReader reader)
        {
			if (!reader.IsDBNull(0))
			{
				_RegionID = reader.GetInt32(0);
			}

			if (!reader.IsDBNull(1))
			{
				_RegionDescription = reader.GetString(1);
			}
			// The fields were assigned directly, bypassing the setters, so no property-change
			// notification is raised; the query properties are then refreshed for the new key.
			ReloadQueries(false);
		}

		public override void SetPropertyValues(DataRow row)
		{
			if (!row.IsNull(0))
			{
				// These casts throw if the row's columns are not int and string; only a null
				// column is skipped.
				_RegionID = (int) row[0];
            }

			if (!row.IsNull(1))
			{
				_RegionDescription = (string) row[1];
			}

			ReloadQueries(false);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		// A non-Region gives false. The same reference gives true even when detached. Otherwise
		// both must be attached and share a RegionID, so two detached copies of region 3 compare
		// unequal.
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (typeof(Region).IsAssignableFrom(obj.GetType()) == false) return false;

			if (object.ReferenceEquals(this, obj)) return true;
			return isAttached && ((Region)obj).isAttached &&RegionID == ((Region)obj).RegionID;
		}
		
		// Returns a new __Columns bound to aliasName, whose properties yield aliased copies of the
		// default descriptors.
		public static __Columns __Alias(string aliasName)
		{
			return new __Columns( aliasName);
		}
		
		public Region()
		{
			// Constructor
		}
		
		// Unaliased descriptors; because aliasName stays null here, its properties return the same
		// PropertyItem instances on every read.
		public static __Columns _ = new __Columns();
		
		public class __Columns
		{
			protected string aliasName;
			protected PropertyItem _RegionID = new PropertyItem("RegionID", "Entities.Region");
			protected PropertyItem _RegionDescription = new PropertyItem("RegionDescription", "Entities.Region");

			public __Columns()
			{
				// Constructor
			}
		
			public __Columns(string aliasName)
			{
				this.aliasName = aliasName;
			}


			public PropertyItem RegionID
			{
				get
				{
				    // Without an alias the stored item is returned. With one, a new item reuses
				    // the stored entity and property configurations and adds the alias, so
				    // Region.__Alias("r").RegionID builds a fresh item on each read.
				    return aliasName == null ? _RegionID : new PropertyItem("RegionID", _RegionID.EntityConfiguration, _RegionID.PropertyConfiguration, aliasName);
                }
            }

			public PropertyItem RegionDescription
			{
				get
				{
				    return aliasName == null ? _RegionDescription : new PropertyItem("RegionDescription", _RegionDescription.EntityConfiguration, _RegionDescription.PropertyConfiguration, aliasName);
                }
            }

		}
	}
}
