/*
 * Data-contract preferences type that declares no members of its own; all of its state comes from
 * BaseUserPreferences.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Users;



namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
	[DataContract]
    public class UserApplicantPreferences : BaseUserPreferences, IUserApplicantPreferences
    {
    }
}
