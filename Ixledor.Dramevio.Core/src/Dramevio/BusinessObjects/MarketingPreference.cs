/*
 * Stores one marketing preference for a record of a given table: whether the option is on, an
 * optional expiry and notes. IsPermitted and PreferenceState compare OptionState and ExpiryDate
 * against today. ApplyUpdate copies an edited preference in and turns ExpiryMonths into a date,
 * and GetXElementRow writes the row as XML attributes.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.DataProxies.Helpers;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using System;
    using System.Xml.Linq;

    public class MarketingPreference : CommonBusinessObject, IMarketingPreference, IBusinessObjectXElementRow
    {
        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public MarketingPreferenceTypes Preference { get; set; }

        public bool OptionState { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public int? ExpiryMonths { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Returns the opposite of OptionState unless ExpiryDate is set and already past. For
        /// example, OptionState true with no expiry gives false, and true with an expiry before
        /// today gives true. An expiry of today still counts as current.
        /// </summary>
        public bool IsPermitted
        {
            get
            {
                var expiryDate = this.ExpiryDate;
                var today = DateTime.Today;

                return expiryDate.HasValue && expiryDate.GetValueOrDefault() < today ? this.OptionState : !this.OptionState;
            }
        }

        /// <summary>
        /// Gives six states from two inputs. OptionState picks the Specific or the Excluded family;
        /// no ExpiryDate gives Default, an expiry of today or later gives the plain state, and an
        /// earlier one gives the Expired state. Example: OptionState false with an expiry of
        /// yesterday gives ExcludedSpecificExpired.
        /// </summary>
        public MarketingPreferenceState PreferenceState
        {
            get
            {
                if (this.OptionState)
                {
                    var expiryDate1 = this.ExpiryDate;

                    if (expiryDate1.HasValue)
                    {
                        var expiryDate2 = this.ExpiryDate;
                        var today = DateTime.Today;

                        return expiryDate2.GetValueOrDefault() >= today
                            ? MarketingPreferenceState.Specific
                            : MarketingPreferenceState.SpecificExpired;
                    }
                    else
                    {
                        return MarketingPreferenceState.Default;
                    }
                }

                var expiryDate = this.ExpiryDate;

                if (expiryDate.HasValue)
                {
                    var expiryDate2 = this.ExpiryDate;
                    var today = DateTime.Today;

                    return expiryDate2.GetValueOrDefault() >= today
                        ? MarketingPreferenceState.ExcludedSpecific
                        : MarketingPreferenceState.ExcludedSpecificExpired;
                }

                return MarketingPreferenceState.ExcludedDefault;
            }
        }

        /// <summary>
        /// ExpiryMonths wins over ExpiryDate: with 3 months the expiry becomes today plus 3 months,
        /// and AddMonths clamps to the last day of a shorter month. In that case the ExpiryDate of
        /// item is ignored, and ExpiryMonths itself is not stored on this object.
        /// </summary>
        public void ApplyUpdate(IMarketingPreference item)
        {
            this.OptionState = item.OptionState;
            this.Notes = item.Notes;

            if (item.ExpiryMonths.HasValue)
            {
                var dateTime = DateTime.Today;
                this.ExpiryDate = dateTime.AddMonths(item.ExpiryMonths.Value);
            }
            else
            {
                this.ExpiryDate = item.ExpiryDate;
            }
        }

        /// <summary>
        /// Emits one Row element whose attribute names match the property names, so renaming one
        /// changes the XML produced. It includes the inherited audit fields alongside the
        /// preference fields.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement("Row", new object[]
            {
                XmlParameterHelper.GetXAttribute("Id", this.Id),
                XmlParameterHelper.GetXAttribute("RecordStatus", this.RecordStatus),
                XmlParameterHelper.GetXAttribute("CreatedUserId", this.CreatedUserId),
                XmlParameterHelper.GetXAttribute("CreatedDateTime", this.CreatedDateTime),
                XmlParameterHelper.GetXAttribute("ModifiedUserId", this.ModifiedUserId),
                XmlParameterHelper.GetXAttribute("ModifiedDateTime", this.ModifiedDateTime),
                XmlParameterHelper.GetXAttribute("OptionState", this.OptionState),
                XmlParameterHelper.GetXAttribute("TableId", this.TableId),
                XmlParameterHelper.GetXAttribute("RecordId", this.RecordId),
                XmlParameterHelper.GetXAttribute("Preference", this.Preference),
                XmlParameterHelper.GetXAttribute("ExpiryDate", this.ExpiryDate),
                XmlParameterHelper.GetXAttribute("ExpiryMonths", this.ExpiryMonths),
                XmlParameterHelper.GetXAttribute("Notes", this.Notes)
            });
        }
    }
}
