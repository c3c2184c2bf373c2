/*
 * Attribute that carries a single integer priority, set at construction.
 */
using System;

namespace BelneTo.DEM.Core
{
    public sealed class PriorityAttribute : Attribute
    {
        public int Priority { get; }

        public PriorityAttribute(int priority)
        {
            Priority = priority;
        }
    }
}
