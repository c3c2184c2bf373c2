using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// A beneficiary as the user enters it; its properties are copied by name onto the API's
    /// Beneficiary.
    /// </summary>
    public class BeneficiaryTransferObject
    {
        public string Name { get; set; }

        public string AccountNumber { get; set; }

        public Address Address { get; set; } = new Address();

        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }

        public bool? IsTrusted { get; set; }
    }
}
