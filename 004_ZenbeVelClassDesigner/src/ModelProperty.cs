#pragma warning disable 1591

namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// ModelProperty DomainClass
	/// 
	/// </summary>
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("54e75ddc-f38d-4cb3-b980-aedf566d9673")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	public class ModelProperty : global::ZenbeVel.ClassDesigner.ModelElementWithAccess
	{
		#region Constructor, domain class ID

		/// <summary>
		/// ModelProperty domain class id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x54e75ddc, 0xf38d, 0x4cb3, 0xb9, 0x80, 0xae, 0xdf, 0x56, 0x6d, 0x96, 0x73);

				#region RelationKey

		/// <summary>
		/// RelationKey domain property id.
		/// </summary>
		public static readonly global::System.Guid RelationKeyDomainPropertyId = new global::System.Guid(0x624f9266, 0xe968, 0x4600, 0x97, 0xe3, 0x37, 0xea, 0xa4, 0x6f, 0x3f, 0x7b);
		
		/// <summary>
		/// Value handler for the RelationKey domain property.
		/// </summary>
		internal sealed class RelationKeyPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::System.String>
		{
			
			/// <summary>
			/// Private so the only instance is Instance. The handler keeps no state of its own, so
			/// one shared object serves every ModelProperty.
			/// </summary>
			private RelationKeyPropertyHandler()
			{
			}
			/// <summary>
			/// RelationKey domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				// The debugger steps over this accessor instead of into it. A breakpoint placed
				// inside still stops there.
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must be the same Guid as RelationKeyDomainPropertyId and the DomainObjectId
					// attribute on RelationKey, because it names the property that the change
					// notifications refer to. The constructor arguments map to the text form group
					// by group: 0x624f9266, 0xe968 and 0x4600 are the first three groups, bytes
					// 0x97 and 0xe3 make 97e3, and the last six bytes make 37eaa46f3f7b.
					return ModelProperty.RelationKeyDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of RelationKeyPropertyHandler
			/// </summary>
			public static readonly RelationKeyPropertyHandler Instance = new RelationKeyPropertyHandler();
			
			/// <summary>
			/// Gets the value for RelationKey in the given element.
			/// </summary>
		    public sealed override global::System.String GetValue(ModelProperty element)
			{
				// A null element fails here with ArgumentNullException naming "element", rather
				// than with a NullReferenceException on the field read below.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.relationKeyPropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the RelationKey in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::System.String newValue)
			{
				// Checked before GetValue, so a null element fails before any notification is sent
				// and before anything is stored.
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::System.String oldValue = this.GetValue(element);
				// When the values are equal the method returns with no notifications, so assigning
				// the current value fires no events and adds no undo step. For strings, !=
				// compares content, not reference, so an equal copy is skipped too. Null and
				// string.Empty are different, so setting null over the empty starting value does
				// notify and stores null.
				if (newValue != oldValue)
				{
					// Called before the field changes, so the store can take oldValue as the value
					// to restore on undo, and change listeners still see the old value in place.
					// If this moved below the assignment, they would get the new value reported as
					// the old one.
					this.ValueChanging(element, oldValue, newValue);
					element.relationKeyPropertyStorage = newValue;
					// Called only after the field holds newValue, so anything reacting to the
					// change and reading RelationKey sees the update. The two calls must wrap the
					// assignment with the same oldValue and newValue pair.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for RelationKey
		/// </summary>
		private global::System.String relationKeyPropertyStorage = string.Empty;

		/// <summary>
		/// RelationKey domain property.
		/// 
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("624f9266-e968-4600-97e3-37eaa46f3f7b")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/RelationKey.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/RelationKey.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/RelationKey.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::System.String RelationKey
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads skip the handler and return the field as it is. This can be null once null
				// has been assigned, even though it starts as string.Empty.
				return this.relationKeyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Every write goes through the shared handler so each change is reported to the
				// store. Assigning relationKeyPropertyStorage directly would change the value with
				// no change events and nothing to undo.
				global::ZenbeVel.ClassDesigner.ModelProperty.RelationKeyPropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region ColumnType

		/// <summary>
		/// ColumnType domain property id.
		/// </summary>
		public static readonly global::System.Guid ColumnTypeDomainPropertyId = new global::System.Guid(0xee82d2ab, 0xe9f7, 0x47bd, 0xb7, 0xc9, 0x23, 0x39, 0xf7, 0xc9, 0x02, 0x31);
		
		/// <summary>
		/// Value handler for the ColumnType domain property.
		/// </summary>
		internal sealed class ColumnTypePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::ZenbeVel.ClassDesigner.ZenbeVelType>
		{
			
			private ColumnTypePropertyHandler()
			{
			}
			/// <summary>
			/// ColumnType domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with ColumnTypeDomainPropertyId and the DomainObjectId attribute
					// on ColumnType, or notifications would name a different property.
					return ModelProperty.ColumnTypeDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of ColumnTypePropertyHandler
			/// </summary>
			public static readonly ColumnTypePropertyHandler Instance = new ColumnTypePropertyHandler();
			
			/// <summary>
			/// Gets the value for ColumnType in the given element.
			/// </summary>
		    public sealed override global::ZenbeVel.ClassDesigner.ZenbeVelType GetValue(ModelProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.columnTypePropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the ColumnType in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::ZenbeVel.ClassDesigner.ZenbeVelType newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::ZenbeVel.ClassDesigner.ZenbeVelType oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Enum values compare by their numeric value, and nothing checks that the
					// value is a defined ZenbeVelType member. A cast integer outside the named
					// members is stored and notified like any other.
					element.columnTypePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for ColumnType
		/// </summary>
		private global::ZenbeVel.ClassDesigner.ZenbeVelType columnTypePropertyStorage = global::ZenbeVel.ClassDesigner.ZenbeVelType.String;

		/// <summary>
		/// ColumnType domain property.
		/// 
		/// </summary>
		[global::System.ComponentModel.DefaultValue(global::ZenbeVel.ClassDesigner.ZenbeVelType.String)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ee82d2ab-e9f7-47bd-b7c9-2339f7c90231")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/ColumnType.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/ColumnType.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/ColumnType.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::ZenbeVel.ClassDesigner.ZenbeVelType ColumnType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.columnTypePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The initializer and the DefaultValue attribute both use ZenbeVelType.String. The
				// property grid compares against the attribute to decide what counts as a default,
				// so a change to one needs the same change to the other.
				global::ZenbeVel.ClassDesigner.ModelProperty.ColumnTypePropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region KeyType

		/// <summary>
		/// KeyType domain property id.
		/// </summary>
		public static readonly global::System.Guid KeyTypeDomainPropertyId = new global::System.Guid(0xd4a1e9d7, 0x39b0, 0x4922, 0xa4, 0x1b, 0xfa, 0xfe, 0xd5, 0x41, 0x03, 0xd8);
		
		/// <summary>
		/// Value handler for the KeyType domain property.
		/// </summary>
		internal sealed class KeyTypePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::ZenbeVel.ClassDesigner.KeyType>
		{
			
			private KeyTypePropertyHandler()
			{
			}
			/// <summary>
			/// KeyType domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with KeyTypeDomainPropertyId and the KeyType DomainObjectId
					// attribute.
					return ModelProperty.KeyTypeDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of KeyTypePropertyHandler
			/// </summary>
			public static readonly KeyTypePropertyHandler Instance = new KeyTypePropertyHandler();
			
			/// <summary>
			/// Gets the value for KeyType in the given element.
			/// </summary>
		    public sealed override global::ZenbeVel.ClassDesigner.KeyType GetValue(ModelProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.keyTypePropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the KeyType in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::ZenbeVel.ClassDesigner.KeyType newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::ZenbeVel.ClassDesigner.KeyType oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Same order as the other setters. The old KeyType is reported, the field
					// changes, then the new one is reported.
					element.keyTypePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for KeyType
		/// </summary>
		private global::ZenbeVel.ClassDesigner.KeyType keyTypePropertyStorage = global::ZenbeVel.ClassDesigner.KeyType.None;

		/// <summary>
		/// KeyType domain property.
		/// 
		/// </summary>
		[global::System.ComponentModel.DefaultValue(global::ZenbeVel.ClassDesigner.KeyType.None)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d4a1e9d7-39b0-4922-a41b-fafed54103d8")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/KeyType.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/KeyType.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/KeyType.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::ZenbeVel.ClassDesigner.KeyType KeyType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.keyTypePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// KeyType starts at KeyType.None, matching its DefaultValue attribute. Keep the
				// initializer and the attribute in step.
				global::ZenbeVel.ClassDesigner.ModelProperty.KeyTypePropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region UseNullables

		/// <summary>
		/// UseNullables domain property id.
		/// </summary>
		public static readonly global::System.Guid UseNullablesDomainPropertyId = new global::System.Guid(0xbd46cac6, 0xdc27, 0x4b65, 0xac, 0xdc, 0x25, 0x20, 0xaa, 0xab, 0xb2, 0x08);
		
		/// <summary>
		/// Value handler for the UseNullables domain property.
		/// </summary>
		internal sealed class UseNullablesPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::System.Boolean>
		{
			
			private UseNullablesPropertyHandler()
			{
			}
			/// <summary>
			/// UseNullables domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with UseNullablesDomainPropertyId and the UseNullables
					// DomainObjectId attribute.
					return ModelProperty.UseNullablesDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of UseNullablesPropertyHandler
			/// </summary>
			public static readonly UseNullablesPropertyHandler Instance = new UseNullablesPropertyHandler();
			
			/// <summary>
			/// Gets the value for UseNullables in the given element.
			/// </summary>
		    public sealed override global::System.Boolean GetValue(ModelProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.useNullablesPropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the UseNullables in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::System.Boolean oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.useNullablesPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for UseNullables
		/// </summary>
		private global::System.Boolean useNullablesPropertyStorage = true;

		/// <summary>
		/// UseNullables domain property.
		/// 
		/// </summary>
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("bd46cac6-dc27-4b65-acdc-2520aaabb208")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/UseNullables.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/UseNullables.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/UseNullables.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::System.Boolean UseNullables
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.useNullablesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// UseNullables starts true, matching DefaultValue(true). A new element is nullable
				// unless this is set to false.
				global::ZenbeVel.ClassDesigner.ModelProperty.UseNullablesPropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region IsSerialization

		/// <summary>
		/// IsSerialization domain property id.
		/// </summary>
		public static readonly global::System.Guid IsSerializationDomainPropertyId = new global::System.Guid(0x22c30777, 0xa038, 0x4db5, 0x89, 0x21, 0xd0, 0xff, 0x4b, 0xe6, 0xfe, 0x84);
		
		/// <summary>
		/// Value handler for the IsSerialization domain property.
		/// </summary>
		internal sealed class IsSerializationPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::System.Boolean>
		{
			
			private IsSerializationPropertyHandler()
			{
			}
			/// <summary>
			/// IsSerialization domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with IsSerializationDomainPropertyId and the IsSerialization
					// DomainObjectId attribute.
					return ModelProperty.IsSerializationDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of IsSerializationPropertyHandler
			/// </summary>
			public static readonly IsSerializationPropertyHandler Instance = new IsSerializationPropertyHandler();
			
			/// <summary>
			/// Gets the value for IsSerialization in the given element.
			/// </summary>
		    public sealed override global::System.Boolean GetValue(ModelProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isSerializationPropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the IsSerialization in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::System.Boolean oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.isSerializationPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for IsSerialization
		/// </summary>
		private global::System.Boolean isSerializationPropertyStorage = true;

		/// <summary>
		/// IsSerialization domain property.
		/// 
		/// </summary>
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("22c30777-a038-4db5-8921-d0ff4be6fe84")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/IsSerialization.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/IsSerialization.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/IsSerialization.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::System.Boolean IsSerialization
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isSerializationPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// IsSerialization also starts true, matching DefaultValue(true). Keep the
				// attribute and the initializer in step.
				global::ZenbeVel.ClassDesigner.ModelProperty.IsSerializationPropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region CharLength

		/// <summary>
		/// CharLength domain property id.
		/// </summary>
		public static readonly global::System.Guid CharLengthDomainPropertyId = new global::System.Guid(0xfd10b4a6, 0xb40f, 0x4165, 0xbf, 0x62, 0xe3, 0x78, 0xfc, 0xe1, 0x0d, 0x02);
		
		/// <summary>
		/// Value handler for the CharLength domain property.
		/// </summary>
		internal sealed class CharLengthPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::System.Int16>
		{
			
			private CharLengthPropertyHandler()
			{
			}
			/// <summary>
			/// CharLength domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with CharLengthDomainPropertyId and the CharLength DomainObjectId
					// attribute.
					return ModelProperty.CharLengthDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of CharLengthPropertyHandler
			/// </summary>
			public static readonly CharLengthPropertyHandler Instance = new CharLengthPropertyHandler();
			
			/// <summary>
			/// Gets the value for CharLength in the given element.
			/// </summary>
		    public sealed override global::System.Int16 GetValue(ModelProperty element)
			{
				// The field is returned as stored. Because SetValue has no range check, this can
				// be zero or negative.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.charLengthPropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the CharLength in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::System.Int16 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::System.Int16 oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Any Int16 is stored, including zero and negative numbers, because nothing
					// here checks the range. The range is -32768 to 32767, so a caller converting
					// from int has to handle larger values before they reach this point.
					element.charLengthPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for CharLength
		/// </summary>
		private global::System.Int16 charLengthPropertyStorage = 50;

		/// <summary>
		/// CharLength domain property.
		/// 
		/// </summary>
		[global::System.ComponentModel.DefaultValue(50)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("fd10b4a6-b40f-4165-bf62-e378fce10d02")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/CharLength.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/CharLength.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/CharLength.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::System.Int16 CharLength
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.charLengthPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The starting value 50 in charLengthPropertyStorage matches the DefaultValue(50)
				// attribute above. The property grid treats 50 as the default, so change both
				// together.
				global::ZenbeVel.ClassDesigner.ModelProperty.CharLengthPropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region CompoundUnit

		/// <summary>
		/// CompoundUnit domain property id.
		/// </summary>
		public static readonly global::System.Guid CompoundUnitDomainPropertyId = new global::System.Guid(0xc045f054, 0x9a1f, 0x4b6c, 0xa5, 0xd9, 0x4b, 0x08, 0x08, 0xec, 0x5f, 0x71);
		
		/// <summary>
		/// Value handler for the CompoundUnit domain property.
		/// </summary>
		internal sealed class CompoundUnitPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::System.String>
		{
			
			private CompoundUnitPropertyHandler()
			{
			}
			/// <summary>
			/// CompoundUnit domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with CompoundUnitDomainPropertyId and the CompoundUnit
					// DomainObjectId attribute.
					return ModelProperty.CompoundUnitDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of CompoundUnitPropertyHandler
			/// </summary>
			public static readonly CompoundUnitPropertyHandler Instance = new CompoundUnitPropertyHandler();
			
			/// <summary>
			/// Gets the value for CompoundUnit in the given element.
			/// </summary>
		    public sealed override global::System.String GetValue(ModelProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// May return null if null was assigned. Callers that need text should not assume
				// string.Empty.
				return element.compoundUnitPropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the CompoundUnit in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::System.String oldValue = this.GetValue(element);
				// Same content comparison as the other string properties. Assigning an equal
				// string does nothing, while null and string.Empty count as a change in either
				// direction.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.compoundUnitPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for CompoundUnit
		/// </summary>
		private global::System.String compoundUnitPropertyStorage = string.Empty;

		/// <summary>
		/// CompoundUnit domain property.
		/// 
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c045f054-9a1f-4b6c-a5d9-4b0808ec5f71")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/CompoundUnit.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/CompoundUnit.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/CompoundUnit.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::System.String CompoundUnit
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.compoundUnitPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler like the other setters, so a CompoundUnit change is
				// reported to the store with its old and new text.
				global::ZenbeVel.ClassDesigner.ModelProperty.CompoundUnitPropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region IsIndexProperty

		/// <summary>
		/// IsIndexProperty domain property id.
		/// </summary>
		public static readonly global::System.Guid IsIndexPropertyDomainPropertyId = new global::System.Guid(0xb75cccd0, 0x7e9c, 0x49ed, 0x96, 0x59, 0x60, 0x74, 0x29, 0xcc, 0x99, 0xcf);
		
		/// <summary>
		/// Value handler for the IsIndexProperty domain property.
		/// </summary>
		internal sealed class IsIndexPropertyPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::System.Boolean>
		{
			
			private IsIndexPropertyPropertyHandler()
			{
			}
			/// <summary>
			/// IsIndexProperty domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with IsIndexPropertyDomainPropertyId and the IsIndexProperty
					// DomainObjectId attribute.
					return ModelProperty.IsIndexPropertyDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of IsIndexPropertyPropertyHandler
			/// </summary>
			public static readonly IsIndexPropertyPropertyHandler Instance = new IsIndexPropertyPropertyHandler();
			
			/// <summary>
			/// Gets the value for IsIndexProperty in the given element.
			/// </summary>
		    public sealed override global::System.Boolean GetValue(ModelProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Starts false. Unlike the other flags, this one has no DefaultValue attribute in
				// front of the property.
				return element.isIndexPropertyPropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the IsIndexProperty in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::System.Boolean oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.isIndexPropertyPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for IsIndexProperty
		/// </summary>
		private global::System.Boolean isIndexPropertyPropertyStorage = false;

		/// <summary>
		/// IsIndexProperty domain property.
		/// 
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b75cccd0-7e9c-49ed-9659-607429cc99cf")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/IsIndexProperty.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/IsIndexProperty.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/IsIndexProperty.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::System.Boolean IsIndexProperty
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isIndexPropertyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler, so switching the index flag is reported to the store
				// like every other property change.
				global::ZenbeVel.ClassDesigner.ModelProperty.IsIndexPropertyPropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				#region DefaultValue

		/// <summary>
		/// DefaultValue domain property id.
		/// </summary>
		public static readonly global::System.Guid DefaultValueDomainPropertyId = new global::System.Guid(0x0471c476, 0x93fe, 0x4474, 0x8d, 0xfb, 0x23, 0xe9, 0xe7, 0x78, 0x1e, 0x64);
		
		/// <summary>
		/// Value handler for the DefaultValue domain property.
		/// </summary>
		internal sealed class DefaultValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ZenbeVel.ClassDesigner.ModelProperty, global::System.String>
		{
			
			private DefaultValuePropertyHandler()
			{
			}
			/// <summary>
			/// DefaultValue domain property id.
			/// </summary>
		    public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must agree with DefaultValueDomainPropertyId and the DefaultValue
					// DomainObjectId attribute.
					return ModelProperty.DefaultValueDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of DefaultValuePropertyHandler
			/// </summary>
			public static readonly DefaultValuePropertyHandler Instance = new DefaultValuePropertyHandler();
			
			/// <summary>
			/// Gets the value for DefaultValue in the given element.
			/// </summary>
		    public sealed override global::System.String GetValue(ModelProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.defaultValuePropertyStorage;
			}

			/// <summary>
			/// Sets the given value as the DefaultValue in the given element.
			/// </summary>
			public sealed override void SetValue(ModelProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");		
				global::System.String oldValue = this.GetValue(element);
				// Kept as plain text. Nothing here checks it against ColumnType, so any string is
				// stored, including one that does not suit the column type.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.defaultValuePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Backing store for DefaultValue
		/// </summary>
		private global::System.String defaultValuePropertyStorage = string.Empty;

		/// <summary>
		/// DefaultValue domain property.
		/// 
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("0471c476-93fe-4474-8dfb-23e9e7781e64")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/DefaultValue.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/DefaultValue.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ZenbeVel.ClassDesigner.ModelProperty/DefaultValue.Category", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		public global::System.String DefaultValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.defaultValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler. Setting the same text again is skipped, while
				// replacing the empty string with null counts as a change.
				global::ZenbeVel.ClassDesigner.ModelProperty.DefaultValuePropertyHandler.Instance.SetValue(this, value);
			}
		}
						#endregion
				
		/// <summary>
		/// Constructor for ModelProperty.
		/// </summary>
		public ModelProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}


		/// <summary>
		/// Constructor for ModelProperty.
		/// </summary>
		public ModelProperty(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		#endregion

		#region Verbose information on DomainRoles played by ModelProperty in DomainRelationships

		/// <summary>
		/// MultiplicityOne target of relationship Interface Has Property from ModelInterface to ModelProperty.
		/// </summary>
		public virtual global::ZenbeVel.ClassDesigner.ModelInterface ModelInterface
		{
			// Virtual, so a subclass can change how the owning interface is looked up. The base
			// version always goes through the InterfaceHasProperty role.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the element at the other end of the InterfaceHasProperty link in which
				// this property plays the Property role. The result is null when there is no such
				// link, or when the linked element is not a ModelInterface, because of the as
				// cast.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::ZenbeVel.ClassDesigner.InterfaceHasProperty.PropertyDomainRoleId) as global::ZenbeVel.ClassDesigner.ModelInterface;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The link goes through the store rather than a field on this class. Changing the
				// owning interface therefore happens as a link change in the model, not as a plain
				// assignment.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::ZenbeVel.ClassDesigner.InterfaceHasProperty.PropertyDomainRoleId, value);
			}
		}

		#endregion

	}
}
#pragma warning restore 1591
