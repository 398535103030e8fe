/*
 * Counts watched rewarded videos on the single instance that Awake publishes in a static field.
 */
using UnityEngine;

public class AppRunner : MonoBehaviour
{
	public static AppRunner mAppRunner;

	public int mRewardedVideos;

	private void Awake()
	{
		mAppRunner = this;
	}

	public void HandleRewardedVideoWatched()
	{
		mRewardedVideos++;
		Debug.Log("AppRunner.HandleRewardedVideoWatched(), rewarded videos = " + mRewardedVideos);
	}
}
