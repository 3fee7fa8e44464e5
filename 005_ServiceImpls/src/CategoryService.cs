/*
 * Serves category reads and writes by handing each call directly to the shared default data
 * gateway, adding no validation, caching or transactions of its own. The service keeps no state,
 * so its methods can be called in any order.
 */
namespace ServiceImpls
{
    public class CategoryService : ServiceInterfaces.ICategoryService, ZenbeVel.IoC.Service.IServiceInterface
    {
        public Entities.Category[] GetAllCategories()
        {
            // Passes an all-rows filter and the default ordering, so no category is filtered out
            // here.
            return ZenbeVel.Data.Gateway.Default.FindArray<Entities.Category>(ZenbeVel.Common.WhereClip.All, ZenbeVel.Common.OrderByClip.Default);
        }

        public Entities.Category GetCategoryByID(int categoryID)
        {
            return ZenbeVel.Data.Gateway.Default.Find<Entities.Category>(categoryID);
        }

        public void SaveCategory(Entities.Category obj)
        {
            ZenbeVel.Data.Gateway.Default.Save<Entities.Category>(obj);
        }

        public void DeleteCategory(int categoryID)
        {
            ZenbeVel.Data.Gateway.Default.Delete<Entities.Category>(categoryID);
        }

        public int GetAllCategoryCount()
        {
            // Uses the same all-rows filter as GetAllCategories, so both methods cover the same
            // set of categories.
            return ZenbeVel.Data.Gateway.Default.Count<Entities.Category>(ZenbeVel.Common.WhereClip.All);
        }
    }
}
