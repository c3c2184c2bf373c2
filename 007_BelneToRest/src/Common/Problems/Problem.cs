namespace BelneTo.Rest.Common.Problems
{
    /// <summary>
    /// Base class for all problems. 
    /// </summary>
    public abstract class Problem
    {
    }


}
