/*
 * Three outcomes of a fingerprint permission request; ShowRationale is zero.
 */
namespace BelneTo.DEM.Core
{
	public enum FingerprintPermissionResult
	{
		ShowRationale,
		Denied,
		Granted,
	}
}
