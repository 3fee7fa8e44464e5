/*
 * Checks the entity metadata and change tracking of the entity classes against expected values.
 * One configuration object per type is shared between an instance and MetaDataManager. Column
 * handles carry their property and alias. Equality is key-based for attached entities. Child lists
 * report changes to their owner while bound. Relation properties are queried lazily and cached.
 * All entities are built in memory and never saved.
 */
using System.Linq;
using Entities;
using ZenbeVel.Common;
using Xunit;

namespace Backend.Tests
{
    public class CommonTests
    {
        [Fact]
        public void ConfigurationIsReadFromTheAttributeAndShared()
        {
            // An instance and MetaDataManager, asked by full type name, must yield the same
            // object, so the configuration is built once per type and then shared.
            EntityConfiguration ec = new Category().GetEntityConfiguration();
            Assert.Equal("Categories", ec.MappingName);
            Assert.Same(ec, MetaDataManager.GetEntityConfiguration("Entities.Category"));
            // Products is the one-to-many side: an FkQuery whose where clause names the Category
            // relation in braces and binds the owner's key as @CategoryID. A query property like
            // this is lazy-loaded, while a plain column like CategoryName is not.
            PropertyConfiguration products = ec.Properties.Single(p => p.Name == "Products");
            Assert.Equal(QueryType.FkQuery, products.QueryType);
            Assert.Equal("{Category} = @CategoryID", products.QueryWhere);
            Assert.True(MetaDataManager.IsLazyLoad("Entities.Category", "Products"));
            Assert.False(MetaDataManager.IsLazyLoad("Entities.Category", "CategoryName"));
            // A relatedType that names no loaded class (Entities.UserGroup's keys) has no configuration.
            Assert.Null(MetaDataManager.GetEntityConfiguration("Entities.User"));
        }

        [Fact]
        public void ColumnHandlesCarryTheConfiguredPropertyAndAlias()
        {
            // A foreign-key handle is the relation property, whose mappingName is the column.
            Assert.Equal("Customer", Order._.CustomerID.PropertyConfiguration.Name);
            Assert.Equal("CustomerID", Order._.CustomerID.PropertyConfiguration.MappingName);
            // Going through alias o and the Customer relation gives a handle that belongs to the
            // related Customers configuration, with an alias name starting from the o prefix.
            PropertyItem aliased = Order.__Alias("o").Customer.CompanyName;
            Assert.Equal("o_/*Customer*/", aliased.AliasName);
            Assert.Equal("Customers", aliased.EntityConfiguration.MappingName);
        }

        [Fact]
        public void EqualityNeedsBothAttachedAndEqualKeys()
        {
            // Two detached entities with equal keys stay unequal. Equality needs both sides
            // attached and equal keys, and attaching records no property change.
            Category a = new Category { CategoryID = 1 }, b = new Category { CategoryID = 1 };
            Assert.False(a == b);
            a.Attach(null);
            Assert.False(a == b);
            Assert.Empty(a.ChangedProperties);
            b.Attach(null);
            Assert.True(a == b);
            Assert.NotEqual(a.GetHashCode(), b.GetHashCode()); // the hash stays identity-based
            // Changing the key after attaching breaks equality again, so the comparison reads the
            // current key values.
            b.CategoryID = 2;
            Assert.False(a == b);
        }

        [Fact]
        public void BoundListReportsAddsAndRemovesUntilReplaced()
        {
            // Reading Products on a new Category gives an empty list bound to its owner; only
            // adding to it marks the property changed.
            Category c = new Category();
            ProductArrayList first = c.Products;
            Assert.Empty(first);
            Assert.Empty(c.ChangedProperties);
            first.Add(new Product());
            Assert.Equal(new[] { "Products" }, c.ChangedProperties);

            c.Attach(null);
            // Replacing the list unbinds the first one, so later edits to the old list no longer
            // reach the owner.
            c.Products = new ProductArrayList();
            first.RemoveAt(0);
            Assert.Empty(c.ChangedProperties); // the old list is unbound
            c.Products.Add(new Product());
            Assert.Equal(new[] { "Products" }, c.ChangedProperties);
            c.ReloadQueries(true); // "Discards all pending changes"
            Assert.Empty(c.ChangedProperties);
        }

        [Fact]
        public void QueryPropertyIsQueriedOnceUntilSetUnloaded()
        {
            Product p = new Product();
            Assert.Null(p.Category); // detached: the query finds nothing, and that null is cached
            Category c = new Category { CategoryID = 4 };
            // Setting the relation also copies the related key into the foreign-key column (4
            // here), and marks the property loaded so the getter returns it without a query.
            p.Category = c;
            Assert.Same(c, p.Category); // loaded, so no query replaces it
            Assert.Equal(4, p.CategoryID);
            p.CategoryID = 5; // marks Category unloaded
            Assert.Null(p.Category);
        }
    }
}
