/*
 * Presenter actions returning nothing; the console calls GetProductsInCategory only with a
 * category number.
 */
namespace PresenterInterfaces
{
    public interface ISamplePresenter
    {
        void GetCategories();
        void GetProductsInCategory();
    }
}
