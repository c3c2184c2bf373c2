/*
 * Declares a product calculator parameter type that subclasses NavigationParameters over Product
 * and adds no members.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.ProductAPI.DataContracts.Models;

namespace BelneTo.DEM.Foundation.Usecases.ProductCalculator
{
    public class ProductCalculatorNavigationParameter : NavigationParameters<Product>
    {
        /// <summary>
        /// The constructor is empty, so construction does only what the base constructor does.
        /// </summary>
        public ProductCalculatorNavigationParameter()
        {

        }
    }
}
