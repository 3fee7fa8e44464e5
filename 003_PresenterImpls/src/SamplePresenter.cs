/*
 * Gives the view the categories holding products, plus the products of the first one or of the
 * view's chosen category, read through the category service in model.
 */
using System.Collections.Generic;

using ZenbeVel.MVP;
using Entities;
using ZenbeVel.Common;
using ServiceInterfaces;
using ViewInterfaces;
using PresenterInterfaces;

namespace PresenterImpls
{
	public class SamplePresenter : Presenter<ISampleView, ICategoryService>, ISamplePresenter
	{
		public void GetCategories()
		{         
			List<Category> categories = new List<Category>();
			foreach(Category category in model.GetAllCategories())
			{
				if(category.Products.Count > 0)
				{
					categories.Add(category);
				}
			}
			
			view.Categories = categories.ToArray();

			// Skipped when no category has products, so ProductsInCategory is left unchanged.
			if(categories.Count > 0)
			{
				view.ProductsInCategory = model.GetCategoryByID(categories[0].CategoryID).Products.ToArray();
			}	
		}
		
		public void GetProductsInCategory() 
		{
			// Uses whatever CategoryID the view holds, even a category hidden above for having no
			// products.
			view.ProductsInCategory = model.GetCategoryByID(view.CategoryID).Products.ToArray();
		}
	}
}
