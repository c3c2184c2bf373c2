namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Segmentation
{
}
