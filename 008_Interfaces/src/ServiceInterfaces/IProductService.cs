/*
 * Read-only product service contract: every product, or one by int ID.
 */
namespace ServiceInterfaces
{
    public interface IProductService
    {
        Entities.Product[] GetAllProducts();
        Entities.Product GetProductByID(int productID);
    }
}
