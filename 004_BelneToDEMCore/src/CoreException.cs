using System;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Predstavlja grešku koju prepoznaje aplikacija
    /// </summary>
    internal class InfoException: CoreException
    {
        /// <summary>
        /// The message constructor goes through CoreException(string), so UserMessage equals the
        /// message here too.
        /// </summary>
        public InfoException()
        {

        }

        public InfoException(string message): base(message)
        {

        }
    }
    /// <summary>
    /// Predstavlja grešku koju prepoznaje aplikacija
    /// </summary>
    public class CoreException : Exception
    {
        public CoreException()
        {

        }

        public CoreException(string message): base(message)
        {
            UserMessage = message;
        }

        public CoreException(string message, Exception innerException): base(message, innerException)
        {
            UserMessage = message;
        }
        /// <summary>
        /// Kod greške
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Šifra greške
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Greška prilagođena za prikaz korisnicima
        /// </summary>
        public string UserMessage { get; set; }
    }

    public class AuthenticationException : CoreException
    {
        public AuthenticationException()
        {

        }

        /// <summary>
        /// UserMessage ends up equal to message, the same value the base constructor already
        /// assigns.
        /// </summary>
        public AuthenticationException(string message): base(message)
        {
            UserMessage = message;
        }

        public AuthenticationException(string message, Exception innerException): base(message, innerException)
        {
            UserMessage = message;
        }
    }
}
