/*
 * Checks the edits a user makes on a diagram: toolbox items, shapes and connectors created by
 * fix-up, connect gestures, compartment updates, merges, and what gets deleted or copied with an
 * interface. Each test gets its own Store from the constructor, with both domain models loaded,
 * diagram rules on, and one Model associated with a diagram; Dispose releases that store. Most
 * changes go through Edit, which wraps them in a committed transaction so the store's rules run at
 * commit and build or update shapes before the assertions read them. Shapes are then found from
 * model elements through their presentation links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;
using ZenbeVel.ClassDesigner;

namespace ClassDesigner.Tests
{
	/// <summary>The jobs the host calls while a user edits a diagram, run through the designer's own classes.</summary>
	public class EditingTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with an empty store of
		/// its own.
		/// </summary>
		private readonly Store store = new Store(new ServiceContainer());
		private readonly Model model;
		private readonly ZenbeVelClassDesignerDiagram diagram;

		public EditingTests()
		{
			// Both domain models must be loaded before any element is created, and the diagram
			// rules must be on before the model and diagram are made, so that later additions get
			// shapes.
			store.LoadDomainModels(typeof(CoreDesignSurfaceDomainModel), typeof(ZenbeVelClassDesignerDomainModel));
			ZenbeVelClassDesignerDomainModel.EnableDiagramRules(store);
			model = Edit(() => new Model(store.DefaultPartition));
			diagram = Edit(() => new ZenbeVelClassDesignerDiagram(store));
			// Links the diagram to the model, so interfaces added later get shapes on this
			// diagram.
			diagram.Associate(model);
		}

		public void Dispose()
		{
			store.Dispose();
		}

		/// <summary>
		/// Runs the change in one transaction and commits it, so the rules fire before the result
		/// is returned; if the change throws, the using block disposes the transaction without
		/// committing it.
		/// </summary>
		private T Edit<T>(Func<T> change)
		{
			using (Transaction t = store.TransactionManager.BeginTransaction("Edit"))
			{
				T result = change();
				t.Commit();
				return result;
			}
		}

		private void Edit(Action change)
		{
			// Adapts an action to the value-returning overload; the 0 is only there to satisfy the
			// Func.
			Edit(() => { change(); return 0; });
		}

		private ModelInterface AddInterface(string name, params string[] properties)
		{
			// The interface is added to the model before its properties, all in one transaction,
			// so the shape and its compartment are built at commit with the properties in the
			// given order.
			return Edit(() =>
			{
				ModelInterface mi = new ModelInterface(store);
				mi.Name = name;
				model.Interfaces.Add(mi);
				foreach (string p in properties)
					mi.Properties.Add(new ModelProperty(store) { Name = p });
				return mi;
			});
		}

		private static T ShapeOf<T>(ModelElement element) where T : ShapeElement
		{
			// Returns null when the element has no presentation of type T; SingleOrDefault throws
			// if there are two.
			return PresentationViewsSubject.GetPresentation(element).OfType<T>().SingleOrDefault();
		}

		private static IList<string> PropertiesCompartment(ModelInterface mi)
		{
			// Reads the item texts of the compartment named "Properties" in the element's
			// interface shape; Single throws if that compartment is absent.
			return ShapeOf<InterfaceShape>(mi).NestedChildShapes.OfType<Compartment>().Single(c => c.Name == "Properties").ItemTexts;
		}

		/// <summary>The middle of a shape, which lies in its "Properties" compartment.</summary>
		private static PointD Middle(ModelElement element)
		{
			RectangleD bounds = ShapeOf<InterfaceShape>(element).AbsoluteBounds;
			// For bounds at (1, 2) sized 4 by 2 this gives (3, 3).
			return new PointD(bounds.Location.X + bounds.Size.Width / 2, bounds.Location.Y + bounds.Size.Height / 2);
		}

		private static IList<ModelingToolboxItem> ToolboxItems()
		{
			// Each call builds a new helper over an empty service container.
			return new ZenbeVelClassDesignerToolboxHelper(new ServiceContainer()).CreateToolboxItems();
		}

		[Fact]
		public void ToolboxGivesTheFourItemsFromTheResources()
		{
			IList<ModelingToolboxItem> items = ToolboxItems();

			// The order fixes the indexes the other tests use: 0 is the interface tool, and 1 to 3
			// are the connection tools.
			Assert.Equal(new[] { "InterfaceToolboxItem", "OneToOneRelationshipToolboxItem", "ManyToOneRelationshipToolboxItem", "ManyToManyRelationshipToolboxItem" }, items.Select(i => i.Id));
			Assert.Equal(new[] { 1, 2, 3, 4 }, items.Select(i => i.Position));
			foreach (ModelingToolboxItem item in items)
			{
				Assert.Equal(ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString(item.Id), item.DisplayName);
				// The tooltip key is the id with "Item" replaced, so "InterfaceToolboxItem" looks
				// up "InterfaceToolboxTooltip".
				Assert.Equal(ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString(item.Id.Replace("Item", "Tooltip")), item.Tooltip);
				Assert.Equal(ZenbeVelClassDesignerToolboxHelperBase.DefaultToolboxTabName, item.TabName);
				Assert.False(string.IsNullOrEmpty(item.DisplayName));
				Assert.NotNull(item.Bitmap);
				// Every item's first filter is the shared toolbox filter; the connection tools
				// also carry a second, per-relation filter, which is checked next.
				Assert.Equal(ZenbeVelClassDesignerToolboxHelperBase.ToolboxFilterString, item.Filters[0].FilterString);
			}
			Assert.Equal(new[] { "OneToOneRelationship.1.0", "ManyToOneRelationship.1.0", "ManyToManyRelationship.1.0" }, items.Skip(1).Select(i => i.Filters[1].FilterString));
			// Only the interface tool carries a prototype: a new ModelInterface, kept though its store rolled back.
			Assert.Equal(ModelInterface.DomainClassId, items[0].Prototype.RootProtoElements.Single().DomainClassId);
			Assert.True(items.Skip(1).All(i => i.Prototype == null));
			// Dropped on the diagram, the interface tool's prototype joins the model and gets its shape.
			Assert.True(Edit(() => model.MergeElementGroupPrototype(items[0].Prototype)));
			Assert.NotNull(ShapeOf<InterfaceShape>(model.Interfaces.Single()));
		}

		[Fact]
		public void FixUpGivesInterfacesShapesAndRelationsConnectorsBetweenTheirShapes()
		{
			// Each interface is added in its own transaction, so each gets its own shape.
			ModelInterface order = AddInterface("Order");
			ModelInterface customer = AddInterface("Customer");

			InterfaceShape orderShape = ShapeOf<InterfaceShape>(order);
			Assert.Same(diagram, orderShape.ParentShape);
			Assert.Equal(orderShape.DefaultSize, orderShape.Size);
			// The second shape is placed to the right of the first rather than over it.
			Assert.True(ShapeOf<InterfaceShape>(customer).AbsoluteBounds.Location.X > orderShape.AbsoluteBounds.Right);
			// The same decorator object is asked again after the rename, so the display text
			// follows the element's Name without a new shape.
			Decorator name = ShapeElement.FindDecorator(orderShape.Decorators, "Name");
			Assert.Equal("Order", name.Field.GetDisplayText(orderShape));
			Edit(() => order.Name = "PurchaseOrder");
			Assert.Equal("PurchaseOrder", name.Field.GetDisplayText(orderShape));

			// All three links are made in one transaction; the many-to-many link runs from
			// customer to order, the opposite way to the first two.
			ElementLink[] links = Edit(() => new ElementLink[] { new OneToOneRelation(order, customer), new ManyToOneRelation(order, customer), new ManyToManyRelation(customer, order) });
			Assert.IsType<OneToOneConnector>(ShapeOf<BinaryLinkShape>(links[0]));
			Assert.IsType<ManyToOneConnector>(ShapeOf<BinaryLinkShape>(links[1]));
			BinaryLinkShape manyToMany = ShapeOf<ManyToManyConnector>(links[2]);
			Assert.Same(ShapeOf<InterfaceShape>(customer), manyToMany.FromShape);
			Assert.Same(orderShape, manyToMany.ToShape);
			// The filled diamond sits at the From end, on the source interface's shape.
			Assert.Same(LinkDecorator.DecoratorFilledDiamond, manyToMany.DecoratorFrom);

			// A relation that gets another interface takes its connector along.
			ModelInterface invoice = AddInterface("Invoice");
			// The same connector object is checked afterwards, so the existing connector is moved
			// rather than replaced.
			Edit(() => ((ManyToManyRelation)links[2]).Source = invoice);
			Assert.Same(ShapeOf<InterfaceShape>(invoice), manyToMany.FromShape);
		}

		[Fact]
		public void ConnectActionsOfTheThreeToolsCreateTheirRelations()
		{
			// Order gets one property so its Properties compartment has an item.
			ModelInterface order = AddInterface("Order", "Id");
			ModelInterface customer = AddInterface("Customer");
			// The view supplies the toolbox selection and the client view that the mouse actions
			// use.
			DiagramView view = new DiagramView(diagram);
			// The compartments under the mouse pass the drop on to their shapes.
			PointD from = Middle(order);
			PointD to = Middle(customer);

			IList<ModelingToolboxItem> items = ToolboxItems();
			Type[] relations = { typeof(OneToOneRelation), typeof(ManyToOneRelation), typeof(ManyToManyRelation) };
			for (int i = 0; i < 3; i++)
			{
				// The i + 1 offset skips the interface tool, so each connection tool pairs with
				// relations[i].
				view.Toolbox.SelectedToolboxItem = items[i + 1];
				// Entering the view with a connection tool selected makes the diagram install that
				// tool's connect action as the active mouse action.
				diagram.OnViewMouseEnter(new DiagramPointEventArgs(view.DiagramClientView));
				ConnectAction action = (ConnectAction)view.DiagramClientView.ActiveMouseAction;
				// Pressing on order and releasing on customer makes order the source; a true
				// MouseUp means the connection was made.
				action.MouseDown(view.DiagramClientView, from);
				Assert.True(action.MouseUp(view.DiagramClientView, to));

				// Single also shows that each gesture made exactly one link of that type.
				ElementLink link = store.ElementDirectory.AllElements.OfType<ElementLink>().Single(l => l.GetType() == relations[i]);
				Assert.Equal(new ModelElement[] { order, customer }, link.LinkedElements);
				Assert.Same(ShapeOf<InterfaceShape>(customer), ShapeOf<BinaryLinkShape>(link).ToShape);
				// Deactivating the action marks the tool used.
				Assert.Null(view.Toolbox.SelectedToolboxItem);
			}
			// With the selection cleared by the last gesture, entering the view installs no
			// action.
			diagram.OnViewMouseEnter(new DiagramPointEventArgs(view.DiagramClientView));
			Assert.Null(view.DiagramClientView.ActiveMouseAction);
		}

		[Fact]
		public void ConnectionFromAShapeThatIsNotAnInterfaceIsRefused()
		{
			ModelInterface order = AddInterface("Order");
			DiagramView view = new DiagramView(diagram);
			PointD onOrder = Middle(order);
			PointD onDiagram = new PointD(50, 50);
			// Index 2 is the many-to-one tool, matching the ManyToOneRelation check at the end.
			view.Toolbox.SelectedToolboxItem = ToolboxItems()[2];
			diagram.OnViewMouseEnter(new DiagramPointEventArgs(view.DiagramClientView));
			ConnectAction action = (ConnectAction)view.DiagramClientView.ActiveMouseAction;

			// Before any press, the cursor already shows No over the empty diagram and stays
			// default over the interface.
			Assert.Same(Cursors.No, action.GetCursor(Cursors.Default, view.DiagramClientView, onDiagram));
			Assert.Same(Cursors.Default, action.GetCursor(Cursors.Default, view.DiagramClientView, onOrder));
			// Both directions are refused: starting on the diagram and ending on the interface,
			// then the reverse.
			action.MouseDown(view.DiagramClientView, onDiagram);
			Assert.False(action.MouseUp(view.DiagramClientView, onOrder));
			action.MouseDown(view.DiagramClientView, onOrder);
			Assert.False(action.MouseUp(view.DiagramClientView, onDiagram));
			Assert.Empty(store.ElementDirectory.AllElements.OfType<ManyToOneRelation>());
		}

		[Fact]
		public void PropertiesCompartmentFollowsAddDeleteRenameAndReorder()
		{
			ModelInterface order = AddInterface("Order", "Id", "Name");
			Assert.Equal(new[] { "Id", "Name" }, PropertiesCompartment(order));

			// Each change is its own committed transaction, and the compartment follows the
			// collection's order after each commit.
			Edit(() => order.Properties.Add(new ModelProperty(store) { Name = "Email" }));
			Assert.Equal(new[] { "Id", "Name", "Email" }, PropertiesCompartment(order));
			Edit(() => order.Properties.ElementAt(1).Name = "FullName");
			Assert.Equal(new[] { "Id", "FullName", "Email" }, PropertiesCompartment(order));
			// Moving index 2 to index 0 brings "Email" to the front, giving Email, Id, FullName.
			Edit(() => order.Properties.Move(2, 0));
			Assert.Equal(new[] { "Email", "Id", "FullName" }, PropertiesCompartment(order));
			Edit(() => order.Properties.ElementAt(1).Delete());
			Assert.Equal(new[] { "Email", "FullName" }, PropertiesCompartment(order));
			// A delete that is rolled back must leave the compartment exactly as it was.
			using (Transaction t = store.TransactionManager.BeginTransaction("Delete"))
			{
				order.Properties.First().Delete();
				t.Rollback();
			}
			Assert.Equal(new[] { "Email", "FullName" }, PropertiesCompartment(order));

			// A property moved to another interface leaves one compartment and joins the other.
			ModelInterface customer = AddInterface("Customer");
			// Re-pointing the ModelInterface role of the first property's link moves "Email" to
			// customer without deleting and recreating the property.
			Edit(() => DomainRoleInfo.SetRolePlayer(InterfaceHasProperty.GetLinks(order, order.Properties.First()).Single(), InterfaceHasProperty.ModelInterfaceDomainRoleId, customer));
			Assert.Equal(new[] { "FullName" }, PropertiesCompartment(order));
			Assert.Equal(new[] { "Email" }, PropertiesCompartment(customer));
		}

		[Fact]
		public void PropertyDroppedOnAnInterfaceJoinsItAndOtherElementsDoNot()
		{
			ModelInterface order = AddInterface("Order");
			ElementGroupPrototype propertyPrototype;
			// The prototype is built in a transaction that is rolled back, so the ModelProperty
			// used to make it is not left in the store; the merge below shows the prototype still
			// works.
			using (Transaction t = store.TransactionManager.BeginTransaction("Prototype"))
			{
				ElementGroup group = new ElementGroup(store.DefaultPartition);
				group.AddGraph(new ModelProperty(store) { Name = "Total" }, true);
				propertyPrototype = group.CreatePrototype();
				t.Rollback();
			}

			Assert.True(Edit(() => order.MergeElementGroupPrototype(propertyPrototype)));
			ModelProperty total = order.Properties.Single();
			Assert.Equal("Total", total.Name);
			Assert.Equal(new[] { "Total" }, PropertiesCompartment(order));

			// An interface refuses an interface prototype, so nothing is added and the model still
			// holds one interface.
			Assert.False(Edit(() => order.MergeElementGroupPrototype(ToolboxItems()[0].Prototype)));
			Assert.Single(model.Interfaces);

			// A disconnect removes only the embedding link; the property stays in the store, owned
			// by no interface.
			Edit(() => order.MergeDisconnectElement(total));
			Assert.Empty(order.Properties);
			Assert.False(total.IsDeleted);
		}

		[Fact]
		public void ClosuresDeleteAndCopyWhatTheInterfaceOwns()
		{
			ModelInterface order = AddInterface("Order", "Id", "Total");
			ModelInterface customer = AddInterface("Customer", "Id");
			ModelProperty[] orderProperties = order.Properties.ToArray();
			ManyToOneRelation relation = Edit(() => new ManyToOneRelation(order, customer));
			InterfaceShape orderShape = ShapeOf<InterfaceShape>(order);
			BinaryLinkShape connector = ShapeOf<BinaryLinkShape>(relation);

			ElementGroup copy = new ElementGroup(store.DefaultPartition);
			// The copy closure starts at order alone.
			copy.AddGraph(order, true);
			// Leaving links aside, the closure is order and its own properties; customer is not
			// pulled in through the relation.
			Assert.Equal(new HashSet<ModelElement>(new ModelElement[] { order }.Concat(orderProperties)), new HashSet<ModelElement>(copy.Elements.Where(e => !(e is ElementLink))));

			// Deleting order cascades to its properties, the relation, its shape and the
			// relation's connector, while customer and its compartment stay as they were.
			Edit(() => order.Delete());
			Assert.True(orderProperties.All(p => p.IsDeleted) && relation.IsDeleted && orderShape.IsDeleted && connector.IsDeleted);
			Assert.False(customer.IsDeleted);
			Assert.Equal(new[] { "Id" }, PropertiesCompartment(customer));

			// Deleting the model removes the remaining interface, and its properties go with it.
			Edit(() => model.Delete());
			Assert.True(customer.IsDeleted && customer.Properties.Count == 0);
		}
	}
}
