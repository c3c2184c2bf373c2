/*
 * Enumerates fault categories. None is explicitly 0, which is the enum's default value, and the
 * remaining members follow as 1 through 7.
 */
namespace BelneTo.Rest.Common.Exceptions.Enum
{
    public enum FaultType
    {
        None = 0,

        NotFound,

        ValidationFault,

        BusinessFault,

        AuthorizationFault,

        SystemFault,

        Exception,

        NotImplementedFault


    }
}
