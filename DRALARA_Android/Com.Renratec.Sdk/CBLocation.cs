/*
 * Holds named string constants, each tied by Register to a Java field name, for code that needs
 * one of these location strings. Being const, the values are copied into calling code at compile
 * time. The class is abstract and has an internal constructor, so it cannot be created and can
 * only be derived from within its own assembly, as CBLocationConsts is.
 */
using Android.Runtime;

namespace Com.Renratec.Sdk
{
    [Register("com/renratec/sdk/CBLocation")]
    public abstract class CBLocation
    {
        /// <summary>
        /// Each Register name gives the Java constant the C# constant mirrors; the C# names drop
        /// the underscores and capitalise each word.
        /// </summary>
        [Register("LOCATION_ACHIEVEMENTS")]
        public const string LocationAchievements = "Achievements";

        [Register("LOCATION_DEFAULT")]
        public const string LocationDefault = "Default";

        [Register("LOCATION_GAMEOVER")]
        public const string LocationGameover = "Game Over";

        [Register("LOCATION_GAME_SCREEN")]
        public const string LocationGameScreen = "Game Screen";

        [Register("LOCATION_HOME_SCREEN")]
        public const string LocationHomeScreen = "Home Screen";

        [Register("LOCATION_IAP_STORE")]
        public const string LocationIapStore = "IAP Store";

        [Register("LOCATION_ITEM_STORE")]
        public const string LocationItemStore = "GItem Store";

        [Register("LOCATION_LEADERBOARD")]
        public const string LocationLeaderboard = "Leaderboard";

        [Register("LOCATION_LEVEL_COMPLETE")]
        public const string LocationLevelComplete = "Level Complete";

        [Register("LOCATION_LEVEL_START")]
        public const string LocationLevelStart = "Level Start";

        [Register("LOCATION_MAIN_MENU")]
        public const string LocationMainMenu = "Main Menu";

        [Register("LOCATION_PAUSE")]
        public const string LocationPause = "Pause";

        [Register("LOCATION_QUESTS")]
        public const string LocationQuests = "Quests";

        [Register("LOCATION_QUIT")]
        public const string LocationQuit = "Quit";

        [Register("LOCATION_SETTINGS")]
        public const string LocationSettings = "Settings";

        [Register("LOCATION_STARTUP")]
        public const string LocationStartup = "Startup";

        [Register("LOCATION_TURN_COMPLETE")]
        public const string LocationTurnComplete = "Turn Complete";

        /// <summary>
        /// Internal, so only types in this assembly can derive from CBLocation.
        /// </summary>
        internal CBLocation()
        {
        }
    }
}
