using System;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.Lib.BusinessObjects
{
    /// <summary>
    /// XmlSerializer maps each property to the element name given. Renaming one stops existing XML
    /// from loading that value.
    /// </summary>
    [Serializable]
    public class UserCredential
    {
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        [XmlElement("Password")]
        public string Password { get; set; }

        /// <summary>
        /// If there is more than one server defined and this is the 
        /// default server then set this to true else leave it false.
        /// </summary>
        [XmlElement("IsDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>
        /// The name of the server.
        /// </value>
        [XmlElement("ServerName")]
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the database.
        /// </summary>
        /// <value>
        /// The name of the database.
        /// </value>
        [XmlElement("DatabaseName")]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        [XmlElement("UserName")]
        public string UserName { get; set; }

		[XmlElement("LoginUrl")]
		public string LoginUrl { get; set; }

		/// <summary>
		/// A Guid cannot be null, so it reads as Guid.Empty when the element is absent.
		/// </summary>
		[XmlElement("UniqueIdentifier")]
		public Guid UniqueIdentifier { get; set; }
    }
}
