// Stand-in for the modelling SDK's domain metadata (DomainModel, the domain data directory and its class,
// property and role infos, property value handlers, metadata attributes), written from the designer's
// callers. The directory is built from each loaded domain model's type, property and role lists and the
// DomainObjectId / DomainRelationship / DomainRole / ElementName attributes on the classes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Microsoft.VisualStudio.Modeling
{
	#region Attributes and enums
	/// <summary>
	/// Register turns each loaded model's type, property and role lists into class, property and
	/// role infos. A lookup of any ModelElement type builds its info, and its base chain, on first
	/// request. Property handlers come from their static Instance field on first use. Role order
	/// and propagation flags are read from the [DomainRole] attribute on the relationship's CLR
	/// property.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public sealed class DomainObjectIdAttribute : Attribute
	{
		public DomainObjectIdAttribute(string id) { Id = new Guid(id); }
		public Guid Id { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class DomainRelationshipAttribute : Attribute
	{
		public bool IsEmbedding { get; set; }
		public bool AllowsDuplicates { get; set; }
	}

	public enum DomainRoleOrder { SourceRole, TargetRole }

	public enum Multiplicity { One, ZeroMany }

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DomainRoleAttribute : Attribute
	{
		public DomainRoleAttribute(DomainRoleOrder order) { Order = order; }
		public DomainRoleOrder Order { get; private set; }
		public string PropertyName { get; set; }
		public string PropertyDisplayNameKey { get; set; }
		public Multiplicity Multiplicity { get; set; }
		public bool PropagatesDelete { get; set; }
		public bool PropagatesCopy { get; set; }
	}

	/// <summary>Marks the domain property that holds an element's name.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ElementNameAttribute : Attribute { }
	#endregion

	#region Domain model
	/// <summary>Base of a domain model: lists its generated types, properties and roles, and creates its elements and links.</summary>
	public abstract class DomainModel
	{
		protected DomainModel(Store store, Guid id) { }

		protected virtual Type[] GetGeneratedDomainModelTypes() { return Type.EmptyTypes; }
		protected virtual DomainMemberInfo[] GetGeneratedDomainProperties() { return new DomainMemberInfo[0]; }
		protected virtual DomainRolePlayerInfo[] GetGeneratedDomainRoles() { return new DomainRolePlayerInfo[0]; }

		internal Type[] GeneratedTypes() { return GetGeneratedDomainModelTypes(); }
		internal DomainMemberInfo[] GeneratedProperties() { return GetGeneratedDomainProperties(); }
		internal DomainRolePlayerInfo[] GeneratedRoles() { return GetGeneratedDomainRoles(); }

		public virtual ModelElement CreateElement(Partition partition, Type elementType, PropertyAssignment[] propertyAssignments)
		{
			return (ModelElement)Activator.CreateInstance(elementType, partition, propertyAssignments);
		}

		public virtual ElementLink CreateElementLink(Partition partition, Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			return (ElementLink)Activator.CreateInstance(elementLinkType, partition, roleAssignments, propertyAssignments);
		}

		public virtual ResourceManager ResourceManager { get { return null; } }

		public virtual IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements) { return null; }
	}

	/// <summary>One domain property of a class: the class, the CLR property name, its id and its value handler type.</summary>
	public sealed class DomainMemberInfo
	{
		public DomainMemberInfo(Type implementationClass, string propertyName, Guid id, Type handlerType)
		{
			ImplementationClass = implementationClass; PropertyName = propertyName; Id = id; HandlerType = handlerType;
		}
		public Type ImplementationClass { get; private set; }
		public string PropertyName { get; private set; }
		public Guid Id { get; private set; }
		public Type HandlerType { get; private set; }
	}

	/// <summary>One role of a relationship: the relationship class, the role's CLR property name and its id.</summary>
	public sealed class DomainRolePlayerInfo
	{
		public DomainRolePlayerInfo(Type relationshipType, string roleName, Guid id) { RelationshipType = relationshipType; RoleName = roleName; Id = id; }
		public Type RelationshipType { get; private set; }
		public string RoleName { get; private set; }
		public Guid Id { get; private set; }
	}

	public abstract class DomainPropertyValueHandler
	{
		public abstract Guid DomainPropertyId { get; }
		public abstract object GetValueAsObject(ModelElement element);
		public abstract void SetValueAsObject(ModelElement element, object value);
	}

	/// <summary>Reads and writes one domain property through the designer's own field; ValueChanged logs the change and raises its event and rules.</summary>
	public abstract class DomainPropertyValueHandler<TElement, TValue> : DomainPropertyValueHandler where TElement : ModelElement
	{
		protected DomainPropertyValueHandler() { }

		public abstract TValue GetValue(TElement element);
		public abstract void SetValue(TElement element, TValue newValue);

		public sealed override object GetValueAsObject(ModelElement element) { return GetValue((TElement)element); }
		public sealed override void SetValueAsObject(ModelElement element, object value) { SetValue((TElement)element, (TValue)value); }

		protected void ValueChanging(TElement element, TValue oldValue, TValue newValue) { }

		protected void ValueChanged(TElement element, TValue oldValue, TValue newValue)
		{
			Store store = element.Store;
			store.Record(() => SetValue(element, oldValue));
			if (element.Initializing) return;
			DomainPropertyInfo property = element.Partition.DomainDataDirectory.GetDomainProperty(DomainPropertyId);
			store.Notify(store.EventManagerDirectory.ElementPropertyChanged, typeof(ChangeRule), element,
				new ElementPropertyChangedEventArgs(element, property));
		}
	}
	#endregion

	#region Domain data directory and infos
	public abstract class DomainObjectInfo
	{
		internal DomainObjectInfo(Guid id, string name) { Id = id; Name = name; }
		public Guid Id { get; private set; }
		public string Name { get; private set; }
	}

	public class DomainClassInfo : DomainObjectInfo
	{
		internal readonly List<DomainPropertyInfo> localProperties = new List<DomainPropertyInfo>();
		private readonly DomainDataDirectory directory;

		internal DomainClassInfo(DomainDataDirectory directory, Guid id, Type type, DomainClassInfo baseClass, DomainModel model)
			: base(id, type.Name)
		{
			this.directory = directory; ImplementationClass = type; BaseDomainClass = baseClass; DomainModel = model;
		}

		public Type ImplementationClass { get; private set; }
		public DomainClassInfo BaseDomainClass { get; private set; }
		public DomainModel DomainModel { get; internal set; }

		public ReadOnlyCollection<DomainClassInfo> AllDescendants
		{
			get { return directory.classes.Values.Where(c => c != this && c.IsDerivedFrom(Id)).ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<DomainPropertyInfo> AllDomainProperties
		{
			get
			{
				List<DomainPropertyInfo> all = new List<DomainPropertyInfo>();
				for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass) all.InsertRange(0, c.localProperties);
				return all.AsReadOnly();
			}
		}

		/// <summary>The property marked [ElementName] on this class or a base class, or null.</summary>
		public DomainPropertyInfo NameDomainProperty
		{
			get
			{
				return AllDomainProperties.FirstOrDefault(p =>
				{
					PropertyInfo clr = p.DomainClass.ImplementationClass.GetProperty(p.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					return clr != null && clr.IsDefined(typeof(ElementNameAttribute), false);
				});
			}
		}

		public bool IsDerivedFrom(Guid domainClassId)
		{
			for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass)
				if (c.Id == domainClassId) return true;
			return false;
		}

		public static bool HasNameProperty(ModelElement element)
		{
			return element.GetDomainClass().NameDomainProperty != null;
		}

		/// <summary>Names the element after its class with the first number that no other element of the class in the store uses.</summary>
		public static void SetUniqueName(ModelElement element)
		{
			DomainClassInfo info = element.GetDomainClass();
			DomainPropertyInfo name = info.NameDomainProperty;
			HashSet<object> used = new HashSet<object>(element.Store.elements
				.Where(e => e != element && e.GetDomainClass().IsDerivedFrom(info.Id)).Select(e => name.GetValue(e)));
			int n = 1;
			while (used.Contains(info.Name + n.ToString(CultureInfo.InvariantCulture))) n++;
			name.SetValue(element, info.Name + n.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>The element that embeds this one: the source player of an embedding link whose target it is, or null.</summary>
		public static ModelElement FindEmbeddingElement(ModelElement element)
		{
			foreach (ElementLink link in element.links)
			{
				DomainRelationshipInfo relationship = link.GetDomainClass() as DomainRelationshipInfo;
				if (relationship == null || !relationship.IsEmbedding) continue;
				DomainRoleInfo target = relationship.DomainRoles.FirstOrDefault(r => !r.IsSource);
				DomainRoleInfo source = relationship.DomainRoles.FirstOrDefault(r => r.IsSource);
				if (target != null && source != null && DomainRoleInfo.GetRolePlayer(link, target.Id) == element)
					return DomainRoleInfo.GetRolePlayer(link, source.Id);
			}
			return null;
		}
	}

	public class DomainRelationshipInfo : DomainClassInfo
	{
		internal readonly List<DomainRoleInfo> roles = new List<DomainRoleInfo>();

		internal DomainRelationshipInfo(DomainDataDirectory directory, Guid id, Type type, DomainClassInfo baseClass, DomainModel model)
			: base(directory, id, type, baseClass, model)
		{
			DomainRelationshipAttribute attribute = (DomainRelationshipAttribute)type.GetCustomAttributes(typeof(DomainRelationshipAttribute), false).FirstOrDefault();
			if (attribute != null) { IsEmbedding = attribute.IsEmbedding; AllowsDuplicates = attribute.AllowsDuplicates; }
		}

		public bool IsEmbedding { get; private set; }
		public bool AllowsDuplicates { get; private set; }

		/// <summary>Roles of this relationship (inherited ones included), source role first.</summary>
		public ReadOnlyCollection<DomainRoleInfo> DomainRoles
		{
			get
			{
				DomainRelationshipInfo owner = this;
				while (owner.roles.Count == 0 && owner.BaseDomainClass is DomainRelationshipInfo) owner = (DomainRelationshipInfo)owner.BaseDomainClass;
				return owner.roles.OrderBy(r => r.IsSource ? 0 : 1).ToList().AsReadOnly();
			}
		}
	}

	public class DomainPropertyInfo : DomainObjectInfo
	{
		private readonly Type handlerType;
		private DomainPropertyValueHandler handler;

		internal DomainPropertyInfo(Guid id, string name, DomainClassInfo domainClass, Type handlerType) : base(id, name)
		{
			DomainClass = domainClass; this.handlerType = handlerType;
		}

		public DomainClassInfo DomainClass { get; private set; }

		/// <summary>The handler's single instance (its static Instance field).</summary>
		public DomainPropertyValueHandler PropertyHandler
		{
			get
			{
				if (handler == null)
					handler = (DomainPropertyValueHandler)handlerType.GetField("Instance", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
				return handler;
			}
		}

		public object GetValue(ModelElement element) { return PropertyHandler.GetValueAsObject(element); }
		public void SetValue(ModelElement element, object value) { PropertyHandler.SetValueAsObject(element, value); }
	}

	public class DomainRoleInfo : DomainObjectInfo
	{
		internal DomainRoleInfo(Guid id, string name, DomainRelationshipInfo relationship, DomainRoleAttribute attribute)
			: base(id, name)
		{
			DomainRelationship = relationship;
			IsSource = attribute == null || attribute.Order == DomainRoleOrder.SourceRole;
			if (attribute != null)
			{
				PropagatesDelete = attribute.PropagatesDelete; PropagatesCopy = attribute.PropagatesCopy;
			}
		}

		public DomainRelationshipInfo DomainRelationship { get; private set; }
		public bool IsSource { get; private set; }
		public bool PropagatesDelete { get; private set; }
		public bool PropagatesCopy { get; private set; }
		public DomainRoleInfo OppositeDomainRole { get { return DomainRelationship.DomainRoles.First(r => r != this); } }

		public static ModelElement GetRolePlayer(ElementLink link, Guid domainRoleId)
		{
			ModelElement player;
			return link.players.TryGetValue(domainRoleId, out player) ? player : null;
		}

		/// <summary>Sets a role player of a link and raises RolePlayerChanged.</summary>
		public static void SetRolePlayer(ElementLink link, Guid domainRoleId, ModelElement rolePlayer)
		{
			ModelElement old = GetRolePlayer(link, domainRoleId);
			if (old == rolePlayer) return;
			link.Attach(domainRoleId, rolePlayer);
			Store store = link.Store;
			store.Notify(store.EventManagerDirectory.RolePlayerChanged, typeof(RolePlayerChangeRule), link,
				new RolePlayerChangedEventArgs(link, link.Partition.DomainDataDirectory.GetDomainRole(domainRoleId), old, rolePlayer));
		}

		/// <summary>Leaves the role to the moniker: the moniker resolver sets the player once it is found.</summary>
		public static void SetRolePlayerMoniker(ElementLink link, Guid domainRoleId, Moniker moniker)
		{
			moniker.Pending(link, domainRoleId);
		}

		/// <summary>Links (of type T) in which element plays the given role.</summary>
		public static ReadOnlyCollection<T> GetElementLinks<T>(ModelElement element, Guid domainRoleId) where T : ElementLink
		{
			return element.links.OfType<T>().Where(l => GetRolePlayer(l, domainRoleId) == element).ToList().AsReadOnly();
		}

		/// <summary>The player opposite element in its first link through the given role, or null.</summary>
		public static ModelElement GetLinkedElement(ModelElement element, Guid domainRoleId)
		{
			ElementLink link = GetElementLinks<ElementLink>(element, domainRoleId).FirstOrDefault();
			if (link == null) return null;
			return GetRolePlayer(link, element.Partition.DomainDataDirectory.GetDomainRole(domainRoleId).OppositeDomainRole.Id);
		}

		/// <summary>Replaces element's links through the role (only the links are deleted) by one link to newRolePlayer, when not null.</summary>
		public static void SetLinkedElement(ModelElement element, Guid domainRoleId, ModelElement newRolePlayer)
		{
			DomainRoleInfo role = element.Partition.DomainDataDirectory.GetDomainRole(domainRoleId);
			foreach (ElementLink link in GetElementLinks<ElementLink>(element, domainRoleId))
				link.Delete(role.Id, role.OppositeDomainRole.Id);
			if (newRolePlayer == null) return;
			role.DomainRelationship.DomainModel.CreateElementLink(element.Partition, role.DomainRelationship.ImplementationClass,
				new RoleAssignment[] { new RoleAssignment(role.Id, element), new RoleAssignment(role.OppositeDomainRole.Id, newRolePlayer) }, null);
		}
	}

	/// <summary>The domain classes, properties and roles of the domain models loaded into a store.</summary>
	public class DomainDataDirectory
	{
		internal readonly Dictionary<Guid, DomainClassInfo> classes = new Dictionary<Guid, DomainClassInfo>();
		private readonly Dictionary<Type, DomainClassInfo> byType = new Dictionary<Type, DomainClassInfo>();
		private readonly Dictionary<Guid, DomainPropertyInfo> properties = new Dictionary<Guid, DomainPropertyInfo>();
		private readonly Dictionary<Guid, DomainRoleInfo> roles = new Dictionary<Guid, DomainRoleInfo>();
		private readonly Store store;

		internal DomainDataDirectory(Store store) { this.store = store; }

		/// <summary>
		/// An unknown id gives null in this stub; the SDK's directory throws
		/// DomainDataNotFoundException here and leaves the null result to FindDomainClass.
		/// </summary>
		public DomainClassInfo GetDomainClass(Guid domainClassId)
		{
			DomainClassInfo info;
			return classes.TryGetValue(domainClassId, out info) ? info : null;
		}

		/// <summary>The class info of a CLR type; a ModelElement type no domain model lists is registered on first request.</summary>
		public DomainClassInfo GetDomainClass(Type type)
		{
			DomainClassInfo info;
			if (byType.TryGetValue(type, out info)) return info;
			return typeof(ModelElement).IsAssignableFrom(type) ? Add(type, null) : null;
		}

		/// <summary>
		/// An unknown id gives null here; the SDK throws DomainDataNotFoundException and returns
		/// null only from FindDomainProperty.
		/// </summary>
		public DomainPropertyInfo GetDomainProperty(Guid domainPropertyId)
		{
			DomainPropertyInfo info;
			return properties.TryGetValue(domainPropertyId, out info) ? info : null;
		}

		/// <summary>
		/// An unknown id gives null here; the SDK throws DomainDataNotFoundException and returns
		/// null only from FindDomainRole.
		/// </summary>
		public DomainRoleInfo GetDomainRole(Guid domainRoleId)
		{
			DomainRoleInfo info;
			return roles.TryGetValue(domainRoleId, out info) ? info : null;
		}

		internal void Register(DomainModel model)
		{
			foreach (Type type in model.GeneratedTypes())
				if (typeof(ModelElement).IsAssignableFrom(type))
				{
					DomainClassInfo info = GetDomainClass(type);
					info.DomainModel = model;
				}
			foreach (DomainMemberInfo member in model.GeneratedProperties())
			{
				DomainClassInfo owner = GetDomainClass(member.ImplementationClass);
				DomainPropertyInfo property = new DomainPropertyInfo(member.Id, member.PropertyName, owner, member.HandlerType);
				owner.localProperties.Add(property);
				properties[member.Id] = property;
			}
			foreach (DomainRolePlayerInfo player in model.GeneratedRoles())
			{
				DomainRelationshipInfo relationship = (DomainRelationshipInfo)GetDomainClass(player.RelationshipType);
				PropertyInfo clr = player.RelationshipType.GetProperty(player.RoleName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				DomainRoleAttribute attribute = clr == null ? null : (DomainRoleAttribute)clr.GetCustomAttributes(typeof(DomainRoleAttribute), false).FirstOrDefault();
				DomainRoleInfo role = new DomainRoleInfo(player.Id, player.RoleName, relationship, attribute);
				relationship.roles.Add(role);
				roles[player.Id] = role;
			}
		}

		private DomainClassInfo Add(Type type, DomainModel model)
		{
			DomainClassInfo baseClass = type == typeof(ModelElement) ? null : GetDomainClass(type.BaseType);
			Guid id = ClassId(type);
			DomainClassInfo info = typeof(ElementLink).IsAssignableFrom(type)
				? new DomainRelationshipInfo(this, id, type, baseClass, model ?? (baseClass != null ? baseClass.DomainModel : null))
				: new DomainClassInfo(this, id, type, baseClass, model ?? (baseClass != null ? baseClass.DomainModel : null));
			if (info.DomainModel == null) info.DomainModel = store.domainModels.FirstOrDefault();
			byType[type] = info;
			classes[id] = info;
			return info;
		}

		/// <summary>A class's id: its [DomainObjectId], else the DomainClassId field it declares, else one made from its full name.</summary>
		private static Guid ClassId(Type type)
		{
			DomainObjectIdAttribute attribute = (DomainObjectIdAttribute)type.GetCustomAttributes(typeof(DomainObjectIdAttribute), false).FirstOrDefault();
			if (attribute != null) return attribute.Id;
			FieldInfo field = type.GetField("DomainClassId", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
			if (field != null && field.FieldType == typeof(Guid)) return (Guid)field.GetValue(null);
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
				return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(type.FullName)));
		}
	}
	#endregion
}
