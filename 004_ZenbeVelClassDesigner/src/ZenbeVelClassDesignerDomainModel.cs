/*
 * Registers the class designer's domain classes, relationships, diagram elements and diagram rules
 * with the Visual Studio modeling framework by subclassing DomainModel. Three reflection overrides
 * give the framework arrays of types, of domain properties (owner, name, id, handler) and of
 * relationship roles. Two factory methods turn a requested type into a new element or link: a
 * static type-to-index map is built on first use, and a switch on the index picks the constructor.
 * The resource manager and the copy and delete closure filters are also created on first use and
 * kept in static fields shared by every instance. Two static helpers switch the same seven diagram
 * rules on or off for one Store, so a new domain type or rule has to be added to each matching
 * list here.
 */
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// DomainModel ZenbeVelClassDesignerDomainModel
	/// </summary>
	[System.CLSCompliant(true)]
	[DomainObjectId("38f7926e-b7b3-4aee-9a0d-8f63c01ed005")]
	[DisplayNameResource("ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	public class ZenbeVelClassDesignerDomainModel : DomainModel
	{
		#region Constructor, domain model Id
		
		/// <summary>
		/// ZenbeVelClassDesignerDomainModel domain model Id.
		/// </summary>
		public static readonly global::System.Guid DomainModelId = new global::System.Guid(0x38f7926e, 0xb7b3, 0x4aee, 0x9a, 0x0d, 0x8f, 0x63, 0xc0, 0x1e, 0xd0, 0x05);
		
		/// <summary>
		/// ZenbeVelClassDesignerDomainModel ResourceBase name.
		/// </summary>
		public const string ResourceBaseName = "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx";
		
		/// <summary>
		/// ZenbeVelClassDesignerDomainModel Domain Specific Language (DSL) Definitions
		/// </summary>
		public ZenbeVelClassDesignerDomainModel(Store store) : 
				base(store, DomainModelId)
		{
		}
		#endregion
		#region Domain model reflection
		
		#region Domain model type reflection

		/// <summary>
		/// Gets the generated DomainModel types handled by this DomainModel.
		/// </summary>
		/// <returns>Array of types handled by this DomainModel.</returns>
		protected sealed override global::System.Type[] GetGeneratedDomainModelTypes()
		{
			// The array mixes several kinds of type: the domain classes, the five relationship
			// classes, the diagram, its three connectors and one shape, and the seven diagram rule
			// classes at the end. Those seven rule types must match the types passed to
			// EnableDiagramRules and DisableDiagramRules below, or the lists fall out of step.
			global::System.Type[] types = new global::System.Type[]
			{
				typeof(global::ZenbeVel.ClassDesigner.Model),
				typeof(global::ZenbeVel.ClassDesigner.ModelInterface),
				typeof(global::ZenbeVel.ClassDesigner.NamedElement),
				typeof(global::ZenbeVel.ClassDesigner.ModelElementWithAccess),
				typeof(global::ZenbeVel.ClassDesigner.ModelProperty),
				typeof(global::ZenbeVel.ClassDesigner.ModelHasInterface),
				typeof(global::ZenbeVel.ClassDesigner.InterfaceHasProperty),
				typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation),
				typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation),
				typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation),
				typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDiagram),
				typeof(global::ZenbeVel.ClassDesigner.OneToOneConnector),
				typeof(global::ZenbeVel.ClassDesigner.ManyToOneConnector),
				typeof(global::ZenbeVel.ClassDesigner.ManyToManyConnector),
				typeof(global::ZenbeVel.ClassDesigner.InterfaceShape),
				typeof(global::ZenbeVel.ClassDesigner.FixUpDiagram),
				typeof(global::ZenbeVel.ClassDesigner.ConnectorRolePlayerChanged),
				typeof(global::ZenbeVel.ClassDesigner.CompartmentItemAddRule),
				typeof(global::ZenbeVel.ClassDesigner.CompartmentItemDeleteRule),
				typeof(global::ZenbeVel.ClassDesigner.CompartmentItemRolePlayerChangeRule),
				typeof(global::ZenbeVel.ClassDesigner.CompartmentItemRolePlayerPositionChangeRule),
				typeof(global::ZenbeVel.ClassDesigner.CompartmentItemChangeRule)
			};
			// A new array is built and returned on every call. Nothing is cached here, so a caller
			// that changes the array cannot affect later calls.
			return types;
		}
		#endregion
		
		#region Domain model reflection: properties, roles
		/// <summary>
		/// Gets the generated DomainModel properties handled by this DomainModel.
		/// </summary>
		/// <returns>Array of DomainModel properties handled by this DomainModel.</returns>
		protected sealed override DomainMemberInfo[] GetGeneratedDomainProperties()
		{
			// Each entry ties one domain property to four things: the class that declares it, its
			// name as a string, the static Guid field that identifies it, and the nested handler
			// class that gets and sets its value. A property on a base class such as NamedElement
			// is listed once, under that base class, and not again for each subclass. The string
			// names keep the members' own spelling, including the lower-case s in
			// sourceCustomOrderBy on OneToOneRelation, so renaming a member means changing the
			// string, the id field and the handler type together.
			DomainMemberInfo[] properties = new DomainMemberInfo[]
			{
				#region Type 'Model'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.Model), "Language", global::ZenbeVel.ClassDesigner.Model.LanguageDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.Model.LanguagePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.Model), "OutputNamespace", global::ZenbeVel.ClassDesigner.Model.OutputNamespaceDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.Model.OutputNamespacePropertyHandler)),
				#endregion
				#region Type 'ModelInterface'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), "Relation", global::ZenbeVel.ClassDesigner.ModelInterface.RelationDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelInterface.RelationPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), "Base", global::ZenbeVel.ClassDesigner.ModelInterface.BaseDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelInterface.BasePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), "BatchUpdate", global::ZenbeVel.ClassDesigner.ModelInterface.BatchUpdateDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelInterface.BatchUpdatePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), "OutputNamespace", global::ZenbeVel.ClassDesigner.ModelInterface.OutputNamespaceDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelInterface.OutputNamespacePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), "ImplementInterface", global::ZenbeVel.ClassDesigner.ModelInterface.ImplementInterfaceDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelInterface.ImplementInterfacePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), "AutoPreLoad", global::ZenbeVel.ClassDesigner.ModelInterface.AutoPreLoadDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelInterface.AutoPreLoadPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), "ReadOnly", global::ZenbeVel.ClassDesigner.ModelInterface.ReadOnlyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelInterface.ReadOnlyPropertyHandler)),
				#endregion
				#region Type 'NamedElement'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.NamedElement), "Name", global::ZenbeVel.ClassDesigner.NamedElement.NameDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.NamedElement.NamePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.NamedElement), "Comment", global::ZenbeVel.ClassDesigner.NamedElement.CommentDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.NamedElement.CommentPropertyHandler)),
				#endregion
				#region Type 'ModelElementWithAccess'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelElementWithAccess), "Access", global::ZenbeVel.ClassDesigner.ModelElementWithAccess.AccessDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelElementWithAccess.AccessPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelElementWithAccess), "MappingName", global::ZenbeVel.ClassDesigner.ModelElementWithAccess.MappingNameDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelElementWithAccess.MappingNamePropertyHandler)),
				#endregion
				#region Type 'ModelProperty'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "RelationKey", global::ZenbeVel.ClassDesigner.ModelProperty.RelationKeyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.RelationKeyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "ColumnType", global::ZenbeVel.ClassDesigner.ModelProperty.ColumnTypeDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.ColumnTypePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "KeyType", global::ZenbeVel.ClassDesigner.ModelProperty.KeyTypeDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.KeyTypePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "UseNullables", global::ZenbeVel.ClassDesigner.ModelProperty.UseNullablesDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.UseNullablesPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "IsSerialization", global::ZenbeVel.ClassDesigner.ModelProperty.IsSerializationDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.IsSerializationPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "CharLength", global::ZenbeVel.ClassDesigner.ModelProperty.CharLengthDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.CharLengthPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "CompoundUnit", global::ZenbeVel.ClassDesigner.ModelProperty.CompoundUnitDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.CompoundUnitPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "IsIndexProperty", global::ZenbeVel.ClassDesigner.ModelProperty.IsIndexPropertyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.IsIndexPropertyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), "DefaultValue", global::ZenbeVel.ClassDesigner.ModelProperty.DefaultValueDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ModelProperty.DefaultValuePropertyHandler)),
				#endregion
				#region Type 'OneToOneRelation'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceQuery", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceQueryDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceQueryPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetQuery", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetQueryDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetQueryPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceRelationKey", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceRelationKeyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceRelationKeyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceWhere", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceLazyLoad", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceLazyLoadDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceLazyLoadPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetLazyLoad", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetLazyLoadDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetLazyLoadPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetMappingName", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetMappingNameDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetMappingNamePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetFriendKey", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetFriendKeyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetFriendKeyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetIsSerialization", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetIsSerializationDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetIsSerializationPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetUseNullable", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetUseNullableDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetUseNullablePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceCustomWhere", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceCustomWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceCustomWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceCustomRelationType", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceCustomRelationTypeDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceCustomRelationTypePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "sourceCustomOrderBy", global::ZenbeVel.ClassDesigner.OneToOneRelation.sourceCustomOrderByDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.sourceCustomOrderByPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetCustomWhere", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetCustomWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetCustomWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetCustomRelationType", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetCustomRelationTypeDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetCustomRelationTypePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "TargetCustomOrderBy", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetCustomOrderByDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetCustomOrderByPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceOrderBy", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceOrderByDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceOrderByPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "SourceContained", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceContainedDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceContainedPropertyHandler)),
				#endregion
				#region Type 'ManyToOneRelation'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceQuery", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceQueryDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceQueryPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "TargetQuery", global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetQueryDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetQueryPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceRelationKey", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceRelationKeyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceRelationKeyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceWhere", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceOrderBy", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceOrderByDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceOrderByPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceContained", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceContainedDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceContainedPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceLazyLoad", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceLazyLoadDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceLazyLoadPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceIsSerialization", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceIsSerializationDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceIsSerializationPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourcePropertyName", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourcePropertyNameDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourcePropertyNamePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "TargetLazyLoad", global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetLazyLoadDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetLazyLoadPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "TargetMappingName", global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetMappingNameDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetMappingNamePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "TargetPropertyName", global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetPropertyNameDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetPropertyNamePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "TargetFriendKey", global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetFriendKeyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetFriendKeyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "TargetUseNullable", global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetUseNullableDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetUseNullablePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceCustomWhere", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceCustomRelationType", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomRelationTypeDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomRelationTypePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceCustomOrderBy", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomOrderByDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomOrderByPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "SourceCustomProperty", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomPropertyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceCustomPropertyPropertyHandler)),
				#endregion
				#region Type 'ManyToManyRelation'
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceQuery", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceQueryDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceQueryPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetQuery", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetQueryDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetQueryPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceRelationKey", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceRelationKeyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceRelationKeyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceWhere", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceLazyLoad", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceLazyLoadDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceLazyLoadPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceIsSerialization", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceIsSerializationDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceIsSerializationPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetRelationKey", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetRelationKeyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetRelationKeyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetWhere", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetLazyLoad", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetLazyLoadDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetLazyLoadPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetIsSerialization", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetIsSerializationDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetIsSerializationPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceCustomWhere", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceCustomRelationType", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomRelationTypeDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomRelationTypePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceCustomOrderBy", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomOrderByDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomOrderByPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "SourceCustomProperty", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomPropertyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceCustomPropertyPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetCustomWhere", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomWhereDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomWherePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetCustomRelationType", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomRelationTypeDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomRelationTypePropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetCustomOrderBy", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomOrderByDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomOrderByPropertyHandler)),
				new DomainMemberInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "TargetCustomProperty", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomPropertyDomainPropertyId, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetCustomPropertyPropertyHandler)),
				#endregion
			};
			// The properties array is built fresh on each call, like the types array. Entries are
			// grouped by declaring type only inside #region blocks; those regions do not affect
			// the order or content of the array.
			return properties;
		}
		
		/// <summary>
		/// Gets the generated DomainModel roles handled by this DomainModel.
		/// </summary>
		/// <returns>Array of DomainModel roles handled by this DomainModel.</returns>
		protected sealed override DomainRolePlayerInfo[] GetGeneratedDomainRoles()
		{
			// Every relationship has two entries, one for each end: the relationship type, the
			// role name and the role's Guid field. The five relationships give ten entries in all.
			// The three relation types all use the role names Source and Target, while the two
			// embedding-style links use the names of the classes at their ends (Model,
			// ModelInterface, Property).
			DomainRolePlayerInfo[] roles = new DomainRolePlayerInfo[]
			{
				#region Relationship Model/ModelInterface
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.ModelHasInterface), "Model", global::ZenbeVel.ClassDesigner.ModelHasInterface.ModelDomainRoleId),
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.ModelHasInterface), "ModelInterface", global::ZenbeVel.ClassDesigner.ModelHasInterface.ModelInterfaceDomainRoleId),
				#endregion
				#region Relationship ModelInterface/ModelProperty
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.InterfaceHasProperty), "ModelInterface", global::ZenbeVel.ClassDesigner.InterfaceHasProperty.ModelInterfaceDomainRoleId),
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.InterfaceHasProperty), "Property", global::ZenbeVel.ClassDesigner.InterfaceHasProperty.PropertyDomainRoleId),
				#endregion
				#region Relationship OneToOneRelation/ModelInterface
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "Source", global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceDomainRoleId),
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), "Target", global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetDomainRoleId),
				#endregion
				#region Relationship ManyToOneRelation/ModelInterface
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "Source", global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceDomainRoleId),
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), "Target", global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetDomainRoleId),
				#endregion
				#region Relationship ManyToManyRelation/ModelInterface
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "Source", global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceDomainRoleId),
				new DomainRolePlayerInfo(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), "Target", global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetDomainRoleId),
				#endregion
			};
			// The roles array is also built fresh on every call, so callers never share one array
			// instance.
			return roles;
		}
		#endregion
		#endregion
		#region Factory methods
		/// <summary>
		/// Maps each creatable domain class type to a small integer that the switch in
		/// CreateElement uses. It stays null until the first CreateElement call fills it. After
		/// that the same dictionary is reused by every instance of this domain model, because the
		/// field is static.
		/// </summary>
		private static global::System.Collections.Generic.Dictionary<global::System.Type, int> createElementMap;

		/// <summary>
		/// Creates an element of specified type.
		/// </summary>
		/// <remarks>This method is not API. It is called by other DSL infrastructure code automatically when domain model assemblies are loaded. Do not call it explicitly from user code.</remarks>
		/// <param name="partition">Partition where to create the element.</param>
		/// <param name="elementType">Element type to create.</param>
		/// <param name="propertyAssignments">New element property assignments. This argument can be <see langword="null"/>.</param>
		/// <seealso cref="M:Microsoft.VisualStudio.Modeling.ModelElement.#ctor(Microsoft.VisualStudio.Modeling.Partition,Microsoft.VisualStudio.Modeling.PropertyAssignment[])"/>
		public sealed override ModelElement CreateElement(
			global::Microsoft.VisualStudio.Modeling.Partition partition, 
			global::System.Type elementType, 
			global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
		{
			// A null type is rejected first, before the map is built or searched. The
			// propertyAssignments argument is not checked and is passed straight to the element
			// constructor, which the documentation above allows to be null.
			if (elementType == null) throw new global::System.ArgumentNullException("elementType");
			
			// The map is filled only once. A later call finds it non-null and skips straight to
			// the lookup.
			if (createElementMap == null)
			{
				// The argument 10 is only the dictionary's starting capacity. It does not limit
				// how many entries the map holds; the eight Add calls below decide that.
				createElementMap = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(10);
				
				// The index given to each type here must equal the case label that builds that
				// type in the switch below. If a type is added here without a matching case,
				// CreateElement returns null for it.
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.Model), 0);
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.ModelInterface), 1);
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.ModelProperty), 2);
				// Diagram, connector and shape types are created by this same factory as the
				// domain classes. Relationship types such as ModelHasInterface are not in this
				// map, so passing one here raises the ArgumentException below; they go through
				// CreateElementLink instead.
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDiagram), 3);
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.OneToOneConnector), 4);
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.ManyToOneConnector), 5);
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.ManyToManyConnector), 6);
				createElementMap.Add(typeof(global::ZenbeVel.ClassDesigner.InterfaceShape), 7);
			}

			// The variable receives the switch index found for elementType by TryGetValue.
			int id;
			// Only exact type keys match. A type that is registered in
			// GetGeneratedDomainModelTypes but missing from this map, such as NamedElement,
			// ModelElementWithAccess or any rule class, fails this lookup and raises the exception
			// below.
			if (!createElementMap.TryGetValue(elementType, out id))
			{
				// The message names elementType, but it is raised as a plain ArgumentException
				// without a parameter name argument.
				throw new global::System.ArgumentException("elementType is not recognized as a type of domain class which belongs to this domain model.");
			}

			// Example: CreateElement(partition, typeof(ModelInterface), null) finds index 1 in the
			// map, takes case 1, and returns a new ModelInterface built with the given partition
			// and the null property assignments.
			switch (id)
			{
				// Each case calls the element's (partition, propertyAssignments) constructor
				// directly. The new element is created in the given partition; this method does
				// not add it to any Store itself.
				case 0:
					return new global::ZenbeVel.ClassDesigner.Model(partition, propertyAssignments);
				case 1:
					return new global::ZenbeVel.ClassDesigner.ModelInterface(partition, propertyAssignments);
				case 2:
					return new global::ZenbeVel.ClassDesigner.ModelProperty(partition, propertyAssignments);
				case 3:
					return new global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDiagram(partition, propertyAssignments);
				case 4:
					return new global::ZenbeVel.ClassDesigner.OneToOneConnector(partition, propertyAssignments);
				case 5:
					return new global::ZenbeVel.ClassDesigner.ManyToOneConnector(partition, propertyAssignments);
				case 6:
					return new global::ZenbeVel.ClassDesigner.ManyToManyConnector(partition, propertyAssignments);
				case 7:
					return new global::ZenbeVel.ClassDesigner.InterfaceShape(partition, propertyAssignments);
				// Reached only if the map holds an index that has no case here. It returns null
				// rather than throwing, so a caller would see no element and no error.
				default:
					return null;
			}		
		}
		
		/// <summary>
		/// The relationship counterpart of createElementMap. It maps each of the five link types to
		/// a switch index, is filled on the first CreateElementLink call, and is shared by every
		/// instance because the field is static.
		/// </summary>
		private static global::System.Collections.Generic.Dictionary<global::System.Type, int> createElementLinkMap;

		/// <summary>
		/// Creates an element link of specified type.
		/// </summary>
		/// <remarks>This method is not API. It is called by other DSL infrastructure code automatically when domain model assemblies are loaded. Do not call it explicitly from user code.</remarks>
		/// <param name="partition">Partition where to create the element link.</param>
		/// <param name="elementLinkType">Element link type to create.</param>
		/// <param name="roleAssignments">New element link role assignments.</param>
		/// <param name="propertyAssignments">New element link property assignments. This argument can be <see langword="null"/>.</param>
		/// <seealso cref="M:Microsoft.VisualStudio.Modeling.ElementLink.#ctor(Microsoft.VisualStudio.Modeling.Partition,Microsoft.VisualStudio.Modeling.RoleAssignment[],Microsoft.VisualStudio.Modeling.PropertyAssignment[])"/>
		public sealed override ElementLink CreateElementLink(
			global::Microsoft.VisualStudio.Modeling.Partition partition, 
			global::System.Type elementLinkType, 
			global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments,
			global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
		{
			// A null link type is rejected before the map is used. The parameter name passed to
			// the exception is the string "elementType".
			if (elementLinkType == null) throw new global::System.ArgumentNullException("elementType");
			// Role assignments are required, because each link constructor below needs its two
			// ends. Property assignments, by contrast, are passed on unchecked and may be null.
			if (roleAssignments == null) throw new global::System.ArgumentNullException("roleAssignments");
			
			// Filled once, on the first CreateElementLink call. A later call finds the map
			// non-null and reuses it.
			if (createElementLinkMap == null)
			{
				// The argument 5 is the starting capacity, which here equals the five link types
				// added below.
				createElementLinkMap = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(5);
				// Each index must match a case in the switch below. The order follows the
				// relationship listing in GetGeneratedDomainModelTypes.
				createElementLinkMap.Add(typeof(global::ZenbeVel.ClassDesigner.ModelHasInterface), 0);
				createElementLinkMap.Add(typeof(global::ZenbeVel.ClassDesigner.InterfaceHasProperty), 1);
				createElementLinkMap.Add(typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation), 2);
				createElementLinkMap.Add(typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation), 3);
				createElementLinkMap.Add(typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation), 4);
			}
			
			int id;
			// Exact type match only. Element classes such as Model, or connector shapes such as
			// OneToOneConnector, are not keys here, so passing them fails this lookup even though
			// CreateElement accepts them.
			if (!createElementLinkMap.TryGetValue(elementLinkType, out id))
			{
				// Unknown link types raise an ArgumentException here instead of falling through to
				// the default case of the switch.
				throw new global::System.ArgumentException("elementLinkType is not recognized as a type of domain relationship which belongs to this domain model.");
			}

			// Example: a request for typeof(ManyToOneRelation) finds index 3 and builds the link
			// from the partition, the role assignments and the property assignments, in that
			// order.
			switch (id)
			{
				case 0:
					return new global::ZenbeVel.ClassDesigner.ModelHasInterface(partition, roleAssignments, propertyAssignments);
				case 1:
					return new global::ZenbeVel.ClassDesigner.InterfaceHasProperty(partition, roleAssignments, propertyAssignments);
				case 2:
					return new global::ZenbeVel.ClassDesigner.OneToOneRelation(partition, roleAssignments, propertyAssignments);
				case 3:
					return new global::ZenbeVel.ClassDesigner.ManyToOneRelation(partition, roleAssignments, propertyAssignments);
				case 4:
					return new global::ZenbeVel.ClassDesigner.ManyToManyRelation(partition, roleAssignments, propertyAssignments);
				// Returns null only when the map and the switch disagree about an index. Keep the
				// two lists in step when adding a relationship.
				default:
					return null;
			}		
		}
		#endregion
		#region Singleton ResourceManager
		/// <summary>
		/// Holds the single ResourceManager for this assembly's domain model resources. It stays
		/// null until SingletonResourceManager is first read.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceManager;

		/// <summary>
		/// Gets ResourceManager for ZenbeVelClassDesignerDomainModel.
		/// </summary>
		public override global::System.Resources.ResourceManager ResourceManager
		{
			// The DebuggerStepThrough attribute makes the debugger step over this getter instead
			// of stepping into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The instance property only forwards to the static one. As a result every
				// ZenbeVelClassDesignerDomainModel instance, in any Store, shares the same
				// manager.
				return SingletonResourceManager;
			}
		}
		
		/// <summary>
		/// Gets singleton ResourceManager for ZenbeVelClassDesignerDomainModel.
		/// </summary>
		public static global::System.Resources.ResourceManager SingletonResourceManager
		{
			// This getter also carries DebuggerStepThrough, so stepping into ResourceManager
			// passes over both getters in turn.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The manager is created on the first read of this property and reused on every
				// later read.
				if (resourceManager == null)
				{
					// The manager is looked up by ResourceBaseName in the assembly that defines
					// this class. It uses the same base name as the DisplayNameResource and
					// DescriptionResource attributes on the class, so those display and
					// description keys resolve through this manager.
					resourceManager = new global::System.Resources.ResourceManager(ResourceBaseName, typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel).Assembly);	
				}
				
				// Returns the cached manager. Once created, it is never replaced.
				return resourceManager;
			}
		}
		#endregion
		#region Copy/Remove Closures
		/// <summary>
		/// Caches the chained copy filter. It is built on first use by the CopyClosure property.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.IElementVisitorFilter copyClosure;
		/// <summary>
		/// Caches the chained filter used for ClosureType.DeleteClosure. The field is named
		/// removeClosure, and it is filled by the DeleteClosure property below.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.IElementVisitorFilter removeClosure;

		/// <summary>
		/// Returns closure filter for ClosureType.CopyClosure and ClosureType.DeleteClosure 
		/// for ZenbeVelClassDesignerDomainModel elements.
		/// </summary>
		/// <param name="type">Closure type.</param>
		/// <param name="rootElements">Collection of root elements of the closure.</param>
		public override global::Microsoft.VisualStudio.Modeling.IElementVisitorFilter GetClosureFilter(
			global::Microsoft.VisualStudio.Modeling.ClosureType type, 
			global::System.Collections.Generic.ICollection<global::Microsoft.VisualStudio.Modeling.ModelElement> rootElements)
		{
			// The copy and delete filters are built once and do not depend on rootElements. The
			// same filter object is therefore returned whatever roots are passed in.
			switch (type)
			{
				// Copy operations receive the chained copy filter built in CopyClosure.
				case ClosureType.CopyClosure:
					return CopyClosure;
				
				// Delete operations receive the chained delete filter built in DeleteClosure.
				case ClosureType.DeleteClosure:
					return DeleteClosure;
				
				// Any other closure type is handed to the DomainModel base class together with the
				// given root elements.
				default:
					return base.GetClosureFilter(type, rootElements);
			}
		}

		/// <summary>
		/// Built lazily and kept in a static field, so all instances of the model share one copy
		/// filter.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.IElementVisitorFilter CopyClosure
		{
			get
			{
				// The chain is built only on the first read of this property. Later reads return
				// the cached chain.
				if (copyClosure == null)
				{
					// A ChainingElementVisitorFilter holds several filters and consults each of
					// them in turn when the closure is walked.
					global::Microsoft.VisualStudio.Modeling.ChainingElementVisitorFilter filter = new ChainingElementVisitorFilter();
					
					// Adds the class designer's own copy filter first. It covers the domain
					// classes and relationships defined in this model.
					filter.AddFilter(new ZenbeVel.ClassDesigner.ZenbeVelClassDesignerCopyClosure());				

					// Chains in the design surface copy filter from the Diagrams library. This way
					// the closure also covers the diagram layer's elements, not just the domain
					// ones.
					filter.AddFilter(new global::Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceCopyClosure());

					// The chain is stored only after both filters have been added, so later reads
					// get the complete chain.
					copyClosure = filter;
				}
				
				return copyClosure;
			}
		}
		
		/// <summary>
		/// The delete counterpart of CopyClosure. It is built the same way and stored in
		/// removeClosure.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.IElementVisitorFilter DeleteClosure
		{
			get
			{
				// The delete chain is built on the first read of this property and reused on every
				// later read.
				if (removeClosure == null)
				{
					global::Microsoft.VisualStudio.Modeling.ChainingElementVisitorFilter filter = new ChainingElementVisitorFilter();
					
					// Adds the class designer's own delete filter first in the chain.
					filter.AddFilter(new ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDeleteClosure());
					
					// Adds the Diagrams library's core design surface delete filter after the
					// domain-specific one.
					filter.AddFilter(new global::Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDeleteClosure());
					// The chain is cached only once it is complete, so later reads return the full
					// two-filter chain.
					removeClosure = filter;
				}
				
				return removeClosure;
			}
		}
		#endregion
		#region Methods to enable/disable rules

		/// <summary>
		/// Enables diagram rules.
		/// </summary>
		/// <remarks>This method is not API. It is called by designer and other infrastructure automatically when diagram rules have to be enabled. Do not call it explicitly from user code.</remarks>
		public static void EnableDiagramRules(Store store)
		{
			// A null store is rejected before any rule is touched, so either all rules are enabled
			// or none are.
			if (store == null) throw new global::System.ArgumentNullException("store");
			
			// Rules are switched on through this Store's own RuleManager. The call affects only
			// the rules of the given Store, not other Stores.
			RuleManager ruleManager = store.RuleManager;
			// These are the same seven rule types, in the same order, that end the list in
			// GetGeneratedDomainModelTypes, and that DisableDiagramRules below switches off.
			ruleManager.EnableRule(typeof(global::ZenbeVel.ClassDesigner.FixUpDiagram));
			ruleManager.EnableRule(typeof(global::ZenbeVel.ClassDesigner.ConnectorRolePlayerChanged));
			ruleManager.EnableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemAddRule));
			ruleManager.EnableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemDeleteRule));
			ruleManager.EnableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemRolePlayerChangeRule));
			ruleManager.EnableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemRolePlayerPositionChangeRule));
			ruleManager.EnableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemChangeRule));
		}

		/// <summary>
		/// Disables diagram rules.
		/// </summary>
		/// <remarks>This method is not API. It is called by designer and other infrastructure automatically when diagram rules have to be disabled. Do not call it explicitly from user code.</remarks>
		public static void DisableDiagramRules(Store store)
		{
			// A null store is rejected before any rule is touched, which mirrors the check in
			// EnableDiagramRules.
			if (store == null) throw new global::System.ArgumentNullException("store");
			
			// Works through the given Store's RuleManager, the same one that EnableDiagramRules
			// uses.
			RuleManager ruleManager = store.RuleManager;
			// Disables exactly the seven rules that EnableDiagramRules enables. A new diagram rule
			// has to be added to both methods and to the types list, or enable and disable will no
			// longer cover the same set.
			ruleManager.DisableRule(typeof(global::ZenbeVel.ClassDesigner.FixUpDiagram));
			ruleManager.DisableRule(typeof(global::ZenbeVel.ClassDesigner.ConnectorRolePlayerChanged));
			ruleManager.DisableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemAddRule));
			ruleManager.DisableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemDeleteRule));
			ruleManager.DisableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemRolePlayerChangeRule));
			ruleManager.DisableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemRolePlayerPositionChangeRule));
			ruleManager.DisableRule(typeof(global::ZenbeVel.ClassDesigner.CompartmentItemChangeRule));
		}
		#endregion
	}
}
