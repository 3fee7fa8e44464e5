/*
 * Builds a small class-designer model in a modelling store and checks that each relationship type
 * can be navigated from both ends. The core design-surface domain model is loaded together with
 * the designer's own before any element is created. All elements are created in one transaction,
 * which is committed before the assertions read the model. The checks cover the interfaces' role
 * properties, the relations' static link lookups and the link's own role properties.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;
using ZenbeVel.ClassDesigner;

namespace ClassDesigner.Tests
{
	public class DomainModelTests
	{
		[Fact]
		public void ModelWithInterfacesPropertiesAndEveryRelationIsBuiltAndNavigated()
		{
			using (Store store = new Store((IServiceProvider)null))
			{
				store.LoadDomainModels(typeof(CoreDesignSurfaceDomainModel), typeof(ZenbeVelClassDesignerDomainModel));
				Model model;
				ModelInterface order, customer, invoice, product;
				using (Transaction t = store.TransactionManager.BeginTransaction("Build model"))
				{
					model = new Model(store.DefaultPartition);
					// Created the way the toolbox does: by domain class id through the domain model.
					order = (ModelInterface)store.ElementFactory.CreateElement(ModelInterface.DomainClassId);
					customer = new ModelInterface(store);
					invoice = new ModelInterface(store);
					product = new ModelInterface(store);
					order.Name = "Order";
					customer.Name = "Customer";
					invoice.Name = "Invoice";
					product.Name = "Product";
					// The order of adding fixes the order that Interfaces reports later.
					foreach (ModelInterface mi in new[] { order, customer, invoice, product })
						model.Interfaces.Add(mi);
					ModelProperty id = new ModelProperty(store);
					id.Name = "OrderId";
					order.Properties.Add(id);
					// Each constructor creates a link with the source first, so order is the
					// source of all three relations.
					new OneToOneRelation(order, invoice);
					new ManyToOneRelation(order, customer);
					new ManyToManyRelation(order, product);
					t.Commit();
				}

				// The store-wide lookup must return this very model instance.
				Assert.Same(model, Helper.GetModel(store));
				Assert.Equal(new[] { "Order", "Customer", "Invoice", "Product" }, model.Interfaces.Select(i => i.Name));
				Assert.Same(model, order.Model);
				Assert.Equal("OrderId", order.Properties.Single().Name);
				Assert.Same(order, order.Properties.Single().ModelInterface);

				Assert.Same(invoice, order.OneToOneTarget.Single());
				Assert.Same(order, invoice.OneToOneSources.Single());
				// The link found from the source side must be the same object as the one found
				// from the target side.
				OneToOneRelation one = OneToOneRelation.GetLinksToOneToOneTarget(order).Single();
				Assert.Same(one, OneToOneRelation.GetLinksToOneToOneSources(invoice).Single());
				Assert.Same(invoice, one.Target);

				Assert.Same(customer, order.Targets.Single());
				Assert.Same(order, customer.Sources.Single());
				ManyToOneRelation many = ManyToOneRelation.GetLinksToTargets(order).Single();
				Assert.Same(many, ManyToOneRelation.GetLinksToSources(customer).Single());
				Assert.Same(order, many.Source);

				Assert.Same(product, order.ManyToManyTargets.Single());
				Assert.Same(order, product.ManyToManySources.Single());
				Assert.Same(ManyToManyRelation.GetLinksToManyToManyTargets(order).Single(), ManyToManyRelation.GetLinksToManyToManySources(product).Single());

				// Roles are not shared across relation types: customer is only a many-to-one
				// target, invoice only a one-to-one target, and order only a source.
				Assert.Empty(customer.OneToOneTarget);
				Assert.Empty(invoice.Targets);
				Assert.Empty(order.ManyToManySources);
			}
		}
	}
}
