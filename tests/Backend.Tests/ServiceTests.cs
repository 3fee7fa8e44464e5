/*
 * Runs the category and product services and the presenter against a fresh SQLite file, inserting
 * rows with raw SQL and checking what comes back. xUnit builds a new class instance per test, so
 * each test starts with its own database holding no categories or products. The constructor points
 * Gateway.Default at that database first and then initialises the presenter. Dispose clears the
 * gateway before deleting the file.
 */
using System;
using System.Linq;
using Entities;
using PresenterImpls;
using ServiceImpls;
using ViewInterfaces;
using Xunit;
using ZenbeVel.Data;

namespace Backend.Tests
{
    /// <summary>
    /// The services and the presenter as the start joins them, on a temporary database.
    /// Each test points the shared Gateway.Default at its own database; the collection keeps the tests
    /// that set it from running at the same time.
    /// </summary>
    [Collection("Gateway.Default")]
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// Stands in for the UI: the presenter writes Categories and ProductsInCategory and reads
        /// CategoryID, and the tests set or inspect those properties directly.
        /// </summary>
        private class TestView : ISampleView
        {
            public Category[] Categories { get; set; }
            public Product[] ProductsInCategory { get; set; }
            public int CategoryID { get; set; }
        }

        private readonly TestDatabase db = new TestDatabase();
        private readonly TestView view = new TestView();
        private readonly SamplePresenter presenter = new SamplePresenter();

        public ServiceTests()
        {
            // Gateway.Default is static, which is why the class sits in a collection; it must
            // point here before any service call.
            Gateway.Default = db.Gateway;
            presenter.Init(view, new CategoryService());
        }

        public void Dispose()
        {
            // Reset first so the shared gateway no longer refers to this database once its file is
            // gone.
            Gateway.Default = null;
            db.Dispose();
        }

        /// <summary>
        /// Gives the new row's id from TestDatabase.Execute; tests cast it to int where a
        /// CategoryID is needed.
        /// </summary>
        private long AddCategory(string name) => db.Execute("INSERT INTO [Categories] ([CategoryName]) VALUES (@p0)", name);

        private long AddProduct(string name, long categoryID) =>
            db.Execute("INSERT INTO [Products] ([ProductName],[CategoryID]) VALUES (@p0,@p1)", name, categoryID);

        [Fact]
        public void GetCategoriesDropsEmptyCategoriesAndShowsTheFirstOnesProducts()
        {
            AddCategory("Empty");
            // A category without products is left out of the list entirely.
            presenter.GetCategories();
            Assert.Empty(view.Categories);
            Assert.Null(view.ProductsInCategory); // left unchanged when no category has products

            long drinks = AddCategory("Drinks");
            long sauces = AddCategory("Sauces");
            AddProduct("Chai", drinks);
            AddProduct("Chang", drinks);
            AddProduct("Syrup", sauces);

            // Drinks is inserted before Sauces, so the list follows that order, and the products
            // shown belong to Drinks, the first listed category.
            presenter.GetCategories();

            Assert.Equal(new[] { "Drinks", "Sauces" }, view.Categories.Select(c => c.CategoryName));
            Assert.Equal(new[] { "Chai", "Chang" }, view.ProductsInCategory.Select(p => p.ProductName));
        }

        [Fact]
        public void GetProductsInCategoryShowsTheViewsCategory()
        {
            // A product in another category shows that only the view's CategoryID selects what is
            // shown.
            AddProduct("Chai", AddCategory("Drinks"));
            view.CategoryID = (int)AddCategory("Sauces");
            AddProduct("Syrup", view.CategoryID);

            presenter.GetProductsInCategory();

            Assert.Equal("Syrup", Assert.Single(view.ProductsInCategory).ProductName);
        }

        [Fact]
        public void SavedCategoryIsCountedAndFoundAndSavingItAgainUpdatesIt()
        {
            // Saving the same instance twice must update, not insert: the first save gives the
            // category its id, and a count of 1 proves there is no second row.
            CategoryService service = new CategoryService();
            Category category = new Category { CategoryName = "Drinks" };
            service.SaveCategory(category);
            category.CategoryName = "Beverages";
            service.SaveCategory(category);

            Assert.Equal(1, service.GetAllCategoryCount());
            Assert.Equal("Beverages", service.GetCategoryByID(category.CategoryID).CategoryName);
        }

        [Fact]
        public void DeletedCategoryIsGone()
        {
            CategoryService service = new CategoryService();
            // Of two categories, deleting one leaves a count of 1, and a lookup by the deleted id
            // gives null.
            int id = (int)AddCategory("Drinks");
            AddCategory("Sauces");

            service.DeleteCategory(id);

            Assert.Equal(1, service.GetAllCategoryCount());
            Assert.Null(service.GetCategoryByID(id));
        }

        [Fact]
        public void GetAllProductsReturnsEveryProduct()
        {
            long drinks = AddCategory("Drinks");
            AddProduct("Chai", drinks);
            AddProduct("Syrup", AddCategory("Sauces"));

            // The expected order is the insertion order across both categories.
            Assert.Equal(new[] { "Chai", "Syrup" }, new ProductService().GetAllProducts().Select(p => p.ProductName));
        }

        [Fact]
        public void GetProductByIDReturnsThatProduct()
        {
            long drinks = AddCategory("Drinks");
            AddProduct("Chai", drinks);
            // Chai comes first, so the lookup has to pick Chang by its id rather than return the
            // first row.
            int chang = (int)AddProduct("Chang", drinks);

            Assert.Equal("Chang", new ProductService().GetProductByID(chang).ProductName);
        }
    }
}
