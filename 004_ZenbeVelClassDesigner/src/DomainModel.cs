using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace ZenbeVel.ClassDesigner
{
    #region ModelHasInterface domain relationship

    /// <summary>
	/// ModelHasInterface relationship type.
	/// </summary>
	[DisplayNameResource("ZenbeVel.ClassDesigner.ModelHasInterface.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.ModelHasInterface.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("3af50b2b-944f-4341-827b-99e83928cf12")]
	[DomainRelationship(IsEmbedding = true)]
	public class ModelHasInterface : ElementLink
	{
		#region Constructor, domain properties
		/// <summary>
        /// Creates a ModelHasInterface relationship between a given source and target.
		/// </summary>
        /// <param name="source">Source Model instance.</param>
        /// <param name="target">Target ModelInterface instance.</param>
        public ModelHasInterface(Model source, ModelInterface target)
            : base(source!=null ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(ModelDomainRoleId, source), new RoleAssignment(ModelInterfaceDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public ModelHasInterface(Store store, params RoleAssignment[] roleAssignments)
            : this(store!=null ? store.DefaultPartition : null, roleAssignments, null)
		{}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of relationship attributes and their values.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public ModelHasInterface(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : this(store!=null ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public ModelHasInterface(Partition partition, params RoleAssignment[] roleAssignments)
            : this(partition, roleAssignments, null)
		{}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of relationship attributes and their values.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public ModelHasInterface(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}		
		#endregion

        #region Model domain role
				#region Getters / Setters / Fields / Methods
		/// <summary>
		/// DomainRole Model playing role Interfaces.
		/// </summary>
        [DescriptionResource("ZenbeVel.ClassDesigner.ModelHasInterface/Model.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.ModelHasInterface/Model.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.SourceRole, PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.ModelHasInterface/Model.PropertyDisplayName", PropertyName = "Interfaces", Multiplicity = Multiplicity.ZeroMany)]
        [DomainObjectId("ed9c0ab8-217d-4566-889f-f2ae56bfb334")]
        public virtual global::ZenbeVel.ClassDesigner.Model Model
		{
			[DebuggerStepThrough]
			get
			{
                // This is a direct cast, so a role player that is not a Model throws
                // InvalidCastException here. GetModel returns null instead.
                return (global::ZenbeVel.ClassDesigner.Model)DomainRoleInfo.GetRolePlayer(this, ModelDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
                // Reassigning an end of an existing link changes the store, so it must run inside
                // an open store transaction.
                DomainRoleInfo.SetRolePlayer(this, ModelDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a Model instance that is related via ModelHasInterface.
		/// </summary>
		[DebuggerStepThrough]
        public static global::ZenbeVel.ClassDesigner.Model GetModel(global::ZenbeVel.ClassDesigner.ModelInterface element)
		{
            // The interface plays the ModelInterface role, so a lookup by that role yields the
            // element at the opposite end, the owning Model. The as cast gives null when the
            // element found is not a Model.
            return DomainRoleInfo.GetLinkedElement(element, ModelInterfaceDomainRoleId) as global::ZenbeVel.ClassDesigner.Model;
		}

		/// <summary>
		/// Sets a model instance that is related via ModelHasInterface.
		/// </summary>
		[DebuggerStepThrough]
        public static void SetModel(global::ZenbeVel.ClassDesigner.ModelInterface element, global::ZenbeVel.ClassDesigner.Model newModel)
		{
            // This changes the store, so like any other store change it must run inside an open
            // transaction.
            DomainRoleInfo.SetLinkedElement(element, ModelInterfaceDomainRoleId, newModel);
		}

		/// <summary>
		/// Gets an instance of LinkedElementCollection that exposes the ModelInterface instances related to
		/// a given Model instance via ModelHasInterface. 
		/// </summary>
		[DebuggerStepThrough]
        public static LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface> GetInterfaces(global::ZenbeVel.ClassDesigner.Model element)
		{
            // The collection is keyed by the Model role, so it lists the interfaces at the far end
            // of each ModelHasInterface link of this model. A new collection object is built on
            // every call.
            return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelInterface>(element, ModelDomainRoleId);
		}
		#endregion
		#endregion

        #region ModelInterface domain role
				#region Getters / Setters / Fields / Methods
		/// <summary>
		/// DomainRole ModelInterface playing role Model.
		/// </summary>
        [DescriptionResource("ZenbeVel.ClassDesigner.ModelHasInterface/ModelInterface.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("ZenbeVel.ClassDesigner.ModelHasInterface/ModelInterface.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.TargetRole, PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.ModelHasInterface/ModelInterface.PropertyDisplayName", PropertyName = "Model", PropagatesDelete = true, Multiplicity = Multiplicity.One)]
        [DomainObjectId("d4cbbf2f-5d19-452b-b1dc-7f28f2f2db87")]
        public virtual global::ZenbeVel.ClassDesigner.ModelInterface ModelInterface
		{
			[DebuggerStepThrough]
			get
			{
                // This is a direct cast, so a player of another type throws here rather than
                // yielding null.
                return (global::ZenbeVel.ClassDesigner.ModelInterface)DomainRoleInfo.GetRolePlayer(this, ModelInterfaceDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
                // Reassigning an end of an existing link changes the store, so it must run inside
                // an open store transaction.
                DomainRoleInfo.SetRolePlayer(this, ModelInterfaceDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets an instance of ModelInterface related via a single ModelHasInterface link.
		/// </summary>
		[DebuggerStepThrough]
		public static ModelHasInterface GetLinkToModel(ModelInterface modelInterfaceInstance)
		{
			// Links are looked up from the interface's own side, the embedded end. Only the links
			// that place this interface under a Model are found, never the links it owns to its
			// properties.
			IList<ModelHasInterface> links = DomainRoleInfo.GetElementLinks<ModelHasInterface>(modelInterfaceInstance, ModelInterfaceDomainRoleId);
            // The ModelInterface role has multiplicity One, so an interface may be embedded under
            // at most one Model. This check runs only in debug builds; a release build goes on and
            // returns the first link found.
            Debug.Assert(links.Count <= 1, @"Multiplicity of ModelInterface not obeyed.");
			// An interface that is not yet embedded in any Model has no link. Callers get null in
			// that case, not an exception.
			if (links.Count == 0)
			{
				return null;
			}
			return links[0];
		}
		#endregion
		#endregion

		#region Link Navigation Methods
		/// <summary>
		/// Gets an instance of ReadOnlyCollection that exposes the ModelHasInterface instances related to
		/// a given Model instance. 
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ModelHasInterface> GetLinksToInterfaces(Model modelInstance)
		{
			// No filtering is done here: every embedding link of the model is returned. The result
			// is empty when the model owns no interfaces.
			return DomainRoleInfo.GetElementLinks<ModelHasInterface>(modelInstance, ModelDomainRoleId);
		}

		/// <summary>
		/// Gets instance(s) of ModelInterface related via ModelHasInterface link
		/// satisfying criteria of Of the same Model.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ModelHasInterface> GetLinks(Model source, ModelInterface target)
		{
			// Matches are gathered into a private list, so the read-only collection returned is a
			// snapshot. Links added or removed afterwards do not show in it.
			List <ModelHasInterface> lst = new List<ModelHasInterface>();
			IList<ModelHasInterface> links = DomainRoleInfo.GetElementLinks<ModelHasInterface>(source, ModelDomainRoleId);
			foreach (ModelHasInterface link in links)
			{
				// target must not be null, because Equals is called on it. When the two elements
				// are not linked, the result is empty rather than null.
				if (target.Equals(link.ModelInterface))
				{
					lst.Add(link);
				}
			}
			// The interface role allows only one owning link, so at most one match is expected
			// here. All matches are still returned.
			return lst.AsReadOnly();
		}
		
		/// <summary>
		/// Gets instance(s) of ModelInterface related via ModelHasInterface link
		/// satisfying criteria of Of the same Model.
		/// </summary>
		[DebuggerStepThrough]
		public static ModelHasInterface GetLink(Model source, ModelInterface target)
		{
			IList<ModelHasInterface> links = DomainRoleInfo.GetElementLinks<ModelHasInterface>(source, ModelDomainRoleId);
			foreach (ModelHasInterface link in links)
			{
				// target must not be null. The first match in the model's link order is returned.
				if (target.Equals(link.ModelInterface))
				{
					return link;
				}
			}
			// null means the interface is not embedded in this model. It may still be embedded in
			// another one.
			return null;
		}
		#endregion

        #region DomainRole and DomainRelationship ids
        /// <summary>
        /// DomainClass id for ModelHasInterface.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x3af50b2b, 0x944f, 0x4341, 0x82, 0x7b, 0x99, 0xe8, 0x39, 0x28, 0xcf, 0x12);
        /// <summary>
        /// DomainRole Id for ModelHasInterface.Model.
        /// </summary>
        public static readonly System.Guid ModelDomainRoleId = new System.Guid(0xed9c0ab8, 0x217d, 0x4566, 0x88, 0x9f, 0xf2, 0xae, 0x56, 0xbf, 0xb3, 0x34);
        /// <summary>
        /// DomainRole Id for ModelHasInterface.ModelInterface.
        /// </summary>
        public static readonly System.Guid ModelInterfaceDomainRoleId = new System.Guid(0xd4cbbf2f, 0x5d19, 0x452b, 0xb1, 0xdc, 0x7f, 0x28, 0xf2, 0xf2, 0xdb, 0x87);
        #endregion
	}
	#endregion
}

namespace ZenbeVel.ClassDesigner
{
	#region InterfaceHasProperty domain relationship

	/// <summary>
	/// InterfaceHasProperty relationship type.
	/// </summary>
	[DisplayNameResource("ZenbeVel.ClassDesigner.InterfaceHasProperty.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ZenbeVel.ClassDesigner.InterfaceHasProperty.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("3a7e09ff-f079-4c48-b795-1cd4fb9a861f")]
    [DomainRelationship(IsEmbedding = true)]
    public class InterfaceHasProperty : ElementLink
	{
		#region Constructor, domain properties
		/// <summary>
        /// Creates a InterfaceHasProperty relationship between a given source and target.
		/// </summary>
        /// <param name="source">Source ModelInterface instance.</param>
        /// <param name="target">Target ModelProperty instance.</param>
        public InterfaceHasProperty(ModelInterface source, ModelProperty target)
            : base(source!=null ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(ModelInterfaceDomainRoleId, source), new RoleAssignment(PropertyDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public InterfaceHasProperty(Store store, params RoleAssignment[] roleAssignments)
            : this(store!=null ? store.DefaultPartition : null, roleAssignments, null)
		{}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of relationship attributes and their values.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public InterfaceHasProperty(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : this(store!=null ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public InterfaceHasProperty(Partition partition, params RoleAssignment[] roleAssignments)
            : this(partition, roleAssignments, null)
		{}

		/// <summary>
		///  Initializes a new instance of the relationship type.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of relationship attributes and their values.</param>
		/// <param name="roleAssignments">List of links to assign to specific roles of the new link.  More than one role of an element may be filled.</param>
		public InterfaceHasProperty(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}		
		#endregion

        #region ModelInterface domain role
				#region Getters / Setters / Fields / Methods
		/// <summary>
		/// DomainRole ModelInterface playing role Properties.
		/// </summary>
        [DescriptionResource("ZenbeVel.ClassDesigner.InterfaceHasProperty/ModelInterface.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("ZenbeVel.ClassDesigner.InterfaceHasProperty/ModelInterface.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.SourceRole, PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.InterfaceHasProperty/ModelInterface.PropertyDisplayName", PropertyName = "Properties", Multiplicity = Multiplicity.ZeroMany)]
        [DomainObjectId("5b631141-3751-4778-b705-33d75e8a4756")]
        public virtual global::ZenbeVel.ClassDesigner.ModelInterface ModelInterface
		{
			[DebuggerStepThrough]
			get
			{
                // This is a direct cast, so a player of another type throws here rather than
                // yielding null.
                return (global::ZenbeVel.ClassDesigner.ModelInterface)DomainRoleInfo.GetRolePlayer(this, ModelInterfaceDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
                // Reassigning an end of an existing link changes the store, so it must run inside
                // an open store transaction.
                DomainRoleInfo.SetRolePlayer(this, ModelInterfaceDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a ModelInterface instance that is related via InterfaceHasProperty.
		/// </summary>
		[DebuggerStepThrough]
        public static global::ZenbeVel.ClassDesigner.ModelInterface GetModelInterface(global::ZenbeVel.ClassDesigner.ModelProperty element)
		{
            // The property plays the Property role, so a lookup by that role yields the interface
            // at the opposite end. The as cast gives null when the element found is not a
            // ModelInterface.
            return DomainRoleInfo.GetLinkedElement(element, PropertyDomainRoleId) as global::ZenbeVel.ClassDesigner.ModelInterface;
		}

		/// <summary>
		/// Sets a modelInterface instance that is related via InterfaceHasProperty.
		/// </summary>
		[DebuggerStepThrough]
        public static void SetModelInterface(global::ZenbeVel.ClassDesigner.ModelProperty element, global::ZenbeVel.ClassDesigner.ModelInterface newModelInterface)
		{
            // This changes the store, so like any other store change it must run inside an open
            // transaction.
            DomainRoleInfo.SetLinkedElement(element, PropertyDomainRoleId, newModelInterface);
		}

		/// <summary>
		/// Gets an instance of LinkedElementCollection that exposes the ModelProperty instances related to
		/// a given ModelInterface instance via InterfaceHasProperty. 
		/// </summary>
		[DebuggerStepThrough]
        public static LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelProperty> GetProperties(global::ZenbeVel.ClassDesigner.ModelInterface element)
		{
            // The collection is keyed by the ModelInterface role, so it lists the properties at
            // the far end of each InterfaceHasProperty link. A new collection object is built on
            // every call.
            return new LinkedElementCollection<global::ZenbeVel.ClassDesigner.ModelProperty>(element, ModelInterfaceDomainRoleId);
		}
		#endregion
		#endregion

        #region ModelProperty domain role
				#region Getters / Setters / Fields / Methods
		/// <summary>
		/// DomainRole ModelProperty playing role ModelInterface.
		/// </summary>
        [DescriptionResource("ZenbeVel.ClassDesigner.InterfaceHasProperty/Property.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("ZenbeVel.ClassDesigner.InterfaceHasProperty/Property.DisplayName", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.TargetRole, PropertyDisplayNameKey = "ZenbeVel.ClassDesigner.InterfaceHasProperty/Property.PropertyDisplayName", PropertyName = "ModelInterface", PropagatesDelete = true, PropagatesCopy = true, Multiplicity = Multiplicity.One)]
        [DomainObjectId("c5d80ee5-6333-4135-8b20-4157794ca0c3")]
        public virtual global::ZenbeVel.ClassDesigner.ModelProperty Property
		{
			[DebuggerStepThrough]
			get
			{
                // This is a direct cast, so a player of another type throws here rather than
                // yielding null.
                return (global::ZenbeVel.ClassDesigner.ModelProperty)DomainRoleInfo.GetRolePlayer(this, PropertyDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
                // Reassigning an end of an existing link changes the store, so it must run inside
                // an open store transaction.
                DomainRoleInfo.SetRolePlayer(this, PropertyDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets an instance of ModelProperty related via a single InterfaceHasProperty link.
		/// </summary>
		[DebuggerStepThrough]
		public static InterfaceHasProperty GetLinkToModelInterface(ModelProperty propertyInstance)
		{
			// Links are looked up from the property's side, so only the link that places it under
			// an interface is found.
			IList<InterfaceHasProperty> links = DomainRoleInfo.GetElementLinks<InterfaceHasProperty>(propertyInstance, PropertyDomainRoleId);
            // The Property role has multiplicity One, so a property belongs to at most one
            // interface. The assert runs only in debug builds; in release the first link found is
            // returned.
            Debug.Assert(links.Count <= 1, @"Multiplicity of Property not obeyed.");
			// A property that is not yet placed in an interface has no link, and null is returned
			// for it.
			if (links.Count == 0)
			{
				return null;
			}
			return links[0];
		}
		#endregion
		#endregion

		#region Link Navigation Methods
		/// <summary>
		/// Gets an instance of ReadOnlyCollection that exposes the InterfaceHasProperty instances related to
		/// a given ModelInterface instance. 
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<InterfaceHasProperty> GetLinksToProperties(ModelInterface modelInterfaceInstance)
		{
			// Every embedding link of the interface is returned, and the result is empty when it
			// has no properties.
			return DomainRoleInfo.GetElementLinks<InterfaceHasProperty>(modelInterfaceInstance, ModelInterfaceDomainRoleId);
		}

		/// <summary>
		/// Gets instance(s) of ModelProperty related via InterfaceHasProperty link
		/// satisfying criteria of .
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<InterfaceHasProperty> GetLinks(ModelInterface source, ModelProperty target)
		{
			// Matches are gathered into a private list, so the result is a snapshot that later
			// link changes do not alter.
			List <InterfaceHasProperty> lst = new List<InterfaceHasProperty>();
			IList<InterfaceHasProperty> links = DomainRoleInfo.GetElementLinks<InterfaceHasProperty>(source, ModelInterfaceDomainRoleId);
			foreach (InterfaceHasProperty link in links)
			{
				// target must not be null, because Equals is called on it. An unlinked pair yields
				// an empty collection.
				if (target.Equals(link.Property))
				{
					lst.Add(link);
				}
			}
			// The property role allows only one owning link, so at most one match is expected
			// here. All matches are still returned.
			return lst.AsReadOnly();
		}
		
		/// <summary>
		/// Gets instance(s) of ModelProperty related via InterfaceHasProperty link
		/// satisfying criteria of .
		/// </summary>
		[DebuggerStepThrough]
		public static InterfaceHasProperty GetLink(ModelInterface source, ModelProperty target)
		{
			IList<InterfaceHasProperty> links = DomainRoleInfo.GetElementLinks<InterfaceHasProperty>(source, ModelInterfaceDomainRoleId);
			foreach (InterfaceHasProperty link in links)
			{
				// target must not be null. The first match in the interface's link order is
				// returned.
				if (target.Equals(link.Property))
				{
					return link;
				}
			}
			// null means the property is not held by this interface. It may still be held by
			// another one.
			return null;
		}
		#endregion

        #region DomainRole and DomainRelationship ids
        /// <summary>
        /// DomainClass id for InterfaceHasProperty.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x3a7e09ff, 0xf079, 0x4c48, 0xb7, 0x95, 0x1c, 0xd4, 0xfb, 0x9a, 0x86, 0x1f);
        /// <summary>
        /// DomainRole Id for InterfaceHasProperty.ModelInterface.
        /// </summary>
        public static readonly System.Guid ModelInterfaceDomainRoleId = new System.Guid(0x5b631141, 0x3751, 0x4778, 0xb7, 0x05, 0x33, 0xd7, 0x5e, 0x8a, 0x47, 0x56);
        /// <summary>
        /// DomainRole Id for InterfaceHasProperty.Property.
        /// </summary>
        public static readonly System.Guid PropertyDomainRoleId = new System.Guid(0xc5d80ee5, 0x6333, 0x4135, 0x8b, 0x20, 0x41, 0x57, 0x79, 0x4c, 0xa0, 0xc3);
        #endregion
	}
	#endregion
}
