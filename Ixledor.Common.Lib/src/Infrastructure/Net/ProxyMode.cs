namespace Ixledor.Common.Lib.Infrastructure.Net
{
    /// <summary>
    /// Different ways to use proxy on the WebReqeust object.
    /// </summary>
    [System.Serializable]
    public enum ProxyMode
    {
        /// <summary>
        /// Use the object without a proxy.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        None,

        /// <summary>
        /// Automatically determine proxy based on the browser configuration.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("1")]
        AutoDetect,

        /// <summary>
        /// Use user provided proxy information.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("2")]
        Manual
    }
}
