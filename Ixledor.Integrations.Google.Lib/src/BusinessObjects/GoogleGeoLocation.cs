/*
 * Holds one map point's coordinates and descriptive fields, and turns some of them into text for
 * embedding inside JavaScript string literals. GetDisplayText returns the escaped Description, and
 * GetCentreIcon returns an icon option fragment only when MapIconUri has a value. Both pass their
 * text through EscapeJavaScriptString, which rewrites characters that would end the literal, break
 * the line or close a surrounding HTML script block. The properties are plain settable values with
 * no validation.
 */
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Integrations.Google.Lib.Interfaces.BusinessObjects;
using System;
using System.Globalization;
using System.Text;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Integrations.Google.Lib.BusinessObjects
{
    public class GoogleGeoLocation : IGoogleGeoLocation
    {
        #region Fields + Properties

        /// <summary>
        /// The geo latitude.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// The geo longitude.
        /// </summary>
        public double Longitude { get; set; }
        
        /// <summary>
        /// The location description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The location address.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// The location PostCode.
        /// </summary>
        public string PostCode { get; set; }

        /// <summary>
        /// The plot Icon URI.
        /// </summary>
        public string MapIconUri { get; set; }

        #endregion

        #region Methods

        /// <inheritdoc />
        public string GetDisplayText()
        {
            // JavaScript' parameters must be escaped or the parser will halt.
            return EscapeJavaScriptString(Description);
        }

        /// <inheritdoc />
        public string GetCentreIcon()
        {
            // The fragment starts with a comma, so it is only valid after a preceding property in
            // an object literal; for example MapIconUri "a'b.png" gives ", icon: 'a\'b.png'",
            // while null or empty gives "".
            return !MapIconUri.IsNullOrEmpty() ? $", icon: '{EscapeJavaScriptString(MapIconUri)}'" : string.Empty;
        }

        private static string EscapeJavaScriptString(string value)
        {
            // Null and empty both yield an empty string, so a missing Description never throws.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // The input length is a lower bound for the output, because each escape only lengthens
            // it.
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': builder.Append("\\\\"); break;
                    case '"': builder.Append("\\\""); break;
                    case '\'': builder.Append("\\'"); break;
                    case '\r': builder.Append("\\r"); break;
                    case '\n': builder.Append("\\n"); break;
                    case '<': builder.Append("\\u003C"); break;
                    case '>': builder.Append("\\u003E"); break;
                    case '&': builder.Append("\\u0026"); break;
                    // These separators count as line terminators in older JavaScript string
                    // literals, so left raw they would break the literal.
                    case '\u2028': builder.Append("\\u2028"); break;
                    case '\u2029': builder.Append("\\u2029"); break;
                    default:
                        if (c < ' ')
                        {
                            builder.Append("\\u").Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            builder.Append(c);
                        }
                        break;
                }
            }

            return builder.ToString();
        }
        #endregion
    }
}
