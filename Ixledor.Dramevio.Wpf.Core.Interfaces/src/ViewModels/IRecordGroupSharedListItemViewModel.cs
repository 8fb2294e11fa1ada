using System;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using System.Windows.Input;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary>
    /// The Ui element interface for IRecordGroupUserLink item element
    /// </summary>
    public interface IRecordGroupSharedListItemViewModel : IBaseViewModel
    {
        /// <summary> View model for the IRecordGroupUserLink. </summary>
        /// <value> The content. </value>
        IRecordGroupUserLink Content { get; set; }

        /// <summary> Fired when the IRecordGroupUserLink is changed. </summary>
        /// <value> The changed. </value>
        event EventHandler<Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects.IRecordGroupUserLink> Changed;

        /// <summary> Command to write the IRecordGroupUserLink to the DB. </summary>
        /// <value> The update command. </value>
        ICommand UpdateCommand { get; }

        /// <summary> Is personal group currently being viewed </summary>
        /// <value> true if this group is owned by me, false if not. </value>
        bool IsOwnedByMe { get; }

        /// <summary> Gets or sets a value indicating whether this RecordGroupUserLink has option to be assigned. </summary>
        /// <value> true if this object can assign, false if not. </value>
        bool CanAssign { get; set; }

        /// <summary> Gets or sets a value indicating whether this RecordGroupUserLink has option to be removed. </summary>
        /// <value> true if this object can remove, false if not. </value>
        bool CanRemove { get; set; }

        /// <summary> Gets or sets a value indicating whether this RecordGroupUserLink has option to be reviewed. </summary>
        /// <value> true if this object can review, false if not. </value>
        bool CanFlag { get; set; }
    }
}
