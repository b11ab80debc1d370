using System.Text.RegularExpressions;

namespace CoreLib.Utils
{
    public static class RegexValidator
    {
        /// <summary>
        /// Letters, digits, '-' and '_'.
        /// </summary>
        public static readonly Regex HostNameValidator = new Regex("^[A-Za-z0-9_-]+$");

        /// <summary>
        /// Printable characters without spaces.
        /// </summary>
        public static readonly Regex HostPasswordValidator = new Regex("^[\\x21-\\x7E]+$");
    }
}
