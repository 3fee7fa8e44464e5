/*
 * Service contract for reading and changing Entities.Category records, looked up and deleted by
 * int ID.
 */
namespace ServiceInterfaces
{
    public interface ICategoryService
    {
        Entities.Category[] GetAllCategories();
        Entities.Category GetCategoryByID(int categoryID);
        void SaveCategory(Entities.Category obj);
        void DeleteCategory(int categoryID);
        int GetAllCategoryCount();
    }
}
