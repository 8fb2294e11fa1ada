using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IMandatoryFieldsCompany : IBasePropertyChangedObject, IBaseMandatoryFields
    {
            string AreaName { get; set; }
        bool IsIndustryRequired { get; set; }
        /// <summary>
        /// The serialized name and property name differ from the backing field's name, so the
        /// stored key stays "IsBusinessTypeRequired".
        /// </summary>
        bool IsBusinessTypeRequired { get; set; }
        /// <summary>
        /// Likewise, this property is backed by _isBusinessSizeRequired while serializing as
        /// "IsCompanySizeRequired".
        /// </summary>
        bool IsCompanySizeRequired { get; set; }
        bool IsRecruitsForRequired { get; set; }
}
}
