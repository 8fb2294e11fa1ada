/*
 * Carries one search hit: ids, optional coordinates, two source strings and the primary address
 * and postcode. The address is flattened when set, and DisplayName is recomputed on each read from
 * Source1 and Source2.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    public class SearchIdResult : CommonBusinessObject, ISearchIdResult
    {
        private string _primaryAddress;


        public int RecordId { get; set; }

        public int ParentId { get; set; }

        public decimal? Latitude { get; set; }

        public decimal? Longitude { get; set; }



        public string Source1 { get; set; }

        public string Source2 { get; set; }


        public string PrimaryPostCode { get; set; }

        public string PrimaryAddress
        {
            get { return _primaryAddress; }
            set
            {
                // The helper joins the address lines with commas, and any line feeds it leaves
                // become spaces, so no line feed remains in the stored value.
                string lines = AddressBlockHelper.ToCommaSeparatedLine(value, null);

                _primaryAddress = lines.Replace('\n', ' ');
            }
        }





        public string DisplayName
        {
            get
            {
                return PersonNameHelper.FullName(Source1,Source2);
            }
        }
    }
}
