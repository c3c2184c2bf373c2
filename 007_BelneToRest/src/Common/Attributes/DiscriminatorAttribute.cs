/*
 * Member-less marker attribute; CaseModel tags its Kind property with it.
 */
using System;

namespace BelneTo.Rest.Common.Attributes
{
    public class DiscriminatorAttribute : Attribute
    {
    }
}
