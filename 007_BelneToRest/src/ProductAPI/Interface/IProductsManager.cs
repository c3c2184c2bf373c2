using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ProductAPI.DataContracts.Models;
using BelneTo.Rest.ProductAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ProductAPI.Interface
{
    /// <summary>
    /// Handles product API product requests
    /// </summary>
    public interface IProductsManager
    {
        /// <summary>
        /// Gets a list of all products using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetListUriParams">Parameters used to filter the products list</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ProductList object</returns>
        Task<ProductList> GetListAsync(ClientOperationContext operationContext, ProductsGetListUriParams productsGetListUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a list of all products using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetListUriParams">Parameters used to filter the products list</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ProductList object</returns>
        ProductList GetList(ClientOperationContext operationContext, ProductsGetListUriParams productsGetListUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the Product corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Product object</returns>
        Task<Product> GetAsync(ClientOperationContext operationContext, ProductsGetUriParams productsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the Product corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Product object</returns>
        Product Get(ClientOperationContext operationContext, ProductsGetUriParams productsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a product conditions corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetConditionsUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ProductConditions object</returns>
        Task<ProductConditions> GetConditionsAsync(ClientOperationContext operationContext, ProductsGetConditionsUriParams productsGetConditionsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a product conditions corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetConditionsUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ProductConditions object</returns>
        ProductConditions GetConditions(ClientOperationContext operationContext, ProductsGetConditionsUriParams productsGetConditionsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a bundled products corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetBundledProductsUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>BundledProductList object</returns>
        Task<BundledProductList> GetBundledProductsAsync(ClientOperationContext operationContext, ProductsGetBundledProductsUriParams productsGetBundledProductsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a bundled products corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetBundledProductsUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>BundledProductList object</returns>
        BundledProductList GetBundledProducts(ClientOperationContext operationContext, ProductsGetBundledProductsUriParams productsGetBundledProductsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a documentation corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetDocumentationUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ProductDocumentationList object</returns>
        Task<ProductDocumentationList> GetDocumentationAsync(ClientOperationContext operationContext, ProductsGetDocumentationUriParams productsGetDocumentationUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a documentation corresponding to the specified unique identifier.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsGetDocumentationUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ProductDocumentationList object</returns>
        ProductDocumentationList GetDocumentation(ClientOperationContext operationContext, ProductsGetDocumentationUriParams productsGetDocumentationUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Sets the icon url of the Product
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsSetImageUrlUriParams">Url parameters used to set the icon url</param>
        /// <param name="productsSetImageUrl">SetProductImageUrlCommand object</param>
        /// <returns>Command Result</returns>
        CommandResult SetImageUrl(ClientOperationContext operationContext, ProductsSetImageUrlUriParams productsSetImageUrlUriParams, SetProductImageUrlCommand productsSetImageUrl);

        /// <summary>
        /// Sets the icon url of the Product
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="productsSetImageUrlUriParams">Url parameters used to set the icon url</param>
        /// <param name="productsSetImageUrl">SetProductImageUrlCommand object</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> SetImageUrlAsync(ClientOperationContext operationContext, ProductsSetImageUrlUriParams productsSetImageUrlUriParams, SetProductImageUrlCommand productsSetImageUrl);
    }
}
