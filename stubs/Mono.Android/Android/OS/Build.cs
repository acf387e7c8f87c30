// Stand-in for Android's android.os.Build: facts about the device, here the machine the stand-in runs on.
namespace Android.OS
{
    public static partial class Build
    {
        /// <summary>What Android answers for a value it does not know.</summary>
        public const string Unknown = "unknown";

        /// <summary>
        /// Host machine's name here, not Android's device model.
        /// </summary>
        public static readonly string Model = System.Environment.MachineName;

        /// <summary>The hardware serial; Android answers Unknown to apps that may not read it.</summary>
        public static readonly string Serial = Unknown;

        public static partial class VERSION
        {
            /// <summary>The API level the stand-in offers: Android 4.4, of the game's time.</summary>
            public static readonly BuildVersionCodes SdkInt = BuildVersionCodes.Kitkat;
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
    }
}
