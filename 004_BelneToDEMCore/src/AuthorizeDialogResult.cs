namespace BelneTo.DEM.Core
{
    /// <summary>
    /// What the authorization dialog of a given kind returns: the code or signature entered, or
    /// the error.
    /// </summary>
    public class AuthorizeDialogResult
    {
        public AuthorizeDialogResult(string kind)
        {
            this.Kind = kind;
        }

        /// <summary>
        /// The authorization type, e.g. "sms-otp".
        /// </summary>
        public string Kind { get; }

        public string Value { get; set; }

        public bool IsSuccessfully { get; set; }

        public bool HasError { get; set; }

        public string ErrorMessage { get; set; }
    }
}
