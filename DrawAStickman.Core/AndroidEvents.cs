/*
 * Relays Android activity lifecycle callbacks to any code that subscribes, through static events.
 * The activity calls the matching Invoke method, and every handler attached to that event runs in
 * subscription order. Each event is backed by a private static delegate, so handlers belong to the
 * process rather than to one activity instance. Firing an event with no subscribers does nothing.
 * InvokeOnDestroy runs the destroy handlers and then detaches every handler from every event, so
 * code must subscribe again for a later activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace DrawAStickman.Core
{
    public static class AndroidEvents
    {
        /// <summary>
        /// Each field is null until a handler is added and returns to null when the last one is
        /// removed.
        /// </summary>
        static Action _onResume, _onPause, _onStart, _onStop, _onDestroy;
        static Action<Bundle> _onCreate,
                          _onSaveInstanceState;
        static Action<int, Result, Intent> _onActivityResult;
        static Action<Intent> _onNewIntent;

        /// <summary>
        /// Custom add/remove accessors allow only subscribing and unsubscribing from outside, so
        /// firing goes through the Invoke methods below.
        /// </summary>
        public static event Action<Intent> OnNewIntent {
            add {
                _onNewIntent += value;
            }
            remove {
                _onNewIntent -= value;
            }
        }

        public static event Action<int, Result, Intent> OnActivityResult {
            add {
                _onActivityResult += value;
            }
            remove {
                _onActivityResult -= value;
            }
        }

        public static event Action<Bundle> OnCreate {
            add {
                _onCreate += value;
            }
            remove {
                _onCreate -= value;
            }
        }

        public static event Action<Bundle> OnSaveInstanceState {
            add {
                _onSaveInstanceState += value;
            }
            remove {
                _onSaveInstanceState -= value;
            }
        }

        public static event Action OnResume {
            add {
                _onResume += value;
            }
            remove {
                _onResume -= value;
            }
        }

        public static event Action OnPause {
            add {
                _onPause += value;
            }
            remove {
                _onPause -= value;
            }
        }

        public static event Action OnStart {
            add {
                _onStart += value;
            }
            remove {
                _onStart -= value;
            }
        }

        public static event Action OnStop {
            add {
                _onStop += value;
            }
            remove {
                _onStop -= value;
            }
        }

        public static event Action OnDestroy {
            add {
                _onDestroy += value;
            }
            remove {
                _onDestroy -= value;
            }
        }

        public static void InvokeNewIntent (Intent intent)
        {
            _onNewIntent?.Invoke (intent);
        }

        /// <summary>
        /// Hands the request code, result code and intent unchanged to each handler.
        /// </summary>
        public static void InvokeActivityResult (int requestCode, Result resultCode, Intent intent)
        {
            _onActivityResult?.Invoke (requestCode, resultCode, intent);
        }

        public static void InvokeOnCreate (Bundle bundle)
        {
            _onCreate?.Invoke (bundle);
        }

        public static void InvokeOnSaveInstanceState (Bundle bundle)
        {
            _onSaveInstanceState?.Invoke (bundle);
        }

        public static void InvokeOnResume ()
        {
            _onResume?.Invoke ();
        }

        public static void InvokeOnPause ()
        {
            _onPause?.Invoke ();
        }

        public static void InvokeOnStart ()
        {
            _onStart?.Invoke ();
        }

        public static void InvokeOnStop ()
        {
            _onStop?.Invoke ();
        }

        public static void InvokeOnDestroy ()
        {
            // Destroy handlers run before the reset so they still fire. If one throws, the later
            // handlers and the clearing below are skipped.
            _onDestroy?.Invoke ();
            // Dropping every delegate releases all subscriber references, so a new activity starts
            // with no handlers from the old one.
            _onNewIntent = null;
            _onActivityResult = null;
            _onSaveInstanceState = null;
            _onCreate = null;
            _onDestroy = null;
            _onStop = null;
            _onStart = null;
            _onPause = null;
            _onResume = null;
        }
    }
}
