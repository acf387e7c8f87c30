/*
 * Inherits CBLocation's constants under another name; its private constructor blocks creating or
 * subclassing it.
 */
using System;
using Android.Runtime;

namespace Com.Renratec.Sdk
{
    [Obsolete("Use the 'CBLocation' type. This type will be removed in Mono for Android 5.0.")]
    public abstract class CBLocationConsts : CBLocation
    {
        CBLocationConsts()
        {
        }
    }
}
