/*
 * Checks the plugin's Module and AndroidCustomAPI from outside: coin price lookups, saved skins
 * and levels, and which Java methods each call reaches. Java calls can only be seen as lines the
 * engine bridge prints to the console, so Log captures that output for a test to search. Tests
 * that change static state, the bridge's answer or the platform, set it back before asserting, so
 * later tests see the defaults even when an assertion fails.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PluginTests
{
	/// <summary>
	/// Swaps Console.Out for a buffer while the action runs; the finally block restores it even if
	/// the action throws, otherwise every later test's output would land in this buffer.
	/// </summary>
	private static string Log(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	[Fact]
	public void CoinPrices()
	{
		Assert.Equal("40000Coins", Module.getCoinPriceStr(2));
		Assert.Equal("", Module.getCoinPriceStr(6));
		Assert.Equal(10000, Module.getCoinPriceInt(1));
		Assert.Equal(0, Module.getCoinPriceInt(0));
	}

	[Fact]
	public void SkinsReadBack()
	{
		Module.SetSkinCache("skin", "red");
		Assert.Equal("red", Module.GetSkinCache("skin"));
		// A key that was never saved is expected to fall back to the plugin's default skin.
		Assert.Equal("bratavan", Module.GetSkinCache("unsaved skin"));
	}

	[Fact]
	public void LevelsReadBack()
	{
		Module.SetLevelNum("level", 7);
		Assert.Equal(7, Module.GetLevelNum("level"));
		Assert.Equal(0, Module.GetLevelNum("unsaved level"));
	}

	[Fact]
	public void AdRequestsCallJava()
	{
		string log = Log(() =>
		{
			Module.isAdShowFailed();
			Module.isAdShowWin();
			Module.isAdShowFailedNative();
			Module.isAdHideFailedNative();
			Module.isRemoveAds();
		});
		Assert.Contains("Java com.kbvtvy.qmei.business.AdBusiness.showIAd()", log);
		Assert.Contains("Java com.vnzwzb.rmhz.business.AdBusiness.showBAd()", log);
		Assert.Contains("Java com.kbvtvy.qmei.business.AdBusiness.showNativeAd()", log);
		Assert.Contains("Java com.kbvtvy.qmei.GameGlobal.hideNativeAd()", log);
		Assert.Contains("Java com.mcftye.ugjn.assist.SDKAssist.onNoAd()", log);
	}

	[Fact]
	public void GameTextsCallJava()
	{
		string log = Log(() =>
		{
			Module.CallShowContinueText("12");
			Module.CallHideContinueText("12");
			Module.CallAndroidShowToast();
		});
		Assert.Contains("Java com.vnzwzb.rmhz.GameGlobal.showText()", log);
		Assert.Contains("Java com.vnzwzb.rmhz.GameGlobal.removeText()", log);
		Assert.Contains("Java com.mcftye.ugjn.base.GameSkin.showTitle()", log);
	}

	[Fact]
	public void RewardLoadedAsksJavaOnAndroidOnly()
	{
		bool ready = false;
		// This is reset to null right after the call, so no later test finds a ready video.
		AndroidJavaObject.answer = true;
		string log = Log(() => ready = Module.isRewardLoaded("main"));
		AndroidJavaObject.answer = null;
		Assert.True(ready);
		Assert.Contains("Java com.kbvtvy.qmei.business.AdBusiness.isVideoReady(main)", log);

		Application.platform = RuntimePlatform.LinuxPlayer;
		log = Log(() => ready = Module.isRewardLoaded("main"));
		Application.platform = RuntimePlatform.Android;
		Assert.False(ready);
		Assert.DoesNotContain("Java", log);
	}

	[Fact]
	public void RewardReachesAppRunner()
	{
		AppRunner runner = new GameObject("AppRunner").AddComponent<AppRunner>();
		Module.InitAndroidCustomAPI();
		Module.isAdShow("video");
		AndroidCustomAPI.instance.OnRewardCall("coins");
		// Expects the isAdShow request and OnRewardCall each to add one watched video.
		Assert.Equal(2, runner.mRewardedVideos);
		Assert.Equal("AndroidCustomAPI", AndroidCustomAPI.instance.gameObject.name);
	}

	[Fact]
	public void ThrowNullThrows()
	{
		Assert.Throws<NullReferenceException>(Module.ThrowNull);
	}
}
