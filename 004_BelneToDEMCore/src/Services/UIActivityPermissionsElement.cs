/*
 * Data holder naming an account, an activity specification and a permission type.
 */
namespace BelneTo.DEM.Core.Services
{
    public class UIActivityPermissionsElement
    {
        public string AccountNumber { get; set; }
        public string ActivitySpecificationId { get; set; }
        public string PermissionType { get; set; }
    }
}
