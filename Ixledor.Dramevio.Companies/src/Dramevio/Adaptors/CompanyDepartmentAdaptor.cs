namespace Ixledor.Dramevio.Adaptors
{
    using Ixledor.Common.Adaptors;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

    /// <summary>
    /// <c>CompanyDepartmentAdaptor</c>
    /// Contains all methods for creating objects of type CompanyDepartment
    /// and for enabling to convert between various object types.
    /// </summary>
    public class CompanyDepartmentAdaptor
        : CommonWorkspaceAdaptor<ICompanyDepartment, ICompanyDepartmentSelectDto, ICompanyDepartmentDto>
    {
        /// <summary>
        /// Creates a Business Object <see cref="CompanyDepartment"/> from the Data Transfer Object <see cref="ICompanyDepartmentSelectDto"/>.
        /// </summary>
        /// <param name="item">
        /// The DTO object represented in the business tier to be retrieved.
        /// </param>
        /// <returns>
        /// The <see cref="ICompanyDepartment"/> object which represents the DTO.
        /// </returns>
        public override ICompanyDepartment CreateBusinessObject(ICompanyDepartmentSelectDto item)
        {
            // Fills the stored department fields plus display data such as contact names, invoice
            // address, type colour, default telephone and email, and contact count. These extra
            // fields appear only on this select path.
            var result = new CompanyDepartment
            {
                CompanyId = item.CompanyId,
                Name = item.Name,
                CostCentreId = item.CostCentreId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                InvoiceCompanyAddressId = item.InvoiceCompanyAddressId ?? 0,
                TypeListItemId = item.TypeListItemId,
                TypeListItemColour = item.TypeListItemColour,
                CompanyContactId = item.CompanyContactId,
                InvoiceCompanyContactTitle = item.InvoiceCompanyContactTitle,
                InvoiceCompanyContactFirstName = item.InvoiceCompanyContactFirstName,
                InvoiceCompanyContactMiddleName = item.InvoiceCompanyContactMiddleName,
                InvoiceCompanyContactLastName = item.InvoiceCompanyContactLastName,
                CompanyContactTitle = item.CompanyContactTitle,
                CompanyContactFirstName = item.CompanyContactFirstName,
                CompanyContactMiddleName = item.CompanyContactMiddleName,
                CompanyContactLastName = item.CompanyContactLastName,
                InvoiceAddress = item.InvoiceAddress,
                InvoicePostCode = item.InvoicePostCode,
                InvoiceLocation = item.InvoiceLocation,
                InvoiceGeoLocationId = item.InvoiceGeoLocationId,
                Notes = item.Notes,
                DefaultTelephone = item.DefaultTelephone,
                DefaultEmail = item.DefaultEmail,
                CostCentreName = item.CostCentreName,
                DefaultTelephoneCommunicationId = item.DefaultTelephoneCommunicationId,
                DefaultEmailCommunicationId = item.DefaultEmailCommunicationId,
                ContactCount = item.ContactCount,
                ParentCompanyDepartmentId = item.ParentCompanyDepartmentId,
            };

            // The object is returned as built, so a null input throws as soon as the first
            // property is read.
            return result;
        }

        /// <summary>
        /// creates a business object from Data Transfer Object.
        /// </summary>
        /// <param name="item">
        /// The Data transfer object.
        /// </param>
        /// <returns>
        /// A <see cref="CompanyDepartment"/> object.
        /// </returns>
        public override ICompanyDepartment CreateBusinessObjectFromDto(ICompanyDepartmentDto item)
        {
            // Only the seven persisted fields are set. Contact names, address details,
            // ParentCompanyDepartmentId and the default communication ids are left unset on an
            // object built this way.
            var result = new CompanyDepartment
            {
                CompanyId = item.CompanyId,
                Name = item.Name,
                CostCentreId = item.CostCentreId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                InvoiceCompanyAddressId = item.InvoiceCompanyAddressId ?? 0,
                TypeListItemId = item.TypeListItemId,
                CompanyContactId = item.CompanyContactId,
                Notes = item.Notes,
            };

            // Name and Notes are copied by reference, so null and empty values pass through
            // unchanged.
            return result;
        }

        /// <summary>
        /// creates a data transfer object from business object.
        /// </summary>
        /// <param name="item">
        /// The business object.
        /// </param>
        /// <returns>
        /// A <see cref="CompanyDepartmentDto"/> object.
        /// </returns>
        public override ICompanyDepartmentDto CreateDataTransferObject(ICompanyDepartment item)
        {
            // Writes back exactly the fields that CreateBusinessObjectFromDto reads, so these two
            // methods round trip each other. ParentCompanyDepartmentId is not included.
            var result = new CompanyDepartmentDto()
            {
                CompanyId = item.CompanyId,
                Name = item.Name,
                CostCentreId = item.CostCentreId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                InvoiceCompanyAddressId = ((int?)item.InvoiceCompanyAddressId).ValueRoNullIfZero(),
                TypeListItemId = item.TypeListItemId,
                CompanyContactId = item.CompanyContactId,
                Notes = item.Notes,
            };

            // Display-only values on the business object are dropped here.
            return result;
        }
    }
}
