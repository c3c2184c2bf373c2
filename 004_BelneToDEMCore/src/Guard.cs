using System;
using System.Linq;

namespace BelneTo.DEM.Core
{
    using System.Reflection;

    /// <summary>
    /// Each check returns the value it was given, so it can sit inline in an assignment, as in
    /// DelayTaskExecutionHelper.
    /// </summary>
    public static class Guard
    {
        /// <summary>
        /// Checks is provided value is null? 
        /// If yess it throws arguament null exception
        /// </summary>
        /// <typeparam name="T">Object type</typeparam>
        /// <param name="value">The object that we whant to be checked for null value</param>
        /// <param name="name">the name where the checking was made</param>
        /// <returns>The object that was checked</returns>
        public static T ArgumentNotNull<T>(T value, string name) where T : class
        {
            if (value == null)
            {
                // Without a name the exception reports this guard's own method name,
                // "ArgumentNotNull", not the caller's parameter.
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = MethodBase.GetCurrentMethod().Name;
                }

                throw new ArgumentNullException(name);
            }

            return value;
        }

        /// <summary>
        /// Check if provided value is null or empty if yes thor#Usually name is parameter name that should be used in environment where the check is beeing made
        /// </summary>
        /// <param name="value">the object to be checked</param>
        /// <param name="name">the name that should be used for names and all else that's used in error message</param>
        /// <returns></returns>
        public static string ArgumentNotNullOrEmpty(string value, string name = "")
        {
            // null and empty are told apart: null reports the name alone, "" reports "Argument
            // name is empty!".
            if (value == null)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = MethodBase.GetCurrentMethod().Name;
                }

                throw new ArgumentNullException(name);
            }

            // After the null check only "" is caught here; "   " passes.
            if (string.IsNullOrEmpty(value))
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = MethodBase.GetCurrentMethod().Name;
                }

                throw new ArgumentNullException($"Argument {name} is empty!");
            }

            return value;
        }


        /// <summary>
        /// Check if provided value is null or empty if yes throw an null exception
        /// #Usually name is parameter name that should be used in environment where the check is beeing made
        /// </summary>
        /// <param name="value">the object to be checked</param>
        /// <param name="name">the name that should be used for names and all else that's used in error message
        /// it the current method nameif not provided</param>
        /// <returns>The provided object in this case the source value</returns>
        public static string ArgumentNotNullOrWhiteSpace(string value, string name = "")
        {
            if (value == null)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = MethodBase.GetCurrentMethod().Name;
                }

                throw new ArgumentNullException(name);
            }

            // Rejects "", "   " and "\t"; any non-blank string is returned unchanged.
            if (string.IsNullOrWhiteSpace(value))
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = MethodBase.GetCurrentMethod().Name;
                }

                throw new ArgumentNullException($"Argument {name} is empty or consists only of white-space!");
            }

            return value;
        }

        /// <summary>
        /// Allows to check is current type is assaignible from target type
        /// </summary>
        /// <param name="assignmentCurrentType">The actual type</param>
        /// <param name="assignmentTargetType">The type that we wount to check is assainable from the current tyoe</param>
        /// <param name="argumentName">the name of the thid that was checked, if not provided it will be @GetCurrentMethod.Name  </param>
        /// <returns>returns true if assaignment type is assignable</returns>
        public static bool ArgumentTypeIsAssignable(this Type assignmentCurrentType, Type assignmentTargetType, string argumentName = "")
        {
            if (assignmentCurrentType == null)
            {
                throw new ArgumentNullException(nameof(assignmentCurrentType));
            }

            if (assignmentTargetType == null)
            {
                throw new ArgumentNullException(nameof(assignmentTargetType));
            }

            // The target must derive from or implement the current type: typeof(object) with
            // typeof(string) passes, the reverse throws.
            if (!assignmentCurrentType.IsAssignableFrom(assignmentTargetType))
            {
                if (string.IsNullOrWhiteSpace(argumentName))
                {
                    argumentName = MethodBase.GetCurrentMethod().Name;
                }

                throw new ArgumentNullException($"Argument {argumentName} is not assignable from assignmentTargetType!");
            }

            return true;
        }
    }
}
