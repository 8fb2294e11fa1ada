/*
 * Records where an inbox applicant came from through six optional fields mapped to camel-case JSON
 * names. AnyData and the per-field ShouldSerialize methods apply the same tests, so Json.NET
 * writes only the fields that AnyData counts as present. An object whose AnyData is false
 * therefore serialises with no properties.
 */
using System;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Newtonsoft.Json;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class ApplicantInboxSource : IApplicantInboxSource
    {
        #region Properties

        /// <summary>
        /// Required.Default lets this property be missing or null when JSON is read.
        /// </summary>
        [JsonProperty("mediaId", Required = Required.Default)]
        public int? MediaId { get; set; }

        [JsonProperty("mediaName", Required = Required.Default)]
        public string MediaName { get; set; }

        [JsonProperty("mediaChannelId", Required = Required.Default)]
        public int? MediaChannelId { get; set; }

        [JsonProperty("mediaChannelName", Required = Required.Default)]
        public string MediaChannelName { get; set; }

        [JsonProperty("obtainedDate", Required = Required.Default)]
        public DateTime? ObtainedDate { get; set; }

        [JsonProperty("notes", Required = Required.Default)]
        public string Notes { get; set; }

        /// <summary>
        /// A string counts only if it holds a non-whitespace character: with MediaName set to "  "
        /// and every other field unset, this returns false. The property is excluded from JSON, so
        /// it is never round-tripped.
        /// </summary>
        [JsonIgnore]
        public bool AnyData
        {
            get
            {
                return
                    MediaId.HasValue
                    || !string.IsNullOrWhiteSpace(MediaName)
                    || MediaChannelId.HasValue
                    || !string.IsNullOrWhiteSpace(MediaChannelName)
                    || ObtainedDate.HasValue
                    || !string.IsNullOrWhiteSpace(Notes);
            }
        }

        #endregion

        #region ShouldSerialize Methods

        public bool ShouldSerializeMediaId()
        {
            return MediaId.HasValue;
        }

        public bool ShouldSerializeMediaName()
        {
            return !string.IsNullOrWhiteSpace(MediaName);
        }

        public bool ShouldSerializeMediaChannelId()
        {
            return MediaChannelId.HasValue;
        }

        public bool ShouldSerializeMediaChannelName()
        {
            return !string.IsNullOrWhiteSpace(MediaChannelName);
        }

        public bool ShouldSerializeObtainedDate()
        {
            return ObtainedDate.HasValue;
        }

        public bool ShouldSerializeNotes()
        {
            return !string.IsNullOrWhiteSpace(Notes);
        }

        #endregion ShouldSerialize Methods
    }
}
