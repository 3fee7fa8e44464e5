using System;
using Entities;
using PresenterInterfaces;
using ViewInterfaces;

namespace SampleConsole
{
    /// <summary>
    /// Prints what the presenter gives it, one line each, and names the category given on the command line.
    /// </summary>
    class ConsoleView : ISampleView
    {
        private readonly int categoryID;

        public ConsoleView(int categoryID)
        {
            this.categoryID = categoryID;
        }

        public Category[] Categories
        {
            set { foreach (Category category in value) Console.WriteLine("Category {0}: {1}", category.CategoryID, category.CategoryName); }
        }

        public Product[] ProductsInCategory
        {
            set { foreach (Product product in value) Console.WriteLine("Product {0}: {1}", product.ProductID, product.ProductName); }
        }

        public int CategoryID
        {
            get { return categoryID; }
        }
    }

    static class Program
    {
        /// <summary>
        /// args[0]: the SQLite database file; args[1] (optional): the number of the category whose products to list.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: SampleConsole <database file> [category number]");
                return 1;
            }
            ZenbeVel.Data.Gateway.Default = new ZenbeVel.Data.Gateway("Data Source=" + args[0]);
            PresenterImpls.SamplePresenter samplePresenter = new PresenterImpls.SamplePresenter();
            samplePresenter.Init(new ConsoleView(args.Length > 1 ? int.Parse(args[1]) : 0), new ServiceImpls.CategoryService());
            ISamplePresenter presenter = samplePresenter;
            presenter.GetCategories();
            if (args.Length > 1)
            {
                presenter.GetProductsInCategory();
            }
            return 0;
        }
    }
}
