using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.Lib.BusinessObjects
{
    /// <summary>
    /// Contains the Application and associated Login Credentials
    /// </summary>
    [Serializable]
    public class LoginCredentials
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginCredentials"/> class.
        /// </summary>
        public LoginCredentials()
        {
            // Starts with an empty list, so a new instance never has null Credentials. XmlElement
            // on the list writes each item as a repeated Credentials element, with no wrapper.
            Credentials = new List<UserCredential>();
        }

        /// <summary>
        /// Gets or sets the application id.
        /// </summary>
        /// <value>
        /// The application id.
        /// </value>
        [XmlElement("ApplicationId")]
        public string ApplicationId { get; set; }

        /// <summary>
        /// Gets or sets the credentials.
        /// </summary>
        /// <value>
        /// The credentials.
        /// </value>
        [XmlElement("Credentials")]
        public List<UserCredential> Credentials { get; set; }

    }
}
