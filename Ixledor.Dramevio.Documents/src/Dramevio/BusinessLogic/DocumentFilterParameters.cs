#region

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;

#endregion

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    ///     Provides parameters that can be used to filter a select document.
    /// </summary>
    [DataContract]
    public class DocumentFilterParameters : BaseSelectParameters, IDocumentFilterParameters
    {
        private string _nameFilterText;
        private string _extensionFilterText;

        /// <summary>
        ///     Initializes a new instance of the <see cref="DocumentFilterParameters" /> class.
        /// </summary>
        public DocumentFilterParameters()
            : base(true, false)
        {
            // The fixed GUID identifies this parameter set when it is saved and loaded, so
            // changing it would orphan saved settings.
            SetGuid(new Guid("DDE245D7-9AF1-45F3-A795-6F3C45E102B4"));
            // The list is created before InitializeParameters, because DoInitialize clears it and
            // would fail if it were null.
            CategoryListItemIdList = new List<int>();
            InitializeParameters();
        }

        /// <summary>
        ///     Gets or sets the name filter text.
        /// </summary>
        [DataMember(Name = "NameFilterText")]
        public string NameFilterText
        {
            get => _nameFilterText;

            set
            {
                // Assigning the same value does nothing, so IsFilterChanged and the change
                // notification only fire on a real change.
                if (_nameFilterText == value)
                {
                    return;
                }

                _nameFilterText = value;
                // The changed flag is set before the notification, so listeners already see the
                // filter as changed.
                IsFilterChanged = true;
                OnPropertyChanged(nameof(NameFilterText));
            }
        }

        /// <summary>
        ///     Gets or sets the extension filter text.
        /// </summary>
        [DataMember(Name = "ExtensionFilterText")]
        public string ExtensionFilterText
        {
            get => _extensionFilterText;

            set
            {
                // Assigning the same value does nothing, so IsFilterChanged and the change
                // notification only fire on a real change.
                if (_extensionFilterText == value)
                {
                    return;
                }

                _extensionFilterText = value;
                IsFilterChanged = true;
                OnPropertyChanged(nameof(ExtensionFilterText));
            }
        }

        /// <summary>
        ///     Gets the category list item id list.
        /// </summary>
        [DataMember(Name = "CategoryListItemIdList")]
        public List<int> CategoryListItemIdList { get; private set; }

        /// <summary>
        /// Get json for serialisation
        /// </summary>
        /// <returns>The json string.</returns>
        protected override string GetJson() => JsonConvertHelper.Serialise(this, false, false, false, null);

        /// <summary>
        /// Update the filter parameters using json
        /// </summary>
        /// <param name="jsonString">The json string.</param>
        /// <param name="keepDates">Whether to keep the dates.</param>
        protected override void UpdateParameters(string jsonString, bool keepDates)
            => CloneParams(JsonConvertHelper.Deserialise<DocumentFilterParameters>(jsonString, false), keepDates);

        /// <summary>
        /// Initialize the parameters.
        /// </summary>
        protected override void DoInitialize()
        {
            base.DoInitialize();
            // Going through the setters marks the filter as changed, unless the values were
            // already null.
            ExtensionFilterText = null;
            NameFilterText = null;
            // Clearing in place keeps the same list instance, because the property has a private
            // setter. Clearing does not set IsFilterChanged.
            CategoryListItemIdList.Clear();
        }
    }
}
