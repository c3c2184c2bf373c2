using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Service for converting business objects.
    /// </summary>
    public interface IConvertTransferObjectToApiClientModelService : IApplicationService
    {
        /// <summary>
        /// Converts <i>source</i> to <i>TTarget</i> using properties of <i>TTarget</i>.
        /// </summary>
        /// <typeparam name="TConvertFrom">Type of source object.</typeparam>
        /// <typeparam name="TConvertTo">Type of target object.</typeparam>
        /// <param name="source">Source object.</param>
        /// <returns>Object of type <i>TConvertTo</i>.</returns>
        Task<TConvertTo> ConvertByPropNamesAsync<TConvertFrom, TConvertTo>(TConvertFrom source);

        /// <summary>
        /// Converts <i>source</i> to <i>TTarget</i> using properties of <i>TTarget</i> or create <i>TTarget</i>.
        /// </summary>
        /// <typeparam name="TSource">Type of source object.</typeparam>
        /// <typeparam name="TTarget">Type of target object.</typeparam>
        /// <param name="source">Source object.</param>
        /// <param name="target">Target object.</param>
        /// <returns>Object of type <i>TTarget</i>.</returns>
        Task<TTarget> ConvertObjectToObjectAsync<TSource, TTarget>(TSource source, TTarget target = null, bool mappingBack = false)
            where TSource : class
            where TTarget : class;

        /// <summary>
        /// Converts <i>source</i> to to <i>TTarget</i> or creates <i>TTarger</i>.
        /// </summary>
        /// <typeparam name="TTarget">Type of target object.</typeparam>
        /// <param name="source">Source object of type <i>Beneficiary</i>.</param>
        /// <param name="target">Target object.</param>
        /// <returns>Object of type <i>TTarget</i>.</returns>
        Task<TTarget> ConvertFromBeneficiaryToPaymentTransferObjectAsync<TTarget>(Beneficiary source, TTarget target = null)
            where TTarget : PaymentTransferObject;

        /// <summary>
        /// Converts <i>source</i> to <i>Beneficiary</i>.
        /// </summary>
        /// <param name="source">Source object of type <i>BeneficiaryTransferObject</i>.</param>
        /// <returns>Object of type <i>Beneficiary</i>.</returns>
        Task<Beneficiary> ConvertFromBeneficiaryTransferObjectToBeneficiaryAsync(BeneficiaryTransferObject source);
    }
}
