/*
 * Holds default review-prompt settings: days before the first and the second review become
 * available, how many declines are allowed, and the review page strings for Android and iOS.
 */
using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Configs
{
	public sealed class
		ReviewConfig :
		UnityConfig< ReviewConfig, JSonSerializationPolicy >
	{
		public const string FILE_URL = "https://configs.example/s/ReviewConfig.json?dl=1";

		public int DaysUntilFirstReviewAvailable = 1;
		public int DaysUntilSecondReviewAvailable = 7;
		public int MaxDeclineCount = 2;
		public string AndroidAppReviewPageUrl = "market://details?id=YOUR_ANDROID_PACKAGE_ID";
		public string IOSAppReviewPageUrl = "https://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_IOS_APP_ID&pageNumber=0&sortOrdering=1&type=Purple+Software&mt=8";
	}
}
