/*
 * Exercises the Gateway's loading, saving and relation properties against TestDatabase instances
 * that each test seeds with raw SQL through Execute. For an INSERT, the value Execute returns is
 * used as the new row's key, and its extra arguments bind to @p0, @p1 and so on. Each fact then
 * reads rows back through Gateway.Find or FindArray. It checks scalar columns and the query
 * properties that follow foreign keys, reverse keys, link tables and shared primary keys. The last
 * fact walks every Entity subclass of two assemblies by reflection: it inserts one row per table
 * in a first pass, then loads and checks them in a second, with Sample choosing each column's
 * value.
 */
using System;
using System.Linq;
using Entities;
using ZenbeVel.Common;
using ZenbeVel.Data;
using Xunit;

namespace Backend.Tests
{
    public class GatewayTests
    {
        [Fact]
        public void SaveUpdatesOnlyTheChangedColumnsOfAnAttachedEntity()
        {
            using (TestDatabase db = new TestDatabase())
            {
                long first = db.Execute("INSERT INTO [Categories] ([CategoryName]) VALUES ('a')");
                long second = db.Execute("INSERT INTO [Categories] ([CategoryName]) VALUES ('b')");
                long id = db.Execute("INSERT INTO [Products] ([ProductName], [CategoryID], [UnitPrice]) VALUES ('Tofu', @p0, 5)", first);
                Product product = db.Gateway.Find<Product>((int)id);
                // The raw UPDATE changes UnitPrice behind the loaded entity, so a final price of 7
                // shows that Save wrote only the properties set below and did not send back the
                // stale price of 5.
                db.Execute("UPDATE [Products] SET [UnitPrice] = 7");
                product.ProductName = "Konbu";
                product.ProductName = "Ikura"; // recorded once, so the UPDATE names the column once
                // Reported under "Category" and stored in column CategoryID.
                product.Category = db.Gateway.Find<Category>((int)second);
                db.Gateway.Save(product);
                Assert.Empty(product.ChangedProperties);
                Product saved = db.Gateway.Find<Product>((int)id);
                // CategoryID must now hold the second category's key even though only the Category
                // property was assigned.
                Assert.Equal(("Ikura", (int?)second, (decimal?)7m), (saved.ProductName, saved.CategoryID, saved.UnitPrice));
                // A single row after Save shows the attached entity was updated in place rather
                // than inserted again.
                Assert.Equal(1, db.Gateway.Count<Product>(WhereClip.All));
            }
        }

        [Fact]
        public void FkQueryAndFkReverseQueryFollowTheStoredKey()
        {
            using (TestDatabase db = new TestDatabase())
            {
                long id = db.Execute("INSERT INTO [Categories] ([CategoryName]) VALUES ('a')");
                // The row with CategoryID 99 points at no inserted category, so it must stay out
                // of category.Products, which the next assert expects to be x then y.
                db.Execute("INSERT INTO [Products] ([ProductName], [CategoryID]) VALUES ('x', @p0), ('y', @p0), ('other', 99)", id);
                long orphan = db.Execute("INSERT INTO [Products] ([ProductName]) VALUES ('z')");
                Category category = db.Gateway.Find<Category>((int)id);
                Assert.Equal(new[] { "x", "y" }, category.Products.Select(p => p.ProductName));
                // Going from a category to one of its products and back through Category reaches
                // the same category row.
                Assert.Equal("a", category.Products[1].Category.CategoryName);
                // A product whose CategoryID is NULL gives a null Category.
                Assert.Null(db.Gateway.Find<Product>((int)orphan).Category);
            }
        }

        [Fact]
        public void TeamUsersComeInTheConfiguredOrder()
        {
            using (TestDatabase db = new TestDatabase())
            {
                long team = db.Execute("INSERT INTO [one2many_fk_Team] ([Name]) VALUES ('t')");
                // Users are inserted as b, c, a, and d belongs to no inserted team; the Users
                // query must return c, b, a, which is descending by name, and leave d out.
                db.Execute("INSERT INTO [one2many_fk_User] ([Name], [TeamID]) VALUES ('b', @p0), ('c', @p0), ('a', @p0), ('d', 99)", team);
                One2Many.Team found = db.Gateway.Find<One2Many.Team>((int)team);
                Assert.Equal(new[] { "c", "b", "a" }, found.Users.Select(u => u.Name));
                // A user may leave its team: the setter clears TeamID and the row is saved without one.
                One2Many.User user = found.Users[0];
                user.Team = null;
                db.Gateway.Save(user);
                // Reloading from the database checks that the cleared TeamID was stored and not
                // only changed in memory.
                Assert.Null(db.Gateway.Find<One2Many.User>(user.ID).Team);
            }
        }

        [Fact]
        public void ManyToManyGoesThroughTheLinkTable()
        {
            using (TestDatabase db = new TestDatabase())
            {
                db.Execute("INSERT INTO [many2many_Group] ([Name]) VALUES ('g1'), ('g2')");
                db.Execute("INSERT INTO [many2many_User] ([Name]) VALUES ('u1'), ('u2'), ('u3')");
                // The literal keys rely on the groups and users above getting keys 1, 2 and 3 in
                // insertion order; group 1 then links users 1 and 3.
                db.Execute("INSERT INTO [many2many_UserGroup] ([UserID], [GroupID]) VALUES (1, 1), (3, 1), (2, 2)");
                Assert.Equal(new[] { "u1", "u3" }, db.Gateway.Find<Many2Many.Group>(1).Users.Select(u => u.Name));
            }
        }

        [Fact]
        public void OneToOneFkFindsTheProfileAndItsUser()
        {
            using (TestDatabase db = new TestDatabase())
            {
                long user = db.Execute("INSERT INTO [one2one_fk_User] ([Name]) VALUES ('u')");
                long alone = db.Execute("INSERT INTO [one2one_fk_User] ([Name]) VALUES ('v')");
                db.Execute("INSERT INTO [one2one_fk_UserProfile] ([Content], [UserID]) VALUES ('p', @p0)", user);
                // The profile is found through its UserID column, and the user with no such row
                // gives a null Profile below.
                One2OneFk.UserProfile profile = db.Gateway.Find<One2OneFk.User>((int)user).Profile;
                Assert.Equal(("p", "u"), (profile.Content, profile.User.Name));
                Assert.Null(db.Gateway.Find<One2OneFk.User>((int)alone).Profile);
            }
        }

        [Fact]
        public void OneToOnePkSharesTheKeyBothWays()
        {
            using (TestDatabase db = new TestDatabase())
            {
                long user = db.Execute("INSERT INTO [one2one_pk_User] ([Name]) VALUES ('u')");
                // The profile row has no key of its own: its UserID takes the user's key, and each
                // side reaches the other through that shared value.
                db.Execute("INSERT INTO [one2one_pk_UserProfile] ([UserID], [Content]) VALUES (@p0, 'p')", user);
                One2OnePk.UserProfile profile = db.Gateway.Find<One2OnePk.User>((int)user).Profile;
                Assert.Equal(("p", "u"), (profile.Content, profile.User.Name));
            }
        }

        [Fact]
        public void OrderProductsAndTheOrderDetailEnds()
        {
            using (TestDatabase db = new TestDatabase())
            {
                db.Execute("INSERT INTO [Products] ([ProductName]) VALUES ('x'), ('y'), ('z')");
                long order = db.Execute("INSERT INTO [Orders] ([ShipName]) VALUES ('o')");
                // Order Details links the order to products 1 and 3, which are x and z by
                // insertion order, so Products skips y.
                db.Execute("INSERT INTO [Order Details] ([OrderID], [ProductID], [Quantity]) VALUES (@p0, 1, 4), (@p0, 3, 5)", order);
                Assert.Equal(new[] { "x", "z" }, db.Gateway.Find<Order>((int)order).Products.Select(p => p.ProductName));
                // OrderDetail has a two-part key, given as order id then product id, so this finds
                // the row with quantity 5.
                OrderDetail detail = db.Gateway.Find<OrderDetail>((int)order, 3);
                Assert.Equal((5, "o", "z"), (detail.Quantity, detail.Order.ShipName, detail.Product.ProductName));
            }
        }

        // Every table and view gives back the CLR types that its entity's reader asks for, and every
        // query property of the entities finds its related rows.
        [Fact]
        public void EveryMappedEntityLoadsWhatItsSchemaStoresAndReachesItsRelations()
        {
            // These three entities are checked against a separate database built from orders.sql;
            // every other type uses the default one.
            Type[] ordersTypes = { typeof(Orders), typeof(OrderItem), typeof(UserGroup) };
            Type[] types = new[] { typeof(Category).Assembly, typeof(SimpleGuestbook.Entities.Message).Assembly }
                .SelectMany(a => a.GetTypes()).Where(t => t.IsSubclassOf(typeof(Entity)) && t != typeof(CustOrderHistResult)).ToArray();
            using (TestDatabase db = new TestDatabase())
            using (TestDatabase orders = new TestDatabase("orders.sql"))
            {
                // The first pass inserts a row into every table before the second loads any, so
                // relations that cross tables find their rows whatever the order of the types.
                foreach (bool loading in new[] { false, true })
                    foreach (Type t in types)
                    {
                        TestDatabase target = ordersTypes.Contains(t) ? orders : db;
                        EntityConfiguration ec = MetaDataManager.GetEntityConfiguration(t.FullName);
                        // Stored columns are the plain properties plus the FkReverseQuery ones,
                        // which are inserted under their own column name; other query properties
                        // get no column here.
                        PropertyConfiguration[] columns = ec.Properties.Where(p => !p.IsQuery || p.QueryType == QueryType.FkReverseQuery).ToArray();
                        object[] samples = columns.Select(p => Sample(Type.GetType(p.MappingColumnType))).ToArray();
                        // ProductsByCategory is a view and gets no insert, yet the second pass
                        // still expects exactly one row from it, drawn from the tables filled in
                        // the first pass.
                        if (!loading && t != typeof(ProductsByCategory)) // a view
                            target.Execute("INSERT INTO [" + ec.MappingName + "] (" + string.Join(", ", columns.Select(p => "[" + p.MappingName + "]"))
                                + ") VALUES (" + string.Join(", ", columns.Select((p, i) => "@p" + i)) + ")", samples);
                        if (loading)
                        {
                            // FindArray is generic and the type is known only at run time, so it
                            // is called through reflection.
                            Array loaded = (Array)typeof(Gateway).GetMethod("FindArray").MakeGenericMethod(t).Invoke(target.Gateway, new object[] { WhereClip.All, OrderByClip.Default });
                            Entity entity = (Entity)Assert.Single(loaded.Cast<object>());
                            // The values read back must equal the samples in column order, which
                            // also checks the CLR type of each value.
                            Assert.Equal(samples, entity.GetPropertyValues());
                            // Every key is 1 or "s", so each relation reaches exactly one row.
                            foreach (PropertyConfiguration pc in ec.Properties.Where(p => p.IsQuery))
                            {
                                object value = t.GetProperty(pc.Name).GetValue(entity);
                                Assert.NotNull(value);
                                // A collection property must hold exactly one item; a single
                                // reference counts as one once it is not null.
                                Assert.Equal(1, (value as System.Collections.ICollection)?.Count ?? 1);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Picks a fixed value for a column type, looking through Nullable: for an int? column the
        /// underlying Int32 gives 1. Guid gets a fixed value, and any type not listed gets a
        /// two-byte array.
        /// </summary>
        private static object Sample(Type type)
        {
            switch (Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type))
            {
                case TypeCode.Int32: return 1;
                case TypeCode.Int16: return (short)1;
                case TypeCode.Boolean: return true;
                case TypeCode.Single: return 1.5f;
                case TypeCode.Double: return 2.5;
                case TypeCode.Decimal: return 3.5m;
                case TypeCode.DateTime: return new DateTime(2024, 2, 29, 13, 45, 10);
                case TypeCode.String: return "s";
            }
            return type == typeof(Guid) ? new Guid("0f8fad5b-d9cb-469f-a165-70867728950e") : (object)new byte[] { 1, 2 };
        }
    }
}
