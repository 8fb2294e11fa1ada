using System;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects {

    /// <summary>
    /// Saved layout settings for one user and one control. UserId, ControlId and ControlType
    /// describe where they apply, and SettingsData holds the settings as an XML string.
    /// </summary>
    public class VisualSettingsDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, IVisualSettingsDto {
        /// <summary>
        ///  The ControlType when visual settings were saved on e.g. 1 ‘System Version’, 2 ‘View’, 3 ‘PreviewControl’, 4 ‘FormConfiguration’, 5 ‘GridFilter’, 6 ‘GridLayout’, 7 ‘GridView’.
        /// </summary>
        public Byte ControlType { get; set; }
        /// <summary>
        /// The user Id that visual settings are associated with
        /// </summary>
        public Int32 UserId { get; set; }
        /// <summary>
        /// The ControlId that visual settings are associated with
        /// </summary>
        public Guid ControlId { get; set; }
        /// <summary>
        /// The XML data of the visual settings
        /// </summary>
        public String SettingsData { get; set; }
    }
}
