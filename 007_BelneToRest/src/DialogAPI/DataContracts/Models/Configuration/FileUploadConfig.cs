/*
 * Plain Serializable pair of upload limits that, unlike its neighbours, has no DataContract
 * attributes.
 */
using System;
using System.Collections.Generic;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    [Serializable]
    public class FileUploadConfig
    {
        public List<string> AllowedFileTypes { get; set; }

        public int AllowedFileSizeInMb { get; set; }
    }
}
