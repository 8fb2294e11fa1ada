#region Directives

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    ///     Business object class implementing the <see cref="IUserSearchPreferences" /> interface.
    /// </summary>
    [DataContract]
    public class UserSearchPreferences : BaseUserPreferences, IUserSearchPreferences
    {
        #region Member variables

        private ObservableCollection<IUserSearchTemplatePreferences> _templatePreferences;
        private CvTextHighlightColour _cvSearchTextHighlightColour;
        private bool _navigateAfterSearch;
        private int _searchPageSize;
        private CvTextHighlightColour _cvSearchTextColour;

        #endregion

        #region Constructors

        /// <summary>
        ///     Constructor.
        /// </summary>
        public UserSearchPreferences()
        {
            // These defaults apply only to instances built with new. DataContractSerializer does
            // not run constructors, so a deserialized instance keeps only the values present in
            // the data.
            _cvSearchTextHighlightColour = CvTextHighlightColour.Yellow;
            _cvSearchTextColour = CvTextHighlightColour.Black;
            _templatePreferences = new ObservableCollection<IUserSearchTemplatePreferences>();

            // This subscription is what reports additions and removals made through the
            // interface's live list.
            _templatePreferences.CollectionChanged += OnCollectionChanged;
        }

        [OnDeserializing]
        private void InitialiseTemplatePreferences(StreamingContext context)
        {
            _templatePreferences = new ObservableCollection<IUserSearchTemplatePreferences>();
            _templatePreferences.CollectionChanged += OnCollectionChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the colour which text highlighted with search terms should be. Defaulted to
        ///     <see cref="CvTextHighlightColour.Yellow" />.
        /// </summary>
        [DataMember(Name = "CvSearchTextHighlightColour")]
        public CvTextHighlightColour CvSearchTextHighlightColour
        {
            get => _cvSearchTextHighlightColour;
            set
            {
                // Any value above Grey is replaced with Yellow, so an enum value outside the known
                // range becomes the default rather than being stored.
                if(value > CvTextHighlightColour.Grey)
                {
                    value = CvTextHighlightColour.Yellow;
                }
                _cvSearchTextHighlightColour = value;


                // There is no equality check here, unlike the other setters, so assigning the
                // current colour still raises a notification.
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the colour of Text match. Default black
        /// </summary>
        [DataMember(Name = "CvSearchTextColour")]
        public CvTextHighlightColour CvSearchTextColour
        {
            get => _cvSearchTextColour;
            set
            {
                // This colour has no range check, and every assignment raises a notification.
                _cvSearchTextColour = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the application navigates to the first record after completing a search or does not navigate.
        ///     Defaulted to false.
        /// </summary>
        [DataMember(Name = "NavigateAfterSearch")]
        public bool NavigateAfterSearch
        {
            get => _navigateAfterSearch;
            set
            {
                // Assigning the current value returns early so that no notification is raised. The
                // same rule applies to the other guarded setters in these files.
                if(_navigateAfterSearch == value)
                {
                    return;
                }
                _navigateAfterSearch = value;

                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the number of Applications to show in a search results page.
        /// </summary>
        [DataMember(Name = "PageSize")]
        public int PageSize
        {
            get => _searchPageSize;
            set
            {
                if(_searchPageSize == value)
                {
                    return;
                }
                _searchPageSize = value;

                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the <see cref="UserSearchTemplatePreferences" /> for when a search is reperformed from a List page.
        /// </summary>
        [DataMember(Name = "TemplatePreferences")]
        public UserSearchTemplatePreferences[] TemplatePreferences
        {
            // Returns a new array, so changing its elements' order or contents does not affect the
            // stored list. Cast throws if the list holds an IUserSearchTemplatePreferences of any
            // other type.
            get => _templatePreferences.Cast<UserSearchTemplatePreferences>().ToArray();
            set
            {
                // Replaces the contents rather than the collection instance, so the
                // CollectionChanged subscription stays attached.
                _templatePreferences.Clear();
                _templatePreferences.AddRange(value);
            }
        }

        /// <summary>
        ///     Gets or sets the <see cref="IUserSearchTemplatePreferences" /> for when a search is reperformed from a List page.
        /// </summary>
        IList<IUserSearchTemplatePreferences> IUserSearchPreferences.TemplatePreferences
        {
            // Returns the live collection. Edits made through this list change the stored
            // preferences directly.
            get => _templatePreferences;
            set
            {
                // This skips assigning the collection to itself. Otherwise Clear would empty the
                // source before AddRange copied from it, and the list would end up empty.
                if(Equals(_templatePreferences, value))
                {
                    return;
                }
                _templatePreferences.Clear();
                _templatePreferences.AddRange(value);
            }
        }

        #endregion
    }
}
