// Stand-in for the modelling SDK's store (Microsoft.VisualStudio.Modeling.Store and what hangs off it:
// Partition, transactions, element directory and factory, events, rules), written from the designer's
// callers. The store keeps every element created in it, logs changes so a transaction can roll them
// back, raises events at once and runs rules inline or at the outermost commit.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Holds the elements and links of one model, with the domain models loaded into it.</summary>
	public class Store : IDisposable
	{
		internal readonly List<ModelElement> elements = new List<ModelElement>();
		internal readonly List<DomainModel> domainModels = new List<DomainModel>();
		internal readonly List<Moniker> pendingMonikers = new List<Moniker>();
		internal readonly List<Action> undoLog = new List<Action>();
		internal bool undoing;

		/// <summary>The stand-in asks the host for no services, so the provider is not kept.</summary>
		public Store(IServiceProvider serviceProvider)
		{
			DomainDataDirectory = new DomainDataDirectory(this);
			DefaultPartition = new Partition(this);
			TransactionManager = new TransactionManager(this);
			ElementDirectory = new ElementDirectory(this);
			ElementFactory = new ElementFactory(this);
			EventManagerDirectory = new EventManagerDirectory();
			RuleManager = new RuleManager(this);
		}

		public Partition DefaultPartition { get; private set; }
		public TransactionManager TransactionManager { get; private set; }
		public ElementDirectory ElementDirectory { get; private set; }
		public ElementFactory ElementFactory { get; private set; }
		public EventManagerDirectory EventManagerDirectory { get; private set; }
		public RuleManager RuleManager { get; private set; }
		public DomainDataDirectory DomainDataDirectory { get; private set; }

		/// <summary>Creates one instance of each domain model type (ctor taking the store) and registers its classes, properties, roles and rules.</summary>
		public void LoadDomainModels(params Type[] domainModelTypes)
		{
			foreach (Type type in domainModelTypes)
			{
				if (domainModels.Any(m => m.GetType() == type)) continue;
				DomainModel model = (DomainModel)Activator.CreateInstance(type, this);
				domainModels.Add(model);
				DomainDataDirectory.Register(model);
				RuleManager.Register(model.GeneratedTypes());
			}
		}

		/// <summary>The store holds managed objects only, so there is nothing to release.</summary>
		public void Dispose()
		{
		}

		internal IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> roots)
		{
			ChainingElementVisitorFilter chain = new ChainingElementVisitorFilter();
			foreach (DomainModel model in domainModels)
			{
				IElementVisitorFilter filter = model.GetClosureFilter(type, roots);
				if (filter != null) chain.AddFilter(filter);
			}
			return chain;
		}

		/// <summary>Adds an undo step to the open transaction (changes outside a transaction are not undoable).</summary>
		internal void Record(Action undo)
		{
			if (!undoing && TransactionManager.InTransaction) undoLog.Add(undo);
		}

		internal void Notify<T>(EventManager<T> manager, Type ruleKind, ModelElement subject, T args) where T : EventArgs
		{
			// The SDK raises store events after the outermost commit and also during undo and
			// redo, whereas this stub raises nothing while undoing.
			if (undoing) return;
			manager.Raise(this, args);
			RuleManager.Fire(ruleKind, subject, args);
		}
	}

	/// <summary>A partition of a store; this stand-in has only the default one.</summary>
	public class Partition
	{
		internal Partition(Store store) { Store = store; }
		public Store Store { get; private set; }
		public DomainDataDirectory DomainDataDirectory { get { return Store.DomainDataDirectory; } }
	}

	/// <summary>The elements of a store.</summary>
	public class ElementDirectory
	{
		private readonly Store store;
		internal ElementDirectory(Store store) { this.store = store; }
		public ReadOnlyCollection<ModelElement> AllElements { get { return new List<ModelElement>(store.elements).AsReadOnly(); } }
	}

	/// <summary>Creates elements by domain class id through the domain model that owns the class.</summary>
	public class ElementFactory
	{
		/// <summary>Property id that, in a PropertyAssignment, gives a new element its Id.</summary>
		public static readonly Guid IdPropertyAssignment = new Guid("1c8f7e3a-5d2b-4c61-9a0e-7b3f2d1e6a45");
		private readonly Store store;
		internal ElementFactory(Store store) { this.store = store; }

		public ModelElement CreateElement(Guid domainClassId, params PropertyAssignment[] propertyAssignments)
		{
			DomainClassInfo info = store.DomainDataDirectory.GetDomainClass(domainClassId);
			if (info == null) throw new ArgumentException("Unknown domain class " + domainClassId, "domainClassId");
			return info.DomainModel.CreateElement(store.DefaultPartition, info.ImplementationClass, propertyAssignments);
		}
	}

	#region Transactions
	public class TransactionManager
	{
		private readonly Store store;
		internal readonly List<Transaction> open = new List<Transaction>();
		internal TransactionManager(Store store) { this.store = store; }

		public bool InTransaction { get { return open.Count > 0; } }

		/// <summary>
		/// The name is ignored here, while the SDK's Transaction keeps it as its Name.
		/// </summary>
		public Transaction BeginTransaction(string name)
		{
			Transaction transaction = new Transaction(store, store.undoLog.Count, store.RuleManager.pending.Count);
			open.Add(transaction);
			return transaction;
		}
	}

	/// <summary>A unit of change: Commit keeps the changes (and runs the commit-time rules when outermost), Rollback undoes them.</summary>
	public class Transaction : IDisposable
	{
		private readonly Store store;
		private readonly int logStart;
		private readonly int pendingStart;
		internal Transaction(Store store, int logStart, int pendingStart)
		{
			this.store = store; this.logStart = logStart; this.pendingStart = pendingStart; IsActive = true;
		}

		public bool IsActive { get; private set; }

		public void Commit()
		{
			if (!IsActive) throw new InvalidOperationException("The transaction is no longer active.");
			List<Transaction> open = store.TransactionManager.open;
			if (open.Count == 1 && open[0] == this)
			{
				store.RuleManager.FirePending();
				store.undoLog.Clear();
			}
			open.Remove(this);
			IsActive = false;
		}

		public void Rollback()
		{
			if (!IsActive) return;
			List<Transaction> open = store.TransactionManager.open;
			// Inner transactions still open go with this one.
			while (open.Count > 0 && open[open.Count - 1] != this) open[open.Count - 1].Rollback();
			store.undoing = true;
			try
			{
				for (int i = store.undoLog.Count - 1; i >= logStart; i--) store.undoLog[i]();
			}
			finally
			{
				store.undoing = false;
			}
			store.undoLog.RemoveRange(logStart, store.undoLog.Count - logStart);
			// Commit-time rules queued by the undone changes are dropped with them.
			List<KeyValuePair<RuleManager.Entry, EventArgs>> pending = store.RuleManager.pending;
			if (pending.Count > pendingStart) pending.RemoveRange(pendingStart, pending.Count - pendingStart);
			open.Remove(this);
			IsActive = false;
		}

		public void Dispose()
		{
			if (IsActive) Rollback();
		}
	}
	#endregion

	#region Events
	public class EventManagerDirectory
	{
		internal EventManagerDirectory() { }
		public EventManager<ElementAddedEventArgs> ElementAdded { get; } = new EventManager<ElementAddedEventArgs>();
		public EventManager<ElementDeletedEventArgs> ElementDeleted { get; } = new EventManager<ElementDeletedEventArgs>();
		public EventManager<ElementPropertyChangedEventArgs> ElementPropertyChanged { get; } = new EventManager<ElementPropertyChangedEventArgs>();
		public EventManager<RolePlayerChangedEventArgs> RolePlayerChanged { get; } = new EventManager<RolePlayerChangedEventArgs>();
		public EventManager<RolePlayerOrderChangedEventArgs> RolePlayerOrderChanged { get; } = new EventManager<RolePlayerOrderChangedEventArgs>();
	}

	public class EventManager<T> where T : EventArgs
	{
		private readonly List<EventHandler<T>> handlers = new List<EventHandler<T>>();
		internal EventManager() { }
		public void Add(EventHandler<T> handler) { handlers.Add(handler); }
		public void Remove(EventHandler<T> handler) { handlers.Remove(handler); }
		internal void Raise(object sender, T args)
		{
			foreach (EventHandler<T> handler in handlers.ToArray()) handler(sender, args);
		}
	}

	public class ModelElementEventArgs : EventArgs
	{
		public ModelElementEventArgs(ModelElement element) { ModelElement = element; }
		public ModelElement ModelElement { get; private set; }
	}

	public class ElementAddedEventArgs : ModelElementEventArgs
	{
		public ElementAddedEventArgs(ModelElement element) : base(element) { }
	}

	public class ElementDeletedEventArgs : ModelElementEventArgs
	{
		public ElementDeletedEventArgs(ModelElement element) : base(element) { }
	}

	public class ElementPropertyChangedEventArgs : ModelElementEventArgs
	{
		public ElementPropertyChangedEventArgs(ModelElement element, DomainPropertyInfo domainProperty)
			: base(element)
		{
			DomainProperty = domainProperty;
		}
		public DomainPropertyInfo DomainProperty { get; private set; }
	}

	public class RolePlayerChangedEventArgs : EventArgs
	{
		public RolePlayerChangedEventArgs(ElementLink link, DomainRoleInfo domainRole, ModelElement oldRolePlayer, ModelElement newRolePlayer)
		{
			ElementLink = link; DomainRole = domainRole; OldRolePlayer = oldRolePlayer; NewRolePlayer = newRolePlayer;
		}
		public ElementLink ElementLink { get; private set; }
		public DomainRoleInfo DomainRole { get; private set; }
		public ModelElement OldRolePlayer { get; private set; }
		public ModelElement NewRolePlayer { get; private set; }
	}

	public class RolePlayerOrderChangedEventArgs : EventArgs
	{
		public RolePlayerOrderChangedEventArgs(ModelElement sourceElement, DomainRoleInfo counterpartDomainRole)
		{
			SourceElement = sourceElement; CounterpartDomainRole = counterpartDomainRole;
		}
		public ModelElement SourceElement { get; private set; }
		public DomainRoleInfo CounterpartDomainRole { get; private set; }
	}
	#endregion

	#region Rules
	/// <summary>
	/// The SDK's enum also has LocalCommit; this stub offers only inline firing and firing at the
	/// outermost commit.
	/// </summary>
	public enum TimeToFire { Inline, TopLevelCommit }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed class RuleOnAttribute : Attribute
	{
		public RuleOnAttribute(Type typeRuleOn) { TypeRuleOn = typeRuleOn; FireTime = TimeToFire.TopLevelCommit; }
		public Type TypeRuleOn { get; private set; }
		public TimeToFire FireTime { get; set; }
		public int Priority { get; set; }
		public bool InitiallyDisabled { get; set; }
	}

	/// <summary>Base of every rule; a rule fires for its RuleOn type and the subclasses of it.</summary>
	public abstract class Rule { }

	public abstract class AddRule : Rule
	{
		public virtual void ElementAdded(ElementAddedEventArgs e) { }
	}

	public abstract class DeleteRule : Rule
	{
		public virtual void ElementDeleted(ElementDeletedEventArgs e) { }
	}

	public abstract class ChangeRule : Rule
	{
		public virtual void ElementPropertyChanged(ElementPropertyChangedEventArgs e) { }
	}

	public abstract class RolePlayerChangeRule : Rule
	{
		public virtual void RolePlayerChanged(RolePlayerChangedEventArgs e) { }
	}

	public abstract class RolePlayerPositionChangeRule : Rule
	{
		public virtual void RolePlayerPositionChanged(RolePlayerOrderChangedEventArgs e) { }
	}

	/// <summary>Rules found in the loaded domain models' type lists, each enabled unless its RuleOn says InitiallyDisabled.</summary>
	public class RuleManager
	{
		internal sealed class Entry
		{
			internal Rule Rule;
			internal RuleOnAttribute On;
			internal bool Enabled;
		}

		private readonly Store store;
		private readonly List<Entry> entries = new List<Entry>();
		internal readonly List<KeyValuePair<Entry, EventArgs>> pending = new List<KeyValuePair<Entry, EventArgs>>();
		internal RuleManager(Store store) { this.store = store; }

		internal void Register(IEnumerable<Type> types)
		{
			foreach (Type type in types)
			{
				if (!typeof(Rule).IsAssignableFrom(type) || type.IsAbstract) continue;
				Rule rule = (Rule)Activator.CreateInstance(type, true);
				foreach (RuleOnAttribute on in type.GetCustomAttributes(typeof(RuleOnAttribute), false))
					entries.Add(new Entry { Rule = rule, On = on, Enabled = !on.InitiallyDisabled });
			}
		}

		public void EnableRule(Type ruleType) { SetEnabled(ruleType, true); }
		public void DisableRule(Type ruleType) { SetEnabled(ruleType, false); }

		private void SetEnabled(Type ruleType, bool enabled)
		{
			foreach (Entry entry in entries)
				if (entry.Rule.GetType() == ruleType) entry.Enabled = enabled;
		}

		internal void Fire(Type ruleKind, ModelElement subject, EventArgs args)
		{
			foreach (Entry entry in entries.ToArray())
			{
				if (!entry.Enabled || !ruleKind.IsInstanceOfType(entry.Rule) || !entry.On.TypeRuleOn.IsInstanceOfType(subject)) continue;
				if (entry.On.FireTime == TimeToFire.Inline || !store.TransactionManager.InTransaction) Invoke(entry, args);
				else pending.Add(new KeyValuePair<Entry, EventArgs>(entry, args));
			}
		}

		/// <summary>Runs the commit-time rules in priority order; rules they trigger run after them.</summary>
		internal void FirePending()
		{
			while (pending.Count > 0)
			{
				List<KeyValuePair<Entry, EventArgs>> batch = pending.OrderBy(p => p.Key.On.Priority).ToList();
				pending.Clear();
				foreach (KeyValuePair<Entry, EventArgs> item in batch)
					if (item.Key.Enabled) Invoke(item.Key, item.Value);
			}
		}

		private static void Invoke(Entry entry, EventArgs args)
		{
			if (entry.Rule is AddRule) ((AddRule)entry.Rule).ElementAdded((ElementAddedEventArgs)args);
			else if (entry.Rule is DeleteRule) ((DeleteRule)entry.Rule).ElementDeleted((ElementDeletedEventArgs)args);
			else if (entry.Rule is ChangeRule) ((ChangeRule)entry.Rule).ElementPropertyChanged((ElementPropertyChangedEventArgs)args);
			else if (entry.Rule is RolePlayerChangeRule) ((RolePlayerChangeRule)entry.Rule).RolePlayerChanged((RolePlayerChangedEventArgs)args);
			else if (entry.Rule is RolePlayerPositionChangeRule) ((RolePlayerPositionChangeRule)entry.Rule).RolePlayerPositionChanged((RolePlayerOrderChangedEventArgs)args);
		}
	}
	#endregion
}
