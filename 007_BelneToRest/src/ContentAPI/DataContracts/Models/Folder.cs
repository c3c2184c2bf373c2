using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ContentAPI.DataContracts.Models
{
    /// <summary>
    /// The Folder contract contains the information about a folder in the repository.
    /// </summary>
    [DataContract(Name = "folder", Namespace = "content-management")]
    [Serializable]
    public class Folder : ContentItem
    {
        /// <summary>
        /// Sets the kind of the content
        /// </summary>
        public Folder()
        {
            // Gives every Folder the "folder" discriminator value from construction.
            Kind = "folder";
        }

        /// <summary>
        /// The purpose of the folder.
        /// </summary>
        [DataMember(Name = "folder-purpose")]
        public string FolderPurpose { get; set; }
    }

    /// <summary>
    /// The update command data contracts.
    /// </summary>
    [DataContract(Name = "folder-update-command", Namespace = "content-management")]
    [Serializable]
    public class UpdateFolderCommand
    {
        /// <summary>
        /// The Folder to be updated
        /// </summary>
        [DataMember(Name = "payload")]
        public Folder Payload { get; set; }
    }

    /// <summary>
    /// The create command data contracts.
    /// </summary>
    [DataContract(Name = "folder-create-command", Namespace = "content-management")]
    [Serializable]
    public class CreateFolderCommand
    {
        /// <summary>
        /// The Folder to be created
        /// </summary>
        [DataMember(Name = "new-folder")]
        public Folder NewFolder { get; set; }
    }

}
