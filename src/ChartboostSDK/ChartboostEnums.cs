using UnityEngine;


namespace ChartboostSDK
{
	/// <summary>
	/// Status bar behavior when presenting interstitials/more apps. Ignore - will only be respected starting iOS7.
	/// Respect buttons - will be shown if viaPush is YES. Respect - will always be shown/hidden.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		Ignore,
		RespectButtons,
		Respect
	}

	/// <summary>
	/// UriInvalid is 0, so it is also the default value.
	/// </summary>
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}

	public enum CBLevelType
	{
		/// <summary>
		/// Numbering starts at 1, so OTHER_NONSEQUENTIAL is 5 and 0 has no name.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA,
		CHARACTER_LEVEL,
		OTHER_SEQUENTIAL,
		OTHER_NONSEQUENTIAL
	}
}
