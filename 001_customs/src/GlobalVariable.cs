using System;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// Addresses derived from the session's settings.
    /// </summary>
    public static class GlobalVariable
    {
        /// <summary>
        /// The web server's address, scheme, host and port of the web service (Var.url), with no
        /// trailing slash; "" while Var.url is unset.
        /// </summary>
        public static string WEB_ServerAddress
        {
            get { return string.IsNullOrEmpty(Var.url) ? "" : new Uri(Var.url).GetLeftPart(UriPartial.Authority); }
        }
    }
}
