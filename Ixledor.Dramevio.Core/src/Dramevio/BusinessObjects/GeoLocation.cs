using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class GeoLocation : CommonBusinessObject, IGeoLocation
	{
		public string Postcode { get; set; }
		public Nullable<int> CountryId { get; set; }
		public string CountryName { get; set; }
		public string PlaceName { get; set; }
		public string CountyName { get; set; }
		public string CommunityName { get; set; }
		public Nullable<decimal> Longitude { get; set; }
		public Nullable<decimal> Latitude { get; set; }
		public Nullable<byte> Accuracy { get; set; }
		public bool IsEncoded { get; set; }
		public string SearchContent { get; set; }
		public int PermId { get; set; }
		public string IsoAlpha2 { get; set; }

		/// <summary>
		/// Name of GeoLocation created from any avaliable fields, starting with smallest value (postcode) then the name of the country.
		/// </summary>
		public string Name
		{
			get
			{
				// The name is built from the country outwards, with each smaller part put in
				// front. Example: "AB1 | Town | County | Country". Empty parts are skipped along
				// with their separator, and the result is an empty string when every part is
				// empty.
				var name = "";
				if (!string.IsNullOrEmpty(CountryName))
				{
					name = CountryName;
				}

				if (!string.IsNullOrEmpty(CountyName))
				{
					name = CountyName + (string.IsNullOrEmpty(name) ? "" : " | ") + name;
				}

				if (!string.IsNullOrEmpty(PlaceName))
				{
					name = PlaceName + (string.IsNullOrEmpty(name) ? "" : " | ") + name;
				}

				if (!string.IsNullOrEmpty(Postcode))
				{
					name = Postcode + (string.IsNullOrEmpty(name) ? "" : " | ") + name;
				}
				return name;
			}
		}

		/// <summary>
		/// Name of GeoLocation created from any available fields, starting with the smallest value (postcode) then the name of the country.
		/// (Only displays values until the level of 'Country')
		/// </summary>
		public string DisplayName
		{
			get
			{
				// Counts the parts already added, from country through to place.
				var level = 0;
				var name = "";
				if (!string.IsNullOrEmpty(CountryName))
				{
					name = CountryName;
					level++;
				}

				if (!string.IsNullOrEmpty(CountyName))
				{
					// This uses ", " as the separator, whereas Name uses " | ".
					name = CountyName + (string.IsNullOrEmpty(name) ? "" : ", ") + name;
					level++;
				}

				if (!string.IsNullOrEmpty(PlaceName) && level < 4)
				{
					name = PlaceName + (string.IsNullOrEmpty(name) ? "" : ", ") + name;
					level++;
				}

				if (!string.IsNullOrEmpty(Postcode) && level < 4)
				{
					name = Postcode + (string.IsNullOrEmpty(name) ? "" : ", ") + name;
				}
				return name;
			}
		}

		/// <summary>
		/// Ranking of the location based on a supplied reference location and the various FTS engines used for geographical queries.
		/// </summary>
		public int Rank { get; set; }

		/// <summary>
		/// Postcode match
		/// </summary>
		/// <param name="postCode"></param>
		/// <returns></returns>
		public bool MatchesPostCode(string postCode)
		{
			// Spaces are removed and case is ignored, so "ab1 2cd" matches "AB12CD". A null on
			// either side never matches.
			return (Postcode != null && postCode != null && string.Equals(postCode.Replace(" ", ""), Postcode.Replace(" ", ""), StringComparison.CurrentCultureIgnoreCase));
		}
		
	}
}
