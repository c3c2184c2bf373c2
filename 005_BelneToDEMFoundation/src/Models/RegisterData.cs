/*
 * Plain holder for an activation code and a user PIN, with no checks.
 */
namespace BelneTo.DEM.Foundation.Models
{
  public class RegisterData
  {
    public string ActivationCode { get; set; }
    public string UserPIN { get; set; }
  }
}
