namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    using System.Runtime.Serialization;
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;

    /// <summary>
    /// Global Setting Open AI
    /// </summary>
    [DataContract]
    public class GlobalSettingOpenAi : BasePropertyChangedObject, IGlobalSettingOpenAi
    {
        /// <summary>
        /// The key is held as a plain string and is a DataMember, so it travels with every
        /// serialized copy of this object.
        /// </summary>
        private string _apiKey;

        /// <summary>
        /// Gets or sets the API key.
        /// </summary>
        /// <value>
        /// The API key.
        /// </value>
        [DataMember(Name = "ApiKey")]
        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                // Only a change in value raises OnChanged; clearing to null from a non-null key
                // counts as a change.
                if (_apiKey == value)
                {
                    return;
                }

                _apiKey = value;
                OnChanged();
            }
        }
    }
}
