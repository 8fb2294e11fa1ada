/*
 * Typed configuration section holding database connection parts (source, catalog, user id,
 * password) and a cache duration. Each property reads and writes the attribute of the same name.
 * Only CacheDurationInMinutes declares a default, 60 minutes, used when its attribute is absent.
 */
using System.Configuration;


namespace Ixledor.Common.Lib.Infrastructure.Configuration
{
    /// <summary>
    /// Can be loaded through
    /// ConfigurationManagerWrapper.GetSection&lt;DatabaseConfigurationSection&gt;, which casts
    /// whatever section is registered under the given name.
    /// </summary>
    public class DatabaseConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("DatabaseSource")]
        public string DatabaseSource
        {
            get { return (string)this["DatabaseSource"]; }
            set { this["DatabaseSource"] = value; }
        }

        [ConfigurationProperty("DatabaseCatalog")]
        public string DatabaseCatalog
        {
            get { return (string)this["DatabaseCatalog"]; }
            set { this["DatabaseCatalog"] = value; }
        }

        [ConfigurationProperty("DatabaseUserId")]
        public string DatabaseUserId
        {
            get { return (string)this["DatabaseUserId"]; }
            set { this["DatabaseUserId"] = value; }
        }

        [ConfigurationProperty("DatabasePassword")]
        public string DatabasePassword
        {
            get { return (string)this["DatabasePassword"]; }
            set { this["DatabasePassword"] = value; }
        }

        [ConfigurationProperty("CacheDurationInMinutes", DefaultValue = 60)]
        public int CacheDurationInMinutes
        {
            get { return (int)this["CacheDurationInMinutes"]; }
            set { this["CacheDurationInMinutes"] = value; }
        }
    }
}
