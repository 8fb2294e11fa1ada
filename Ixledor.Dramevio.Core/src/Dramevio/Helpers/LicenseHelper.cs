/*
 * Answers licensing questions from fixed product tables and the global settings. Each product id
 * maps to a licence GUID, and a few products also map to the API permission groups they grant.
 * Licences carry a product GUID, so GUID lookups link a licence back to its product id and then to
 * its groups. The licensed-product checks resolve IGlobalSettingManager from IoC on each call. The
 * validation-age checks never report users detected as Ixledor Systems.
 */
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Cryptography;
using Ixledor.Common.Lib.Infrastructure.Network;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.Helpers
{
    public static class LicenseHelper
    {
        /// <summary>
        /// The GUIDs here link licences to products in GetDramevioApiPermissionGroups and
        /// GetLicenseGuidByProductId. A GUID listed twice would make the join yield that licence's
        /// groups twice.
        /// </summary>
        private static readonly IDictionary<DramevioProductId, Guid> DramevioProductGuid = new Dictionary<DramevioProductId, Guid>
        {
            { DramevioProductId.MeasureMe, new Guid("2D3F0549-5953-49BE-9475-37963CD1C232") },
            { DramevioProductId.MonsterJobPosting, new Guid("0344AB83-2AD7-4DC3-92D0-8A609AAFF8EE") },
            { DramevioProductId.DramevioJobCareer, new Guid("E6C2FD38-D03A-43FA-83D6-403974950F72") },
            { DramevioProductId.UpTube, new Guid("AE583B0D-E7E7-45D8-9ACB-EDCDAD3AD52F") },
            { DramevioProductId.Cube19, new Guid("6209E3C7-4D4F-4B01-A70E-E8051B3E2755") },
            { DramevioProductId.Broadbean, new Guid("F8FD1DE4-10BF-479C-BFCD-4AC581151339") },
            { DramevioProductId.Powerboard, new Guid("C19882EA-87A6-420F-A0C0-D6BF7E7047C5") },
            { DramevioProductId.FirstPartyDataSMS, new Guid("67B51F7B-B4F3-43EF-84DC-91F6B1ACC32F") },
            { DramevioProductId.LogicMelon, new Guid("86473DB5-0EF2-476D-B48A-305348503700") },
            { DramevioProductId.DramevioApi, new Guid("1226E2C5-7881-445A-81DB-B3A23E572D2C") },
            { DramevioProductId.SmartRouting, new Guid("7A1DC794-E9F9-4B5E-974F-249418B19A9C") },
            { DramevioProductId.MeritExport, new Guid("CF9C5AC4-644B-4511-AB04-870907BCD9B8") },
            { DramevioProductId.Invoicing, new Guid("B138543B-E225-49AB-A446-5DD9BBC228F6") }
        };

        /// <summary>
        /// Only MonsterJobPosting, UpTube, DramevioJobCareer and DramevioApi grant API permission
        /// groups. Any other product contributes none.
        /// </summary>
        private static IDictionary<DramevioProductId, IEnumerable<DramevioApiPermissionGroup>> DramevioProductApiPermissionGroups =
            new Dictionary<DramevioProductId, IEnumerable<DramevioApiPermissionGroup>>
        {
            {
                DramevioProductId.MonsterJobPosting, new List<DramevioApiPermissionGroup>
                {
                    DramevioApiPermissionGroup.Core,
                    DramevioApiPermissionGroup.SmartRouting
                }
            },
            {
                DramevioProductId.UpTube, new List<DramevioApiPermissionGroup>
                {
                    DramevioApiPermissionGroup.FxLegacy
                }
            },
            {
                DramevioProductId.DramevioJobCareer, new List<DramevioApiPermissionGroup>
                {
                    DramevioApiPermissionGroup.Career
                }
            },
            {
                DramevioProductId.DramevioApi, new List<DramevioApiPermissionGroup>
                {
                    DramevioApiPermissionGroup.Career,
                    DramevioApiPermissionGroup.Core,
                    DramevioApiPermissionGroup.Job,
                    DramevioApiPermissionGroup.Webhook,
                    DramevioApiPermissionGroup.Cv,
                    DramevioApiPermissionGroup.AttachTemplate,
                    DramevioApiPermissionGroup.SmartRouting,
                    DramevioApiPermissionGroup.Sms
                }
            }
        };

        /// <summary>
        /// Product licences must be validated within 30 days.
        /// </summary>
        public static bool IsLicenseValidationExceded(this IGlobalSettingManager globalSettingManager)
        {
            // Ixledor Systems users are never shown as overdue, however old the last retrieval
            // is.
            bool isIxledorSystems = UserDomain.IsIxledorSystems();
            // The comparison is a strict less-than against local time at the call. A last
            // retrieval 31 days before now gives true, and 29 days gives false.
            return globalSettingManager.DramevioLicenseMetadata.LastRetrieved < DateTime.Now.AddDays(-30) 
                && !isIxledorSystems;
        }

        /// <summary>
        /// Warning date for exceeding the 30 day limit.
        /// </summary>
        public static bool IsLicenseValidationWarning(this IGlobalSettingManager globalSettingManager)
        {
            bool isIxledorSystems = UserDomain.IsIxledorSystems();
            // This uses the same comparison with 21 days. A retrieval between 21 and 30 days old
            // gives a warning but is not yet exceeded, and beyond 30 days both checks are true.
            return globalSettingManager.DramevioLicenseMetadata.LastRetrieved < DateTime.Now.AddDays(-21) 
                && !isIxledorSystems;
        }

        /// <summary>
        /// Retrieves API permissions for all licenses.
        /// </summary>
        /// <param name="licenses"></param>
        /// <returns></returns>
        public static ICollection<DramevioApiPermissionGroup> GetDramevioApiPermissionGroups(ICollection<IDramevioLicense> licenses)
        {
            // A new list is built on every call, and it is empty when licences are null or empty,
            // or when none has IsApi set.
            ICollection<DramevioApiPermissionGroup> permissionGroups = new List<DramevioApiPermissionGroup>();
            
            if (licenses.IsNullOrEmpty())
                return permissionGroups;

            // IsApi only gates the lookup. Once any licence has IsApi set, every licence in the
            // collection contributes its product's groups through the join, API or not.
            var hasApiLicenses = licenses.Count(l => l.IsApi);
            if (hasApiLicenses == 0)
                return permissionGroups;

            // A licence whose ProductId is not in DramevioProductGuid, or whose product has no
            // permission entry, contributes nothing. Groups from several products can repeat, for
            // example Core from both MonsterJobPosting and DramevioApi.
            var apiPermissionGroups =
                from guid in licenses.Select(l => l.ProductId)
                join product in DramevioProductGuid on guid equals product.Value
                join dramevioProductApiPermissionGroup in DramevioProductApiPermissionGroups on product.Key equals dramevioProductApiPermissionGroup.Key
                from permissionGroup in dramevioProductApiPermissionGroup.Value
                select permissionGroup;

            permissionGroups.AddRange(apiPermissionGroups, false);

            return permissionGroups;
        }

        /// <summary>
        /// Each access recomputes the permission groups. The property is true when at least one
        /// group is granted.
        /// </summary>
        public static bool IsApiIntegrationLicensed => 
            IoC.Resolve<IGlobalSettingManager>().GetDramevioApiPermissionGroups().Any();

        /// <summary>
        /// A product counts as licensed when the manager reports at least one active licence for
        /// it.
        /// </summary>
        public static bool IsProductLicensed(DramevioProductId dramevioProductId) =>
            IoC.Resolve<IGlobalSettingManager>().ActiveLicenseCount(dramevioProductId) > 0;

        public static bool IsPowerboardLicensed => 
            IoC.Resolve<IGlobalSettingManager>().ActiveLicenseCount(DramevioProductId.Powerboard) > 0;
        
        public static bool IsCube19IntegrationLicensed => 
            IoC.Resolve<IGlobalSettingManager>().ActiveLicenseCount(DramevioProductId.Cube19) > 0;

        /// <summary>
        /// Job posting counts as licensed when either Broadbean or LogicMelon has an active
        /// licence.
        /// </summary>
        public static bool IsJobPostingLicensed() =>
            IsProductLicensed(DramevioProductId.Broadbean) || IsProductLicensed(DramevioProductId.LogicMelon);

        /// <summary>
        /// Maps dramevio license to their respective names.
        /// </summary>
        /// <param name="guid">License guid.</param>
        /// <returns>Dramevio license name. </returns>
        public static string DramevioLicenseGuidToName(Guid guid)
        {
            // These names are keyed on the same GUIDs as DramevioProductGuid but do not follow its
            // enum names; the MeasureMe GUID maps to "dramevio". The Invoicing GUID is absent, so it
            // returns null.
            if (guid == Guid.Parse("2D3F0549-5953-49BE-9475-37963CD1C232")) return "dramevio";
            if (guid == Guid.Parse("6209E3C7-4D4F-4B01-A70E-E8051B3E2755")) return "cube19";
            if (guid == Guid.Parse("AE583B0D-E7E7-45D8-9ACB-EDCDAD3AD52F")) return "dramevio API - Daxtra";
            if (guid == Guid.Parse("E6C2FD38-D03A-43FA-83D6-403974950F72")) return "dramevio API - Job Posting";
            if (guid == Guid.Parse("0344AB83-2AD7-4DC3-92D0-8A609AAFF8EE")) return "dramevio API - Applicant Registration";
            if (guid == Guid.Parse("F8FD1DE4-10BF-479C-BFCD-4AC581151339")) return "Broadbean Job Posting";
            if (guid == Guid.Parse("C19882EA-87A6-420F-A0C0-D6BF7E7047C5")) return "Powerboard";
            if (guid == Guid.Parse("67B51F7B-B4F3-43EF-84DC-91F6B1ACC32F")) return "FireText SMS";
            if (guid == Guid.Parse("86473DB5-0EF2-476D-B48A-305348503700")) return "LogicMelon Job Posting";
            if (guid == Guid.Parse("1226E2C5-7881-445A-81DB-B3A23E572D2C")) return "dramevio 9 API";
            if (guid == Guid.Parse("7A1DC794-E9F9-4B5E-974F-249418B19A9C")) return "Smart Routing";
            if (guid == Guid.Parse("CF9C5AC4-644B-4511-AB04-870907BCD9B8")) return "Merit Export";
            // Unrecognised GUIDs give null, so callers showing the name must handle that case.
            return null;
        }

        /// <summary>
        /// Verifies the signature with the given license and signature.
        /// </summary>
        /// <param name="signature">Signature to check against.</param>
        /// <param name="license">The license that needs to be verified.</param>
        /// <returns>True or false if the signature verifies.</returns>
        public static bool VerifyLicense(string signature, string license)
        {
            // DigitalSignature.VerifySignature takes the licence text first and the signature
            // second, which is the reverse of this method's parameter order.
            return DigitalSignature.VerifySignature(license, signature);
        }

        public static Guid GetLicenseGuidByProductId(DramevioProductId productId)
        {
            // Products missing from DramevioProductGuid give Guid.Empty rather than an exception.
            if (!DramevioProductGuid.ContainsKey(productId))
                return Guid.Empty;

            return DramevioProductGuid[productId];
        }

        public static bool ProductIsLicensedForCompany(IEnumerable<IDramevioLicense> licenses, Guid companyGuid, Guid productGuid)
        {
            // A product GUID equal to the company GUID counts as licensed without looking at any
            // licence. Otherwise the first licence with a matching ProductId gives true, and an
            // empty sequence gives false.
            if (productGuid == companyGuid)
                return true;
        
            foreach (var licence in licenses)
            {
                if (licence.ProductId == productGuid)
                    return true;
            }
            return false;
        }
    }
}
