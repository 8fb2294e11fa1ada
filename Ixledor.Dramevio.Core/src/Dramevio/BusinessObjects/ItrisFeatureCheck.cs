using Ixledor.Common.Lib.Infrastructure.Configuration;
using Ixledor.Dramevio.Lib.Common;

// ReSharper disable once CheckNamespace
namespace Ixledor.Dramevio.BusinessObjects
{
	public static class DramevioFeatureCheck
	{
		private static readonly bool IsdramevioFeatureCheckEnabled;

		/// <summary>
		/// The setting is read once per process. A config change needs a restart to take effect.
		/// </summary>
		static DramevioFeatureCheck()
		{
			var configurationManager = new ConfigurationManagerWrapper();
			// A missing setting defaults to true, which turns the check on.
			IsdramevioFeatureCheckEnabled = configurationManager.GetAppSetting("IsDramevioFeatureCheckEnabled", true);
		}

		/// <summary>
		/// Function to determine if an DramevioFeature should be available for use within dramevio
		/// </summary>
		/// <param name="feature">The feature to check</param>
		/// <returns>Whether or not it should be available for use</returns>
		public static bool IsAvailable(DramevioFeature feature)
		{
			// With the check turned off, every feature is reported as available.
			if (!IsdramevioFeatureCheckEnabled)
			{
				return true;
			}
            
			switch (feature)
			{
					// These features are hidden whenever the check is on. Any other feature,
					// including one added later, is reported as available.
					case DramevioFeature.Industry:
					case DramevioFeature.ShowCasedJob:
					case DramevioFeature.BroadcastJob:
					case DramevioFeature.Pipeline:
					case DramevioFeature.Voip:
					case DramevioFeature.MsoDigitalLicence:
					case DramevioFeature.MsoJobProcessStep:
					case DramevioFeature.MsoJobProcessStepTemplate:
					case DramevioFeature.MsoAsset:
					case DramevioFeature.MsoAssetType:
					case DramevioFeature.FeedbackSurvey:
					case DramevioFeature.FeedbackSurveyTemplate:
						return false;
					default:
						return true;
			}
		}
	}
}
