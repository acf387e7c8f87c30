/*
 * Supplies fullscreen interstitial ads from the Renratec SDK at the "Default" location. The
 * constructor hooks the static AndroidEvents lifecycle events, so the SDK starts when the activity
 * raises its create event and then follows each later lifecycle step. ShowFullscreen shows a
 * cached interstitial or asks for one. The nested delegate mutes music while an ad is on screen
 * and recaches after it closes.
 */
using System;
using Android.OS;
using Android.Widget;
using Com.Renratec.Sdk.Libraries;
using Com.Renratec.Sdk.Model;
using DrawAStickman.Core;
using DrawAStickman.Droid;
using Microsoft.Xna.Framework;

using Com.Renratec.Sdk;

public class RenratecAdProvider : IAdProvider
{
	private readonly Microsoft.Xna.Framework.Game _game;
	private Random _random = new Random();

	public RenratecAdProvider(Microsoft.Xna.Framework.Game game)
	{
		_game = game;
		// These hooks must be in place before the activity raises its create event, or the SDK is
		// never started.
		AndroidEvents.OnCreate += OnCreate;
		AndroidEvents.OnDestroy += OnDestroy;
		AndroidEvents.OnStart += OnStart;
		AndroidEvents.OnPause += OnPause;
		AndroidEvents.OnResume += OnResume;
		AndroidEvents.OnStop += OnStop;
	}

	private void OnCreate(Bundle obj)
	{
		// App id and signature come from string resources, and the delegate is set before the
		// SDK's own create call.
		Renratec.StartWithAppId(Microsoft.Xna.Framework.Game.Activity, Microsoft.Xna.Framework.Game.Activity.Resources.GetString(Resource.String.renratec_app), Microsoft.Xna.Framework.Game.Activity.Resources.GetString(Resource.String.renratec_sig));
		Renratec.LoggingLevel = CBLogging.Level.All;
		Renratec.SetDelegate(new ChartDelegate(this));
		if (Microsoft.Xna.Framework.Game.Activity != null)
			Renratec.OnCreate(Microsoft.Xna.Framework.Game.Activity);
	}

	private void OnDestroy()
	{
		if (Microsoft.Xna.Framework.Game.Activity != null)
			Renratec.OnDestroy(Microsoft.Xna.Framework.Game.Activity);
	}

	private void OnStart()
	{
		if (Microsoft.Xna.Framework.Game.Activity != null)
			Renratec.OnStart(Microsoft.Xna.Framework.Game.Activity);
		// Caching on each start means an ad may be ready by the first fullscreen request.
		Renratec.CacheInterstitial("Default");
	}

	private void OnResume()
	{
		if (Microsoft.Xna.Framework.Game.Activity != null)
			Renratec.OnResume(Microsoft.Xna.Framework.Game.Activity);
	}

	private void OnPause()
	{
		if (Microsoft.Xna.Framework.Game.Activity != null)
			Renratec.OnPause(Microsoft.Xna.Framework.Game.Activity);
	}

	private void OnStop()
	{
		if (Microsoft.Xna.Framework.Game.Activity != null)
			Renratec.OnStop(Microsoft.Xna.Framework.Game.Activity);
	}

	public void ShowBanner(AdPlacement placement)
	{
	}

	public void ShowFullscreen()
	{
		try
		{
			// Without a cached ad this call shows nothing and only requests one for a later call.
			if (Renratec.HasInterstitial("Default"))
				Renratec.ShowInterstitial("Default");
			else
				Renratec.CacheInterstitial("Default");
		}
		catch(Exception ex)
		{
		}
	}

	internal class ChartDelegate : RenratecDelegate
	{
		private RenratecAdProvider _parent;
		/// <summary>
		/// Set only when this delegate muted the music, so dismissal restores sound the player had
		/// on and leaves music the player muted alone.
		/// </summary>
		private bool _unMute;
		private bool _completedReward;

		public ChartDelegate(RenratecAdProvider parent)
		{
			_parent = parent;
		}

		public override void DidDisplayInterstitial(string location)
		{
			var gd = _parent._game.Services.GetService<GameDataManager>();
			if (gd.GameData.MusicMuted == false)
			{
				gd.MuteMusic();
				_unMute = true;
			}
		}

		public override void DidFailToLoadInterstitial(string location, CBError.CBImpressionError error)
		{
			if (null != _parent.AdLoadedFailed)
				_parent.AdLoadedFailed();
		}

		public override void DidDismissInterstitial(string location)
		{
			var gd = _parent._game.Services.GetService<GameDataManager>();
			if (_unMute)
			{
				gd.UnmuteMusic();
				_unMute = false;
			}
			Renratec.CacheInterstitial("Default");
		}

		public override void DidCacheInterstitial(string location)
		{
		}
	}

	public string AppId { get; set; }

	public Action AdLoadedCallback { get; set; }

	public Action AdLoadedFailed { get; set; }

	public FrameLayout View { get; set; }

	public FrameLayout.LayoutParams LayoutParams { get; set; }

	public void RemoveViews()
	{
	}
}
