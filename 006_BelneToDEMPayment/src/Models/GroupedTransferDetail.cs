/*
 * Plain group, label and value triple with no change notification; the parameterless constructor
 * leaves all three null, and the other assigns them as given.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Payment.Models
{
    public class GroupedTransferDetail
    {
        public GroupedTransferDetail()
        {
        }

        public GroupedTransferDetail(string detailGroup, string detailLabel, string detailValue)
        {
            DetailGroup = detailGroup;
            DetailLabel = detailLabel;
            DetailValue = detailValue;
        }

        public string DetailGroup { get; set; }

        public string DetailLabel { get; set; }

        public string DetailValue { get; set; }
    }
}
