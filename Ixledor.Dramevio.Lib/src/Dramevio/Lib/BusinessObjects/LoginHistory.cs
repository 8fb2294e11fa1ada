using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.Lib.BusinessObjects
{
    /// <summary>
    /// Holds all the LoginCredentials
    /// </summary>
    [Serializable]
    public class LoginHistory : Ixledor.Common.Lib.Types.XmlSerializable<LoginHistory>
    {
        /// <summary>
        /// Gets or sets all credentials.
        /// </summary>
        /// <value>
        /// All credentials.
        /// </value>
        [XmlElement("Credentials")]
        public List<LoginCredentials> Credentials { get; set; }
    }
}
