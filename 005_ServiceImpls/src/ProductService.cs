/*
 * Offers read-only product access by passing each query directly to the shared default data
 * gateway.
 */
namespace ServiceImpls
{
    public class ProductService : ServiceInterfaces.IProductService, ZenbeVel.IoC.Service.IServiceInterface
    {
        public Entities.Product[] GetAllProducts()
        {
            // Uses an all-rows filter with the default ordering, so every product is returned.
            return ZenbeVel.Data.Gateway.Default.FindArray<Entities.Product>(ZenbeVel.Common.WhereClip.All, ZenbeVel.Common.OrderByClip.Default);
        }

        public Entities.Product GetProductByID(int productID)
        {
            return ZenbeVel.Data.Gateway.Default.Find<Entities.Product>(productID);
        }
    }
}
