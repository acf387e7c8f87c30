/*
 * Contract for an Android ad provider: it loads banner and fullscreen ads, owns a FrameLayout view
 * and its layout parameters, reports loading through callbacks and removes its views.
 */
using System;
using Android.Widget;

namespace DrawAStickman.Core
{
    public interface IAdProvider
    {
        void ShowBanner (AdPlacement placement);

		void ShowFullscreen ();

        string AppId { get; set; }

        /// <summary>
        /// AndroidAdService sets this before ShowBanner and adds View to the window when it runs.
        /// </summary>
        Action AdLoadedCallback { get; set; }

        Action AdLoadedFailed { get; set; }

        FrameLayout View { get; set; }

        FrameLayout.LayoutParams LayoutParams { get; set; }

        void RemoveViews ();
    }
}
