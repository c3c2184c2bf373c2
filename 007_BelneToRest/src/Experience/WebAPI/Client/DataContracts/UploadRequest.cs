using BelneTo.Rest.Common.DataContracts;

namespace Experience.WebAPI.Client.DataContracts
{
    /// <summary>
    /// Upload Request
    /// </summary>
	public class UploadRequest : EmptyRequest
	{
		
	}
}
