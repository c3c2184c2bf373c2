/*
 * Checks two payment API contracts: a credit transfer serializes under hyphenated wire names that
 * JsonHelper reads back and fills into a template, and a comparison condition decides from each
 * payload whether it applies. Each test runs the real serialization or evaluation and asserts on
 * the results.
 */
using System.Collections.Generic;
using BelneTo.Rest.Common.Authorization;
using BelneTo.Rest.Common.Authorization.Applicability;
using BelneTo.Rest.Common.Utilities;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Newtonsoft.Json;
using Xunit;

namespace BelneTo.DEM.Tests
{
    public class RestContractsTests
    {
        [Fact]
        public void CreditTransferTravelsUnderItsWireNamesAndFillsATemplate()
        {
            var transfer = new CreditTransfer { CreditorName = "Ana Petrovic", PaymentDescription = "Rent", CreditorReferenceModel = "97" };
            var json = JsonConvert.SerializeObject(transfer);

            var fields = (Dictionary<string, object>)JsonHelper.Deserialize(json);
            Assert.Equal("Ana Petrovic", fields["creditor-name"]);
            Assert.False(fields.ContainsKey("CreditorName"));
            // An unset property such as the debtor name is left out of the JSON, not written as
            // null.
            Assert.False(fields.ContainsKey("debtor-name"));

            // "#transfer.creditor-name" is looked up as a path in the second JSON and replaced in
            // place, so "Pay #transfer.creditor-name" becomes "Pay Ana Petrovic".
            var text = JsonHelper.CombineJsons("{\"to\":\"Pay #transfer.creditor-name\",\"missing\":\"#transfer.nothing\"}", "{\"transfer\":" + json + "}");
            var filled = (Dictionary<string, object>)JsonHelper.Deserialize(text);
            Assert.Equal("Pay Ana Petrovic", filled["to"]);
            // A path with no value in the data stays as written instead of failing.
            Assert.Equal("#transfer.nothing", filled["missing"]);
            Assert.Equal("Rent", JsonConvert.DeserializeObject<CreditTransfer>(json).PaymentDescription);
        }

        [Fact]
        public void ComparisonConditionDecidesApplicabilityFromThePayload()
        {
            var conditions = new List<ApplicabilityCondition>
            {
                new ApplicabilityCondition
                {
                    Components = new List<ApplicabilityConditionComponent>
                    {
                        new ComparisonApplicabilityConditionComponent
                        {
                            // Parameter is a dotted path into the payload, read as a number and
                            // compared with ComparisonValue: 500 < 1000 applies, 5000 does not.
                            Literal = "amount-limit", Parameter = "instructed-amount.amount", ParamaterType = "payload-parameter",
                            ParamaterValueType = "number", ComparisonOperator = "less-than", ComparisonValue = "1000"
                        }
                    }
                }
            };

            CreditTransfer Transfer(decimal amount) => new CreditTransfer { InstructedAmount = new Currency { Amount = amount, Code = "RSD" } };
            Assert.Equal("applicable", conditions.Evaluate(Transfer(500))[0].Status);
            var refused = conditions.Evaluate(Transfer(5000))[0];
            Assert.Equal("non-applicable", refused.Status);
            Assert.Contains("is not less-than", refused.ComponentsDetails[0].StatusReason);
            // A payload lacking the parameter is treated as non-applicable.
            Assert.Equal("non-applicable", conditions.Evaluate(new Dictionary<string, object> { { "other", 1 } })[0].Status);
            // No conditions give an empty result, even for a null payload.
            Assert.Empty(new List<ApplicabilityCondition>().Evaluate(null));
        }
    }
}
