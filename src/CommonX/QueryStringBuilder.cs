/*
 * Builds a URL by appending a query string to an address, optionally prefixed by a protocol; both
 * Construct overloads delegate to ParseParameters, which returns an empty string for a null or
 * empty array.
 */
using System.Text;

namespace NavInfrastructure
{
    public class QueryStringBuilder
    {
        private QueryStringBuilder() { }

        #region Public Methods

        public static string Construct(string protocol, string address, string[,] parms)
        {
            return protocol + address + ParseParameters(parms);
        }

        public static string Construct(string address, string[,] parms)
        {
            return address + ParseParameters(parms);
        }

        #endregion

        #region Private Methods

        private static string ParseParameters(string[,] parms)
        {
            if (parms == null || parms.Length == 0)
            {
                return string.Empty;
            }

            StringBuilder query = new StringBuilder();
            string separator = "?";

            // Each row of the N×2 array is one key/value pair, inserted as given:
            // {{"a","1"},{"b","2"}} yields "?a=1&b=2".
            for (int i = 0; i < parms.GetLength(0); i++)
            {
                query.AppendFormat("{0}{1}={2}", separator, parms[i, 0], parms[i, 1]);
                separator = "&";
            }

            return query.ToString();
        }

        #endregion
    }
}
