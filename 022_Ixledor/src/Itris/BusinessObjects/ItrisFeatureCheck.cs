using Ixledor.Common.Lib.Infrastructure.Configuration;
using Ixledor.Itris.Lib.Common;

// ReSharper disable once CheckNamespace
namespace Ixledor.Itris.BusinessObjects
{
	public static class ItrisFeatureCheck
	{
		private static readonly bool IsitrisFeatureCheckEnabled;

		/// <summary>
		/// The setting is read once per process. A config change needs a restart to take effect.
		/// </summary>
		static ItrisFeatureCheck()
		{
			var configurationManager = new ConfigurationManagerWrapper();
			// A missing setting defaults to true, which turns the check on.
			IsitrisFeatureCheckEnabled = configurationManager.GetAppSetting("IsItrisFeatureCheckEnabled", true);
		}

		/// <summary>
		/// Function to determine if an ItrisFeature should be available for use within itris
		/// </summary>
		/// <param name="feature">The feature to check</param>
		/// <returns>Whether or not it should be available for use</returns>
		public static bool IsAvailable(ItrisFeature feature)
		{
			// With the check turned off, every feature is reported as available.
			if (!IsitrisFeatureCheckEnabled)
			{
				return true;
			}
            
			switch (feature)
			{
					// These features are hidden whenever the check is on. Any other feature,
					// including one added later, is reported as available.
					case ItrisFeature.Industry:
					case ItrisFeature.ShowCasedJob:
					case ItrisFeature.BroadcastJob:
					case ItrisFeature.Pipeline:
					case ItrisFeature.Voip:
					case ItrisFeature.MsoDigitalLicence:
					case ItrisFeature.MsoJobProcessStep:
					case ItrisFeature.MsoJobProcessStepTemplate:
					case ItrisFeature.MsoAsset:
					case ItrisFeature.MsoAssetType:
					case ItrisFeature.FeedbackSurvey:
					case ItrisFeature.FeedbackSurveyTemplate:
						return false;
					default:
						return true;
			}
		}
	}
}
