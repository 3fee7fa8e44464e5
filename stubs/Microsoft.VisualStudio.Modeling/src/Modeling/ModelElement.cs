// Stand-in for the modelling SDK's elements and links (ModelElement, ElementLink, role and property
// assignments, LinkedElementCollection, element groups and prototypes, copy/delete closures), written
// from the designer's callers. Elements register in their store when constructed; links keep their
// role players; every change is logged for rollback and raises the store's events and rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	public abstract class ModelElement
	{
		public static readonly Guid DomainClassId = new Guid("0c3b8a11-7f64-4d0e-9b2a-5e1d6c8f4a01");

		/// <summary>Links in which this element plays a role, in creation order.</summary>
		internal readonly List<ElementLink> links = new List<ElementLink>();
		private bool initializing = true;

		protected ModelElement(Partition partition, PropertyAssignment[] propertyAssignments)
		{
			if (partition == null) throw new ArgumentNullException("partition");
			Partition = partition;
			Id = Guid.NewGuid();
			if (propertyAssignments != null)
				foreach (PropertyAssignment assignment in propertyAssignments)
					if (assignment.PropertyId == ElementFactory.IdPropertyAssignment) Id = (Guid)assignment.Value;
			Store.elements.Add(this);
			Store.Record(() => { Store.elements.Remove(this); IsDeleted = true; });
			if (propertyAssignments != null)
				foreach (PropertyAssignment assignment in propertyAssignments)
					if (assignment.PropertyId != ElementFactory.IdPropertyAssignment)
						Partition.DomainDataDirectory.GetDomainProperty(assignment.PropertyId).SetValue(this, assignment.Value);
			if (!(this is ElementLink)) Created();
		}

		internal void Created()
		{
			initializing = false;
			Store.Notify(Store.EventManagerDirectory.ElementAdded, typeof(AddRule), this, new ElementAddedEventArgs(this));
		}

		internal bool Initializing { get { return initializing; } }

		public Partition Partition { get; private set; }
		public Store Store { get { return Partition.Store; } }
		public Guid Id { get; private set; }
		public bool IsDeleted { get; private set; }

		public virtual DomainClassInfo GetDomainClass()
		{
			return Partition.DomainDataDirectory.GetDomainClass(GetType());
		}

		/// <summary>Deletes this element, its links and what the delete closure takes along; roles given here stop the closure.</summary>
		public virtual void Delete(params Guid[] rolesToStopPropagation)
		{
			if (IsDeleted) return;
			IElementVisitorFilter filter = Store.GetClosureFilter(ClosureType.DeleteClosure, new ModelElement[] { this });
			List<ModelElement> closure = Closure(this, filter, true, rolesToStopPropagation ?? new Guid[0]);
			// Links go first so that an element is never left deleted while a live link still names it.
			foreach (ModelElement element in closure.Where(e => e is ElementLink).Concat(closure.Where(e => !(e is ElementLink))))
				element.Remove();
		}

		private void Remove()
		{
			if (IsDeleted) return;
			int index = Store.elements.IndexOf(this);
			Store.elements.RemoveAt(index);
			IsDeleted = true;
			ElementLink link = this as ElementLink;
			List<KeyValuePair<ModelElement, int>> detached = new List<KeyValuePair<ModelElement, int>>();
			if (link != null)
				foreach (ModelElement player in link.players.Values.Where(p => p != null).Distinct())
				{
					detached.Add(new KeyValuePair<ModelElement, int>(player, player.links.IndexOf(link)));
					player.links.Remove(link);
				}
			Store.Record(() =>
			{
				Store.elements.Insert(index, this);
				IsDeleted = false;
				foreach (KeyValuePair<ModelElement, int> d in detached) d.Key.links.Insert(Math.Min(d.Value, d.Key.links.Count), link);
			});
			Store.Notify(Store.EventManagerDirectory.ElementDeleted, typeof(DeleteRule), this, new ElementDeletedEventArgs(this));
		}

		/// <summary>
		/// Walks the closure of root: for delete, every link of a reached element and, from a link, the role players
		/// the filter lets through; for copy, the links whose far player the filter lets through, with that player.
		/// </summary>
		internal static List<ModelElement> Closure(ModelElement root, IElementVisitorFilter filter, bool delete, Guid[] stopRoles)
		{
			List<ModelElement> result = new List<ModelElement>();
			HashSet<ModelElement> seen = new HashSet<ModelElement>();
			Action<ModelElement> visit = null;
			visit = element =>
			{
				if (!seen.Add(element)) return;
				result.Add(element);
				ElementLink link = element as ElementLink;
				if (link != null && delete)
					foreach (KeyValuePair<Guid, ModelElement> role in link.players.ToArray())
						if (role.Value != null && Array.IndexOf(stopRoles, role.Key) < 0
							&& filter.ShouldVisitRolePlayer(link, link.Partition.DomainDataDirectory.GetDomainRole(role.Key), role.Value))
							visit(role.Value);
				foreach (ElementLink l in element.links.ToArray())
				{
					if (delete) { visit(l); continue; }
					foreach (KeyValuePair<Guid, ModelElement> role in l.players.ToArray())
						if (role.Value != null && role.Value != element
							&& filter.ShouldVisitRolePlayer(l, l.Partition.DomainDataDirectory.GetDomainRole(role.Key), role.Value))
						{
							visit(l);
							visit(role.Value);
						}
				}
				foreach (ModelElement related in filter.GetRelatedElements(element)) visit(related);
			};
			visit(root);
			return result;
		}

		/// <summary>Merges a prototype into this element (a toolbox drop): CanMerge on each root, create the elements, MergeRelate each root.</summary>
		public bool MergeElementGroupPrototype(ElementGroupPrototype prototype)
		{
			foreach (ProtoElementBase root in prototype.RootProtoElements)
				if (!CanMerge(root, prototype)) return false;
			ElementGroup group = prototype.Instantiate(Partition);
			foreach (ModelElement root in group.RootElements) MergeRelate(root, group);
			return true;
		}

		public void MergeDisconnectElement(ModelElement sourceElement)
		{
			MergeDisconnect(sourceElement);
		}

		protected internal virtual bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype) { return false; }
		protected internal virtual void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup) { }
		protected internal virtual void MergeDisconnect(ModelElement sourceElement) { }
	}

	/// <summary>An instance of a domain relationship: an element with one player per role.</summary>
	public abstract class ElementLink : ModelElement
	{
		internal readonly Dictionary<Guid, ModelElement> players = new Dictionary<Guid, ModelElement>();

		protected ElementLink(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
			foreach (RoleAssignment assignment in roleAssignments)
			{
				players[assignment.DomainRoleId] = null;
				if (assignment.RolePlayer != null) Attach(assignment.DomainRoleId, assignment.RolePlayer);
				if (assignment.Moniker != null) assignment.Moniker.Pending(this, assignment.DomainRoleId);
			}
			Created();
		}

		public ReadOnlyCollection<ModelElement> LinkedElements
		{
			get
			{
				DomainRelationshipInfo relationship = GetDomainClass() as DomainRelationshipInfo;
				IEnumerable<Guid> order = relationship != null ? relationship.DomainRoles.Select(r => r.Id).Where(players.ContainsKey) : players.Keys;
				return order.Select(id => players[id]).ToList().AsReadOnly();
			}
		}

		internal void Attach(Guid roleId, ModelElement player)
		{
			ModelElement old;
			players.TryGetValue(roleId, out old);
			players[roleId] = player;
			if (old != null && !players.Values.Contains(old)) old.links.Remove(this);
			if (player != null && !player.links.Contains(this)) player.links.Add(this);
			Store.Record(() =>
			{
				players[roleId] = old;
				if (player != null && !players.Values.Contains(player)) player.links.Remove(this);
				if (old != null && !old.links.Contains(this)) old.links.Add(this);
			});
		}
	}

	public sealed class RoleAssignment
	{
		public RoleAssignment(Guid domainRoleId, ModelElement rolePlayer) { DomainRoleId = domainRoleId; RolePlayer = rolePlayer; }
		public RoleAssignment(Guid domainRoleId, Moniker moniker) { DomainRoleId = domainRoleId; Moniker = moniker; }
		private RoleAssignment(Guid domainRoleId) { DomainRoleId = domainRoleId; }

		/// <summary>A role left empty for now, filled later by SetRolePlayer or a resolved moniker.</summary>
		public static RoleAssignment CreatePlaceholderRoleAssignment(Guid domainRoleId) { return new RoleAssignment(domainRoleId); }

		public Guid DomainRoleId { get; private set; }
		public ModelElement RolePlayer { get; private set; }
		public Moniker Moniker { get; private set; }
	}

	public sealed class PropertyAssignment
	{
		public PropertyAssignment(Guid propertyId, object value) { PropertyId = propertyId; Value = value; }
		public Guid PropertyId { get; private set; }
		public object Value { get; private set; }
	}

	/// <summary>Live view of the elements linked to an element through one of its roles; Add/Remove create/delete links.</summary>
	public class LinkedElementCollection<T> : IEnumerable<T> where T : ModelElement
	{
		private readonly ModelElement sourceElement;
		private readonly DomainRoleInfo sourceRole;

		public LinkedElementCollection(ModelElement sourceElement, Guid sourceDomainRoleId)
		{
			this.sourceElement = sourceElement;
			sourceRole = sourceElement.Partition.DomainDataDirectory.GetDomainRole(sourceDomainRoleId);
		}

		private List<ElementLink> Links()
		{
			return DomainRoleInfo.GetElementLinks<ElementLink>(sourceElement, sourceRole.Id)
				.Where(l => DomainRoleInfo.GetRolePlayer(l, sourceRole.OppositeDomainRole.Id) is T).ToList();
		}

		private List<T> Items() { return Links().Select(l => (T)DomainRoleInfo.GetRolePlayer(l, sourceRole.OppositeDomainRole.Id)).ToList(); }

		public int Count { get { return Items().Count; } }

		public void Add(T item)
		{
			DomainRelationshipInfo relationship = sourceRole.DomainRelationship;
			relationship.DomainModel.CreateElementLink(sourceElement.Partition, relationship.ImplementationClass,
				new RoleAssignment[] { new RoleAssignment(sourceRole.Id, sourceElement), new RoleAssignment(sourceRole.OppositeDomainRole.Id, item) }, null);
		}

		/// <summary>Moves the item at oldIndex to newIndex and raises RolePlayerOrderChanged.</summary>
		public void Move(int oldIndex, int newIndex)
		{
			List<ElementLink> links = Links();
			ElementLink link = links[oldIndex];
			List<ElementLink> reordered = new List<ElementLink>(links);
			reordered.RemoveAt(oldIndex);
			reordered.Insert(newIndex, link);
			List<ElementLink> all = sourceElement.links;
			List<ElementLink> before = new List<ElementLink>(all);
			for (int i = 0, k = 0; i < all.Count; i++)
				if (links.Contains(all[i])) all[i] = reordered[k++];
			sourceElement.Store.Record(() => { all.Clear(); all.AddRange(before); });
			sourceElement.Store.Notify(sourceElement.Store.EventManagerDirectory.RolePlayerOrderChanged, typeof(RolePlayerPositionChangeRule), link,
				new RolePlayerOrderChangedEventArgs(sourceElement, sourceRole.OppositeDomainRole));
		}

		public IEnumerator<T> GetEnumerator() { return Items().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	#region Closures, element groups and prototypes
	public enum ClosureType { CopyClosure, DeleteClosure }

	/// <summary>Decides how far a copy or delete walk goes from the elements it has reached.</summary>
	public interface IElementVisitorFilter
	{
		/// <summary>Whether the walk goes from link on to targetRolePlayer, the player of targetRole.</summary>
		bool ShouldVisitRolePlayer(ElementLink link, DomainRoleInfo targetRole, ModelElement targetRolePlayer);

		/// <summary>Elements reached through no link that go with element (for example the shapes that present it).</summary>
		IEnumerable<ModelElement> GetRelatedElements(ModelElement element);
	}

	/// <summary>Joins several filters: the walk goes on where any of them says so.</summary>
	public class ChainingElementVisitorFilter : IElementVisitorFilter
	{
		private readonly List<IElementVisitorFilter> filters = new List<IElementVisitorFilter>();
		public ChainingElementVisitorFilter() { }
		public void AddFilter(IElementVisitorFilter filter) { filters.Add(filter); }

		public bool ShouldVisitRolePlayer(ElementLink link, DomainRoleInfo targetRole, ModelElement targetRolePlayer)
		{
			return filters.Any(f => f.ShouldVisitRolePlayer(link, targetRole, targetRolePlayer));
		}

		public IEnumerable<ModelElement> GetRelatedElements(ModelElement element)
		{
			return filters.SelectMany(f => f.GetRelatedElements(element)).ToList();
		}
	}

	/// <summary>A set of live elements (roots and what their copy closure takes along).</summary>
	public class ElementGroup
	{
		private readonly List<ModelElement> elements = new List<ModelElement>();
		private readonly List<ModelElement> roots = new List<ModelElement>();

		public ElementGroup(Partition partition) { }
		public ReadOnlyCollection<ModelElement> RootElements { get { return roots.AsReadOnly(); } }
		public ReadOnlyCollection<ModelElement> Elements { get { return elements.AsReadOnly(); } }

		internal void Add(ModelElement element, bool root)
		{
			if (!elements.Contains(element)) elements.Add(element);
			if (root && !roots.Contains(element)) roots.Add(element);
		}

		/// <summary>Adds root and, when withClosure is true, what the copy closure takes along with it.</summary>
		public void AddGraph(ModelElement root, bool withClosure)
		{
			Add(root, true);
			if (!withClosure) return;
			IElementVisitorFilter filter = root.Store.GetClosureFilter(ClosureType.CopyClosure, new ModelElement[] { root });
			foreach (ModelElement element in ModelElement.Closure(root, filter, false, new Guid[0])) Add(element, false);
		}

		/// <summary>Describes the group by class ids and property values, so the prototype outlives the elements.</summary>
		public ElementGroupPrototype CreatePrototype()
		{
			List<ProtoElementBase> protos = new List<ProtoElementBase>();
			foreach (ModelElement element in elements)
			{
				DomainClassInfo info = element.GetDomainClass();
				List<PropertyAssignment> values = info.AllDomainProperties.Select(p => new PropertyAssignment(p.Id, p.GetValue(element))).ToList();
				List<KeyValuePair<Guid, Guid>> roles = new List<KeyValuePair<Guid, Guid>>();
				ElementLink link = element as ElementLink;
				if (link != null)
				{
					if (link.players.Values.Any(p => p == null || !elements.Contains(p))) continue;
					roles.AddRange(link.players.Select(p => new KeyValuePair<Guid, Guid>(p.Key, p.Value.Id)));
				}
				protos.Add(new ProtoElementBase(info.Id, element.Id, values, roles));
			}
			return new ElementGroupPrototype(protos, roots.Select(r => r.Id).ToList());
		}
	}

	/// <summary>An element described by its class, its former id, its property values and (for a link) its role players' former ids.</summary>
	public class ProtoElementBase
	{
		internal readonly List<KeyValuePair<Guid, Guid>> roles;

		internal ProtoElementBase(Guid domainClassId, Guid elementId, List<PropertyAssignment> propertyAssignments, List<KeyValuePair<Guid, Guid>> roles)
		{
			DomainClassId = domainClassId; ElementId = elementId;
			PropertyAssignments = propertyAssignments.AsReadOnly();
			this.roles = roles;
		}

		public Guid DomainClassId { get; private set; }
		public Guid ElementId { get; private set; }
		public ReadOnlyCollection<PropertyAssignment> PropertyAssignments { get; private set; }
	}

	public class ElementGroupPrototype
	{
		private readonly List<ProtoElementBase> protos;
		private readonly List<Guid> rootIds;

		internal ElementGroupPrototype(List<ProtoElementBase> protos, List<Guid> rootIds) { this.protos = protos; this.rootIds = rootIds; }

		public ReadOnlyCollection<ProtoElementBase> RootProtoElements { get { return protos.Where(p => rootIds.Contains(p.ElementId)).ToList().AsReadOnly(); } }

		/// <summary>Creates fresh elements (new ids) in the partition from this description; links after their players.</summary>
		public ElementGroup Instantiate(Partition partition)
		{
			ElementGroup group = new ElementGroup(partition);
			Dictionary<Guid, ModelElement> created = new Dictionary<Guid, ModelElement>();
			DomainDataDirectory directory = partition.DomainDataDirectory;
			foreach (ProtoElementBase proto in protos.Where(p => p.roles.Count == 0))
			{
				DomainClassInfo info = directory.GetDomainClass(proto.DomainClassId);
				created[proto.ElementId] = info.DomainModel.CreateElement(partition, info.ImplementationClass, proto.PropertyAssignments.ToArray());
			}
			foreach (ProtoElementBase proto in protos.Where(p => p.roles.Count > 0))
			{
				DomainClassInfo info = directory.GetDomainClass(proto.DomainClassId);
				RoleAssignment[] roles = proto.roles.Select(r => new RoleAssignment(r.Key, created[r.Value])).ToArray();
				created[proto.ElementId] = info.DomainModel.CreateElementLink(partition, info.ImplementationClass, roles, proto.PropertyAssignments.ToArray());
			}
			foreach (ProtoElementBase proto in protos) group.Add(created[proto.ElementId], rootIds.Contains(proto.ElementId));
			return group;
		}
	}
	#endregion
}
