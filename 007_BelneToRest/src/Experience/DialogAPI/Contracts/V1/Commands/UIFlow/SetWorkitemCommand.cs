using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.Commands.UIFlow
{
	/// <summary>
	///	Creates or changes a transient work item
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "set-workitem-command")]
	public class SetWorkitemCommand
	{
	}

	/// <summary>
	///	Tag of a work item
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "workitem-tag")]
	public class WorkItemTag
	{
	}
}
