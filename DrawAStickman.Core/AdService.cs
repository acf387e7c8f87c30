/*
 * Shows ads through a base class and an Android subclass. The base class does nothing and reports
 * fullscreen as unsupported. The Android subclass passes banner and fullscreen requests to an
 * IAdProvider given to its constructor. For a banner, it builds layout parameters that pin the ad
 * to the top or bottom edge and hands them to the provider. It then registers a loaded callback
 * that adds the provider's view to the game activity's window, and only after that asks the
 * provider to load.
 */
using System;
using Microsoft.Xna.Framework;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;

using System.Security.Cryptography;

namespace DrawAStickman.Core
{
    public enum AdPlacement
    {
        Top,
        Bottom
    }

    public class AdService : Java.Lang.Object
    {
        /// <summary>
        /// Backing field for Supported, false until a caller sets it; AndroidAdService overrides
        /// Supported and never reads it.
        /// </summary>
        protected bool _supported = false;
        public virtual bool Supported {
            get {
                return _supported;
            }
            set {
                _supported = value;
            }
        }

        public virtual bool FullscreenSupported {
            get {
                return false;
            }
        }

        public virtual bool HasRewardAd {
            get {
                return true;
            }
        }

        public Action<bool> AdRewarded { get; set; }

        public virtual void ShowFullscreen ()
        {
        }

        public virtual void ShowBanner (AdPlacement placement)
        {
        }

        public virtual void ShowRewardAd ()
        {
        }

        public virtual void Hide ()
        {
        }
    }

    public class AndroidAdService : AdService
    {
        IAdProvider _adProvider;

        public AndroidAdService (IAdProvider adProvider)
        {
            _adProvider = adProvider;
        }

        public override bool FullscreenSupported {
            get {
                return true;
            }
        }

        /// <summary>
        /// Always true; the setter discards the value, so assigning false has no effect here.
        /// </summary>
        public override bool Supported {
            get {
                return true;
            }
            set {
            }
        }

        public override void ShowBanner (AdPlacement placement)
        {
            var layoutParams = new FrameLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // Top gives Top|CenterHorizontal and Bottom gives Bottom|CenterHorizontal, inside a
            // frame that fills the parent.
            layoutParams.Gravity = placement == AdPlacement.Top ? GravityFlags.Top | GravityFlags.CenterHorizontal : GravityFlags.Bottom | GravityFlags.CenterHorizontal;
            _adProvider.LayoutParams = layoutParams;
            // The callback must be set before the provider's ShowBanner runs, because the view
            // joins the window only when the provider reports a load; each call replaces the
            // previous callback.
            _adProvider.AdLoadedCallback = () => Game.Activity.Window.AddContentView (_adProvider.View, layoutParams);
            _adProvider.ShowBanner (placement);
        }

        public override void ShowFullscreen ()
        {
            _adProvider.ShowFullscreen ();
        }

        public override void Hide ()
        {
            // With no provider or no view there is nothing attached, so RemoveViews is not called.
            if (_adProvider != null && _adProvider.View != null) {
                _adProvider.RemoveViews ();
            }
        }
    }
}
