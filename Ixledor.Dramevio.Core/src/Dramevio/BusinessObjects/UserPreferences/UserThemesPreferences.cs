#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    ///     Business object class implementing the <see cref="IUserThemesPreferences" /> interface.
    /// </summary>
    [DataContract]
    public class UserThemesPreferences : BaseUserPreferences, IUserThemesPreferences
    {
        #region Member variables

        /// <summary>
        /// Both options are plain integers with no range check, so any value is stored and
        /// notified.
        /// </summary>
        private int _mainViewTransitionOption;
        private int _recordViewTransitionOption;

        #endregion

        #region Constructors

        /// <summary>
        ///     Constructor.
        /// </summary>
        public UserThemesPreferences()
        {
            // These defaults hold only for objects created with new, not for deserialized ones
            // that lack the members.
            _mainViewTransitionOption = 1;
            _recordViewTransitionOption = 4;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the option selected for the main view transition. Defaulted to '1'
        /// </summary>
        [DataMember(Name = "MainViewTransitionOption")]
        public int MainViewTransitionOption
        {
            get => _mainViewTransitionOption;
            set
            {
                // Setting the current option returns early, so no notification is raised.
                if(_mainViewTransitionOption == value)
                {
                    return;
                }
                _mainViewTransitionOption = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the option selected for the record view transition. Defaulted to '4'
        /// </summary>
        [DataMember(Name = "RecordViewTransitionOption")]
        public int RecordViewTransitionOption
        {
            get => _recordViewTransitionOption;
            set
            {
                if(_recordViewTransitionOption == value)
                {
                    return;
                }
                _recordViewTransitionOption = value;
                OnChanged();
            }
        }

        #endregion
    }
}
