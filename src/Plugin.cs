/*
 * Connects Unity game code to Android Java classes and to PlayerPrefs. Most Module helpers log a
 * message, create a Java object for a named class and call one static method on it to show or hide
 * ads or on-screen text, or to ask whether a video is ready. InitAndroidCustomAPI builds a
 * persistent GameObject carrying AndroidCustomAPI, whose Awake stores itself in the static
 * instance. isAdShow goes through that instance to OnRewardCall, which passes the reward to
 * AppRunner.mAppRunner, so InitAndroidCustomAPI must run first.
 */
using System;
using UnityEngine;

internal class Module
{
	public static void isAdShow(string adtype)
	{
		// If InitAndroidCustomAPI has not run, instance is null and this line throws a
		// NullReferenceException.
		AndroidCustomAPI.instance.OnRewardCall(adtype);
	}

	public static void isAdShowFailed()
	{
		Debug.Log("bratavan, kyxFailed");
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.kbvtvy.qmei.business.AdBusiness");
		androidJavaObject.CallStatic("showIAd");
	}

	public static void InitAndroidCustomAPI()
	{
		GameObject gameObject = new GameObject("AndroidCustomAPI");
		// AddComponent runs Awake at once, so instance is set before this method returns.
		gameObject.AddComponent<AndroidCustomAPI>();
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		Debug.Log("bratavan，AndroidCustomAPI");
	}

	public static void isAdShowWin()
	{
		Debug.Log("bratavan, kyxShowWin");
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.vnzwzb.rmhz.business.AdBusiness");
		androidJavaObject.CallStatic("showBAd");
	}

	public static string getCoinPriceStr(int index)
	{
		string result = "";
		// Indices 0 to 5 give the amount followed by "Coins", e.g. 2 gives "40000Coins"; any other
		// index returns an empty string.
		switch (index)
		{
		case 0:
			result = 10000 + "Coins";
			break;
		case 1:
			result = 20000 + "Coins";
			break;
		case 2:
			result = 40000 + "Coins";
			break;
		case 3:
			result = 60000 + "Coins";
			break;
		case 4:
			result = 100000 + "Coins";
			break;
		case 5:
			result = 200000 + "Coins";
			break;
		}
		return result;
	}

	public static int getCoinPriceInt(int index)
	{
		int result = 0;
		// This table starts at 1, so index 3 gives 40000; 0 and anything above 6 give 0.
		switch (index)
		{
		case 1:
			result = 10000;
			break;
		case 2:
			result = 20000;
			break;
		case 3:
			result = 40000;
			break;
		case 4:
			result = 60000;
			break;
		case 5:
			result = 100000;
			break;
		case 6:
			result = 200000;
			break;
		}
		return result;
	}

	public static bool isRewardLoaded(string tag)
	{
		Debug.Log("bratavan, isAvailable");
		// Off Android it reports false without touching JNI.
		if (Application.platform != RuntimePlatform.Android)
		{
			return false;
		}
		AndroidJNIHelper.debug = false;
		using AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.kbvtvy.qmei.business.AdBusiness");
		// The tag is the only argument, and the Java boolean is returned as is.
		return androidJavaClass.CallStatic<bool>("isVideoReady", tag);
	}

	public static void ThrowNull()
	{
		throw new NullReferenceException();
	}

	public static void isRemoveAds()
	{
		Debug.Log("bratavan, RemoveAds");
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.mcftye.ugjn.assist.SDKAssist");
		androidJavaObject.CallStatic("onNoAd");
	}

	public static void CallHideContinueText(string str)
	{
		// The argument is only logged and is not passed to Java.
		Debug.Log("bratavan, try to skin = " + str);
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.vnzwzb.rmhz.GameGlobal");
		androidJavaObject.CallStatic("removeText");
	}

	public static void SetSkinCache(string key, string skin)
	{
		PlayerPrefs.SetString(key, skin);
	}

	public static string GetSkinCache(string key)
	{
		// A key that was never saved returns "bratavan".
		return PlayerPrefs.GetString(key, "bratavan");
	}

	public static void SetLevelNum(string key, int level)
	{
		PlayerPrefs.SetInt(key, level);
	}

	public static int GetLevelNum(string key)
	{
		// Keys never saved read as 0.
		return PlayerPrefs.GetInt(key, 0);
	}

	public static void CallShowContinueText(string score)
	{
		// The score is only logged and is not passed to Java.
		Debug.Log("bratavan, try to skin = " + score);
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.vnzwzb.rmhz.GameGlobal");
		androidJavaObject.CallStatic("showText");
	}

	public static void CallAndroidShowToast()
	{
		Debug.Log("bratavan, call android show toast");
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.mcftye.ugjn.base.GameSkin");
		androidJavaObject.CallStatic("showTitle");
	}

	public static void isAdShowFailedNative()
	{
		Debug.Log("bratavan, kyxFailed native");
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.kbvtvy.qmei.business.AdBusiness");
		androidJavaObject.CallStatic("showNativeAd");
	}

	public static void isAdHideFailedNative()
	{
		Debug.Log("bratavan, kyxFailed native hide");
		using AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.kbvtvy.qmei.GameGlobal");
		androidJavaObject.CallStatic("hideNativeAd");
	}
}
public class AndroidCustomAPI : MonoBehaviour
{
	public static AndroidCustomAPI instance;

	private void Awake()
	{
		// Each new component replaces instance, so the last Awake wins.
		instance = this;
		// The type lives in the global namespace, so the object is named "AndroidCustomAPI".
		gameObject.name = GetType().ToString();
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public void OnRewardCall(string adtype)
	{
		Debug.Log("bratavan, AndroidCustomAPI.OnRewardCallback(), adtype is " + adtype);
		// Every call reaches the same handler whatever adtype holds.
		AppRunner.mAppRunner.HandleRewardedVideoWatched();
	}

	public void OnTestCall(string str)
	{
	}

	public void OnRaffleCall(string adtype)
	{
		// Only logs; unlike OnRewardCall it grants nothing.
		Debug.Log("bratavan, AndroidCustomAPI.OnRewardCallback(), adtype is " + adtype);
	}
}
