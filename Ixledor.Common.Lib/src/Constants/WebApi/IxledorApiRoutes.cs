/*
 * Web API route text, grouped by controller. Each nested struct holds a Prefix for its controller
 * and a RouteName struct with the path segments of that controller's actions. A value is reached
 * through the nesting, as in IxledorApiRoutes.CustomerController.RouteName.GetCustomerStatus.
 */
namespace Ixledor.Common.Lib.Constants.WebApi
{
  public struct IxledorApiRoutes
  {
    public struct CustomerController
    {
      public const string Prefix = "customer";

      public struct RouteName
      {
        /// <summary>
        /// The braced companyId segment is a route template placeholder, not literal text.
        /// </summary>
        public const string GetUniqueIdByCompanyId = "uniqueid/get/{companyId}";
        public const string GetCustomerStatus = "status/get";
        public const string CustomerFeedback = "feedback";
        public const string CustomerVersionHistory = "customerversionhistory";
      }
    }

    public struct ErrorLogController
    {
      public const string Prefix = "errorlog";

      public struct RouteName
      {
        public const string Upload = "upload";
      }
    }

    public struct GeoLocationDataController
    {
      public const string Prefix = "geolocationdata";

      public struct RouteName
      {
        /// <summary>
        /// PagedResult is just the braced startIndex placeholder, so this action's route under the
        /// prefix is that single value.
        /// </summary>
        public const string PagedResult = "{startIndex}";
      }
    }

    public struct LicenseController
    {
      public const string Prefix = "licensing";

      public struct RouteName
      {
        public const string GetLicenseByCompanyGuid = "get";
        public const string Verify = "verify";
      }
    }

    public struct MetaDataController
    {
      public const string Prefix = "metadata";

      public struct RouteName
      {
        public const string GetSchedule = "schedule/get";
        public const string Upsert = "upsert";
      }
    }

    public struct SupportController
    {
      public const string Prefix = "support";

      public struct RouteName
      {
        public const string GetOpen = "open";
      }
    }
  }
}
