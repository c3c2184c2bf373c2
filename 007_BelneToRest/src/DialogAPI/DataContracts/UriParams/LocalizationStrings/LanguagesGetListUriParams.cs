/*
 * Empty contract whose contract name is the plain class name, not a hyphenated one.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.LocalizationStrings
{
    [DataContract(Name = "LanguagesGetListUriParams", Namespace = "dialog")]
    public class LanguagesGetListUriParams
    {
    }
}
