/*
 * Default filter parameters for user lists. The constructor fixes the instance's Guid and then
 * resets the text filter inside an initializing phase.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
namespace Ixledor.Dramevio.BusinessLogic
{
	[DataContract]
	public class UserFilterParameters : BaseSelectParameters, IUserFilterParameters
	{
		//Constructor
		public UserFilterParameters() : base(true, false)
		{
			SetGuid(new System.Guid("B2A5B7DB-C556-41D0-909A-E4EEE4B766E1"));
			Initialize();
		}

		//Initialize Filters
		private void Initialize()
		{
            // The reset runs between IsInitializing true and false, and OnParameterChanged is
            // raised once afterward.
            IsInitializing = true;

			//Basic
			FilterText = null;

            IsInitializing = false;
            OnParameterChanged();
		}
	}
}
