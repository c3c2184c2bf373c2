/*
 * Fingerprint support states, with Unknown as the zero default.
 */
namespace BelneTo.DEM.Core
{
	public enum FingerprintSupport
	{
		Unknown,
		NoDeviceHardware,
		DeviceNotSecured,
		NoBiometricsEnrolled,
		NoPermission,
		Supported,
		NotSupported,
	}
}
