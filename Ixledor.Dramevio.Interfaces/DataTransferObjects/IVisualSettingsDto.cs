using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IVisualSettingsDto : ICommonDataTransferObject
    {
            /// <summary>
        ///  The ControlType when visual settings were saved on e.g. 1 ‘System Version’, 2 ‘View’, 3 ‘PreviewControl’, 4 ‘FormConfiguration’, 5 ‘GridFilter’, 6 ‘GridLayout’, 7 ‘GridView’.
        /// </summary>
        byte ControlType { get; set; }
        /// <summary>
        /// The user Id that visual settings are associated with
        /// </summary>
        int UserId { get; set; }
        /// <summary>
        /// The ControlId that visual settings are associated with
        /// </summary>
        Guid ControlId { get; set; }
        /// <summary>
        /// The XML data of the visual settings
        /// </summary>
        string SettingsData { get; set; }
}
}
