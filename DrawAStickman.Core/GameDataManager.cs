/*
 * Keeps the player's saved progress and per-session game state, and keeps it in step with what
 * happens in play. It loads and saves XML files through IFileService and answers messenger topics
 * for achievements, collectibles, map paths, links, store purchases, power-ups and the tutorial.
 * It publishes GlobalEvents back so that UI and analytics can react. The constructor calls NewGame
 * to set defaults, and LoadGame then replaces them with whatever the save files hold. GameData,
 * TrackerData, Achievements, LevelArrowStates and PowerUpsOwned are shared public state that many
 * handlers change in place. Changes reach disk only when one of the Save methods runs, and
 * SaveGame also writes the tracker.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Android.Content;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using Com.Google.Analytics.Tracking.Android;
using System.Threading.Tasks;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Every field here is public, so other components read and change game state directly.
    /// Anything they change is written to disk only when one of the Save methods is called
    /// afterwards.
    /// </summary>
    public class GameDataManager : GameComponent
    {


        /// <summary>
        /// The Game must already have the messenger, file, language and purchase services
        /// registered, because they are resolved here before anything else runs. A missing
        /// PurchaseService would fail at the GetPurchases call.
        /// </summary>
        public GameDataManager(Game game)
            : base(game)
        {
            _messenger = Game.Services.GetService<IMessengerHub>();
            _fileService = Game.Services.GetService<IFileService>();
            _languageService = Game.Services.GetService<ILanguageService>();
            _purchaseService = Game.Services.GetService<PurchaseService>();
            InAppPurchases = new Dictionary<string, Purchase>();
            // Wait blocks construction until the continuation has run. InAppPurchases is replaced
            // only on a clean completion. On a fault or cancel it stays the empty dictionary
            // created just above.
            _purchaseService.GetPurchases(PurchaseIDs.AllPurchases).ContinueWith(t =>
            {
                if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled)
                {
                    InAppPurchases = t.Result;
                }
            }).Wait();
            // NewGame fills GameData, LevelArrowStates and PowerUpsOwned with defaults, so
            // handlers work before LoadGame runs. LoadGame then replaces these from disk.
            NewGame();
            // LevelsUnlocked starts as an empty list because OnShowPathMessage calls Contains and
            // Add on it with no null check. This matters when no tracker file is ever loaded.
            TrackerData = new TrackerData
            {
                LevelsUnlocked = new List<string>()
            };
            Achievements = new AchievementData();

            // LoadGame only copies saved flags into achievements already held in AchievementList.
            // The set of achievements therefore comes from this initialized object, not from the
            // file.
            Achievements.Initialize();

            Random = new Random();

            // Each serializer is built once here and reused by every save and load of its type.
            // The node serializer reads the older nodes-only files and assets, while the stickman
            // serializer reads the newer nodes-plus-colors format.
            _gameDataSerializer = new XmlSerializer(typeof (SaveGameData));
            _trackerDataSerializer = new XmlSerializer(typeof (TrackerData));
            _achievementDataSerializer = new XmlSerializer(typeof (List<Achievement>));
            _nodeSerializer = new XmlSerializer(typeof (List<List<Vector2>>));
            _stickmanSerializer = new XmlSerializer(typeof (StickmanSave));

            // Holds ten flags. ResetLevelCounters clears them in place, so the array length stays
            // ten.
            PuzzlePhrase = new bool[10];

            //messeges
            _messenger.Subscribe<GlobalMessage>("achievement", OnAchievementMessage);
            // Each topic maps to one handler, and Dispose unsubscribes the same topic and handler
            // pairs. A subscription added here needs a matching Unsubscribe there.
            _messenger.Subscribe<GlobalMessage>("link", OnLinkMessage);
            _messenger.Subscribe<GlobalMessage>("puzzle", OnPuzzleMessage);
            _messenger.Subscribe<GlobalMessage>("colorbuddy", OnColorBuddyMessage);
            _messenger.Subscribe<GlobalMessage>("page", OnPageMessage);
            _messenger.Subscribe<GlobalMessage>("showpath", OnShowPathMessage);
            _messenger.Subscribe<GlobalMessage>("unlockpath", OnUnlockPathMessage);

            // These topics drive purchases, power-ups and the tutorial. Purchase results arrive
            // asynchronously, and the power-up topic can forward to the purchase topic.
            _messenger.Subscribe<GlobalMessage>("purchase", OnPurchaseMessage);
            _messenger.Subscribe<GlobalMessage>("powerup", OnPowerUpMessage);
            _messenger.Subscribe<GlobalMessage>("tutorial", OnTutorialMessage);
        }

        private readonly IMessengerHub _messenger;
        private readonly IFileService _fileService;
        private readonly PurchaseService _purchaseService;

        //xml serializers
        private readonly XmlSerializer _gameDataSerializer;
        private readonly XmlSerializer _trackerDataSerializer;
        private readonly XmlSerializer _achievementDataSerializer;
        private readonly XmlSerializer _nodeSerializer;
        private readonly XmlSerializer _stickmanSerializer;
        private readonly ILanguageService _languageService;

        #region Constants

        public const string GameName = "DrawAStickMan";
        /// <summary>
        /// These file names go to IFileService. The Old* files hold only nodes. LoadGame reads them
        /// as a fallback when the new format yields nothing, and DeleteGame removes both formats.
        /// </summary>
        public const string GameSaveFile = "savegame.xml";
        public const string TrackerFile = "tracker.xml";
        public const string AchievementsSaveFile = "achievements.xml";
        public const string OldStickmanSaveFile = "stickman.xml";
        public const string OldFriendSaveFile = "friend.xml";
        public const string StickmanSaveFile = "stickmanSave.xml";
        public const string FriendSaveFile = "friendSave.xml";
        /// <summary>
        /// This value is stamped onto GameData, TrackerData and Achievements when they are saved.
        /// LoadGame compares it against the tracker file's version.
        /// </summary>
        public const string Version = "1.3";

        /// <summary>
        /// Caps PagesCollected. It is also the unlock count used by AllLevelsUnlocked and by the
        /// EpicStickman check in OnShowPathMessage.
        /// </summary>
        public const int PageMax = 12;
        public const int PageCollectMax = 6;
        public const short TotalLevelsOnMap = 13;
        public const short TotalLevels = 15;
        /// <summary>
        /// Threshold for PuzzleFinished and PuzzleMaster. SolvePuzzle adds exactly this many
        /// pieces.
        /// </summary>
        public const short TotalPuzzlePieces = 13;
        /// <summary>
        /// The DiamondBuddy achievement and AllColorBuddiesFound are both reached at this many
        /// distinct buddies.
        /// </summary>
        public const short TotalDiamondBuddies = 15;
        /// <summary>
        /// Diamond prices for the "buycolors" and "buypuzzle" power-up events. Each is checked
        /// against GameData.Diamonds before SubtractDiamonds runs.
        /// </summary>
        public const int AllColorsCost = 100;
        public const int PuzzleUnlockCost = 100;
        #endregion

        #region Game Variables

        /// <summary>
        /// NewGame and LoadGame replace this object wholesale. Code that keeps a reference to an
        /// old GameData will not see later changes.
        /// </summary>
        public SaveGameData GameData;
        public TrackerData TrackerData;
        public AchievementData Achievements;
        /// <summary>
        /// Keys are "from&gt;to" path names, and values are "appear" or "default". XmlSerializer
        /// cannot write a Dictionary, so SaveGame copies it into GameData.LevelArrowStates as a
        /// list and LoadGame rebuilds it.
        /// </summary>
        public Dictionary<string, string> LevelArrowStates;
        /// <summary>
        /// UsePowerUp calls Stickman.Revive, so this must be assigned before a revive is used.
        /// </summary>
        public PlayerComponent Stickman;
        /// <summary>
        /// Each inner list is one group of points, paired by index with a color in StickmanColors.
        /// Null means no drawing: loaders turn an empty outer list, or an empty first inner list,
        /// into null.
        /// </summary>
        public List<List<Vector2>> StickmanNodes;
        public List<Color> StickmanColors;
        public List<List<Vector2>> FriendNodes;
        public List<Color> FriendColors;
        /// <summary>
        /// GiveRandomHints uses this to pick which unpurchased hints to give.
        /// </summary>
        public Random Random;
        public bool[] PuzzlePhrase;
        /// <summary>
        /// Level name compared against literals such as "bosslevel" and "firelevel" in achievement
        /// checks, and sent as the analytics label.
        /// </summary>
        public string CurrentLevel;
        public DeathType LastDeathType;
        /// <summary>
        /// Set by OnShowPathMessage to the destination of the path just shown, or "default" when
        /// the path has no '&gt;'.
        /// </summary>
        public string JustUnlocked;

        /// <summary>
        /// Uppercased display strings for the most recent achievement. EarnAchievement sets only
        /// the name and icon, while SetCurrentAchievementStrings sets all four.
        /// </summary>
        public string AchievementName;
        public string AchievementIcon;
        public string AchievementPoints;
        public string AchievementDescription;

        /// <summary>
        /// Flag for the review prompt. Nothing in this class reads or persists it, so it resets
        /// with each new instance.
        /// </summary>
        public bool ReviewNagShown;

        // Level Stats
        public int ArmakillosOnCurrentLevel;
        /// <summary>
        /// These totals are compared with the matching counters below using "&gt;=".
        /// ResetLevelCounters sets them to zero, so while a total is still zero the first matching
        /// event already meets the check: done 1 &gt;= total 0.
        /// </summary>
        public int DragonEggsOnCurrentLevel;
        public int FlowersOnCurrentLevel;
        public int ContainersOnCurrentLevel;
        public int TorchesOnCurrentLevel;
        public int PumpkinsOnCurrentLevel;
        public int ZombiesOnCurrentLevel;

        public int ZombiesDazedOnLevelStart; // Doesn't get reset on level restart. 

        /// <summary>
        /// Counters that OnAchievementMessage increments for the current level. ResetLevelCounters
        /// zeroes them, and the matching TrackerData counters keep the lifetime totals.
        /// </summary>
        public int ArmakillosKilledOnCurrentLevel;
        public int BunniesKilledOnCurrentLevel;
        public int DragonsHatchedOnCurrentLevel;
        public int FlowersGrownOnCurrentLevel;
        public int ContainersOpenedOnCurrentLevel;
        public int TorchesLitOnCurrentLevel;
        /// <summary>
        /// Incremented on "zombiedazed" and zeroed by ResetLevelCounters. Unlike
        /// ZombiesDazedOnLevelStart, it tracks the current play-through.
        /// </summary>
        public int ZombiesDazedOnLevelPlayThrough;
        public int RaincloudsDrawnOnCurrentLevel;

        /// <summary>
        /// Filled by the constructor from PurchaseService for every ID in PurchaseIDs.AllPurchases,
        /// keyed by purchase ID.
        /// </summary>
        public Dictionary<string, Purchase> InAppPurchases;
        public bool BuyScreenVisible;
        public bool DiamondStoreVisible;
        /// <summary>
        /// Cleared by ResetLevelCounters along with BuyScreenVisible and LevelJustCompleted.
        /// </summary>
        public bool SpotlightsFinished;

        /// <summary>
        /// NewGame gives every PowerUp value an entry, so the indexer in UsePowerUp finds one.
        /// LoadGame rebuilds the dictionary from the save and contains only the keys that were
        /// written.
        /// </summary>
        public Dictionary<PowerUp, int> PowerUpsOwned;
        public bool PowerUpStoreVisible;
        /// <summary>
        /// Set true while a store purchase task runs. Each continuation in OnPurchaseMessage sets
        /// it back to false on both success and failure.
        /// </summary>
        public bool Spinning;

        /// <summary>
        /// Set by CompleteLevel on a level's first completion and cleared by ResetLevelCounters.
        /// </summary>
        public bool LevelJustCompleted;

        #endregion
        /// <summary>
        /// Each collected page counts as two and the result is capped at PageMax. For example, 4
        /// pages give 8, while 7 pages give 14, which is capped to 12.
        /// </summary>
        public int PagesCollected
        {
            get
            {
                var pages = GameData.Pages.Count*2;
                if (pages > PageMax)
                {
                    pages = PageMax;
                }
                return pages;
            }
        }
        /// <summary>
        /// True once GameData.LevelsUnlocked holds 12 or more names, reusing PageMax as the count.
        /// </summary>
        public bool AllLevelsUnlocked
        {
            get { return GameData.LevelsUnlocked.Count >= PageMax; }
        }
        public bool AllColorBuddiesFound
        {
            get { return GameData.DiamondBuddies.Count >= TotalDiamondBuddies; }
        }
        public bool PuzzleFinished
        {
            get { return GameData.PuzzlePieces.Count >= TotalPuzzlePieces; }
        }
        /// <summary>
        /// Formatted with the current culture, for example "3/13". A null or empty PuzzlePieces
        /// list gives "0/13".
        /// </summary>
        public string PuzzleStats
        {
            get
            {
                if (GameData.PuzzlePieces != null && GameData.PuzzlePieces.Count > 0)
                {
                    return GameData.PuzzlePieces.Count.ToString(CultureInfo.CurrentCulture) + "/" + TotalPuzzlePieces.ToString(CultureInfo.CurrentCulture);
                }
                return "0/" + TotalPuzzlePieces.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Counts earned entries over all entries, for example "5/40". Returns an empty string when
        /// AchievementList is null.
        /// </summary>
        public string AchievementStats
        {
            get
            {
                if (Achievements.AchievementList != null)
                {
                    int earnedAchievementCount = 0;
                    foreach (var achievement in Achievements.AchievementList)
                    {
                        if (achievement.Value.IsEarned)
                            earnedAchievementCount++;
                    }
                    return earnedAchievementCount + "/" + Achievements.AchievementList.Count;
                }
                return "";
            }
        }

        /// <summary>
        /// Reset to 1 by NewGame.
        /// </summary>
        public int PageCurrent = 1;

        /// <summary>
        /// Deletes the game save and both formats of stickman and friend files, then resets memory
        /// through NewGame. The tracker and achievements files are kept, and the method returns
        /// true whatever the deletes did.
        /// </summary>
        public bool DeleteGame()
        {
            _fileService.Delete(GameSaveFile);
            _fileService.Delete(OldStickmanSaveFile);
            _fileService.Delete(OldFriendSaveFile);
            _fileService.Delete(StickmanSaveFile);
            _fileService.Delete(FriendSaveFile);
            NewGame();
            return true;
        }

        /// <summary>
        /// Only GameData, the drawings, LevelArrowStates, PowerUpsOwned, LastDeathType and
        /// PageCurrent are reset. TrackerData, Achievements and the level counters are left as they
        /// are.
        /// </summary>
        public void NewGame()
        {
            GameData = new SaveGameData
                           {
                               PuzzlePieces = new List<string>(),
                               DiamondBuddies = new List<string>(),
                               LevelsCompleted = new List<string>(),
                               LevelsUnlocked = new List<string>(),
                               LevelRewardsRecieved = new List<string>(),
                               Pages = new List<string>(),
                               HintsPurchased = new List<string>(),
                               DrawPacksOwned = new List<int> {1}


                           };

            StickmanNodes = null;
            FriendNodes = null;

            LevelArrowStates = new Dictionary<string, string>();

            PowerUpsOwned = new Dictionary<PowerUp, int>();
            // Every value of the PowerUp enum gets a key. A new game starts with 3 revives and
            // zero of every other power-up.
            foreach (PowerUp powerUp in Enum.GetValues(typeof(PowerUp)))
            {
                if (powerUp == PowerUp.Revive)
                {
                    PowerUpsOwned.Add(powerUp, 3);
                }
                else
                {
                    PowerUpsOwned.Add(powerUp, 0);
                }
            }
            LastDeathType = DeathType.Generic;

            PageCurrent = 1;
        }

        /// <summary>
        /// Rebuilds the serializable lists from the dictionaries on every call, writes the save
        /// file, then writes the tracker too. Callers of SaveGame never need a separate
        /// SaveTracker.
        /// </summary>
        public void SaveGame()
        {
            Logger.Log("Saving Game Data");
            GameData.Version = Version;

            GameData.LevelArrowStates = new List<StringString>();
            GameData.PowerUpsOwned = new List<PowerUpsInt>();

            // The lists are created fresh just above, so entries from the last save are not
            // repeated. LoadGame adds these pairs back with Dictionary.Add.
            foreach (var arrow in LevelArrowStates.Keys)
            {
                GameData.LevelArrowStates.Add(new StringString { Key = arrow, Value = LevelArrowStates[arrow] });
            }

            foreach (var powerUp in PowerUpsOwned.Keys)
            {
                GameData.PowerUpsOwned.Add(new PowerUpsInt { Key = powerUp, Value = PowerUpsOwned[powerUp] });
            }

            _fileService.Write(GameSaveFile, stream => _gameDataSerializer.Serialize(stream, GameData));

            SaveTracker();
        }

        public void SaveTracker()
        {
            Logger.Log("Saving Tracker Data");
            TrackerData.Version = Version;

            _fileService.Write(TrackerFile, stream => _trackerDataSerializer.Serialize(stream, TrackerData));
        }

        /// <summary>
        /// Writes the current nodes and colors together in the newer format. LoadGame reads this
        /// file before falling back to the old nodes-only file.
        /// </summary>
        public void SaveStickman(Rectangle bounds)
        {
            var stickmanToSave = new StickmanSave {Nodes = StickmanNodes, Colors = StickmanColors};
            Logger.Log("Saving Stickman");
            _fileService.Write(StickmanSaveFile, stream => _stickmanSerializer.Serialize(stream, stickmanToSave));
        }

        /// <summary>
        /// Same format as SaveStickman, but for the friend drawing and FriendSaveFile.
        /// </summary>
        public void SaveFriend()
        {
            var friendToSave = new StickmanSave { Nodes = FriendNodes, Colors = FriendColors };
            Logger.Log("Saving Friend");
            _fileService.Write(FriendSaveFile, stream => _stickmanSerializer.Serialize(stream, friendToSave));
        }

        /// <summary>
        /// The serializer expects a List&lt;Achievement&gt;, so the dictionary values are copied
        /// into a list first. The ID inside each Achievement is what LoadGame uses to match them
        /// back.
        /// </summary>
        public void SaveAchievements()
        {
            Logger.Log("Saving Achievements");
            Achievements.Version = Version;
            var tempAchievements = new List<Achievement>();
            foreach (var achievement in Achievements.AchievementList.Values)
            {
                tempAchievements.Add(achievement);
            }
            _fileService.Write(AchievementsSaveFile, stream => _achievementDataSerializer.Serialize(stream, tempAchievements));
        }

        /// <summary>
        /// Deletes the file and rebuilds a fresh, initialized AchievementData. TrackerData is
        /// untouched, so counts such as TreesChopped can re-earn count-based achievements on the
        /// next event.
        /// </summary>
        public bool DeleteAchievements()
        {
            _fileService.Delete(AchievementsSaveFile);
            Achievements = new AchievementData();
            Achievements.Initialize();
            return true;
        }

        /// <summary>
        /// Looks up localized text with the keys "achievementName_" plus ID and
        /// "achievementDescription_" plus ID, and uppercases every value with invariant rules.
        /// </summary>
        public void SetCurrentAchievementStrings(Achievement achievement)
        {
            AchievementName = _languageService.GetString("achievementName_" + achievement.ID).ToUpperInvariant();
            AchievementDescription = _languageService.GetString("achievementDescription_" + achievement.ID).ToUpperInvariant();
            AchievementPoints = achievement.Points.ToString(CultureInfo.InvariantCulture).ToUpperInvariant();
            AchievementIcon = achievement.Icon;
        }

        /// <summary>
        /// A null or already-earned achievement does nothing, so repeated triggers are harmless. On
        /// a first earn, both files are saved before "achievementget" is published on the "state"
        /// topic.
        /// </summary>
        public void EarnAchievement(Achievement achievement)
        {
            if (achievement != null)
            {
                if (!achievement.IsEarned)
                {
                    achievement.IsEarned = true;
                    SaveAchievements();
                    SaveGame();
                    AchievementName = _languageService.GetString("achievementName_" + achievement.ID).ToUpperInvariant (); 
                    AchievementIcon = achievement.Icon;
                    _messenger.Publish("state", new GlobalMessage(this, "achievementget"));
                }
            }
        }

        /// <summary>
        /// Dispatches on the event name, and names not listed are ignored. Several cases first bump
        /// a lifetime TrackerData counter and a per-level counter, then test thresholds.
        /// </summary>
        private void OnAchievementMessage(GlobalMessage message)
        {
            var achievementName = message.Event.Name;

            switch (achievementName)
            {
                case "beelad":
                    EarnAchievement(Achievements.BeeLad);
                    break;
                case "piratelad":
                    EarnAchievement(Achievements.PirateLad);
                    break;
                case "tentaclesdefeated":
                    // Earned only if no armakillo was killed on the current level before this
                    // event arrived.
                    if (ArmakillosKilledOnCurrentLevel == 0) EarnAchievement(Achievements.StickPacifist);
                    break;
                case "lavalad":
                    EarnAchievement(Achievements.LavaLad);
                    break;
                case "blastoff":
                    EarnAchievement(Achievements.Blastoff);
                    break;
                case "cowabunga":
                    EarnAchievement(Achievements.CowabungaDude);
                    break;
                case "treechop":
                    // The lifetime count lives in TrackerData. It reaches disk when something
                    // later saves, for example the SaveGame inside EarnAchievement. The 50th chop
                    // earns the first achievement and the 500th earns the second.
                    TrackerData.TreesChopped += 1;
                    if (TrackerData.TreesChopped >= 50) EarnAchievement(Achievements.Lumberjack);
                    if (TrackerData.TreesChopped >= 500) EarnAchievement(Achievements.PaulBunyan);
                    break;
                case "chestappear":
                    if (CurrentLevel == "lavalevel") EarnAchievement(Achievements.TreasureHunter);
                    break;
                case "torchlit":
                    ++TrackerData.TorchesLit;
                    ++TorchesLitOnCurrentLevel;
                    // Requires the boss level and every counted torch lit. With
                    // TorchesOnCurrentLevel at 3, the third "torchlit" earns it.
                    if (CurrentLevel == "bosslevel" && TorchesLitOnCurrentLevel >= TorchesOnCurrentLevel)
                    {
                        EarnAchievement(Achievements.SconceBoss);
                    }
                    break;
                case "trollwrangler":
                    EarnAchievement(Achievements.TrollWrangler);
                    break;
                case "dragonhatched":
                    ++TrackerData.DragonsHatched;
                    ++DragonsHatchedOnCurrentLevel;
                    // Per-level egg count against the per-level total. This only counts on
                    // "dragonlevel", while the lifetime DragonsHatched grows on any level.
                    if (CurrentLevel == "dragonlevel" && DragonsHatchedOnCurrentLevel >= DragonEggsOnCurrentLevel)
                    {
                        EarnAchievement(Achievements.WhereAreMyDragons);
                    }
                    break;
                case "flowergrow":
                    ++TrackerData.FlowersGrown;
                    ++FlowersGrownOnCurrentLevel;
                    if (CurrentLevel == "cloudlevel" && FlowersGrownOnCurrentLevel >= FlowersOnCurrentLevel)
                    {
                        EarnAchievement(Achievements.RainyDay);
                    }
                    break;
                case "zarpdefeated":
                    EarnAchievement(Achievements.QuickDrawVengeance);
                    break;
                case "zombiedazed":
                    ++ZombiesDazedOnLevelPlayThrough;
                    break;
                case "armakillokill":
                    ++TrackerData.ArmakillosKilled;
                    ++ArmakillosKilledOnCurrentLevel;
                    // Because the lifetime total is checked against 1, the first armakillo kill in
                    // any level earns MonsterSlayer.
                    if (TrackerData.ArmakillosKilled >= 1) EarnAchievement(Achievements.MonsterSlayer);
                    if (CurrentLevel == "cannonlevel" && ArmakillosKilledOnCurrentLevel >= ArmakillosOnCurrentLevel)
                    {
                        EarnAchievement(Achievements.StickAvenger);
                    }
                    break;
                case "containeropened":
                    ++TrackerData.ContainersOpened;
                    ++ContainersOpenedOnCurrentLevel;

                    // Per-level completion on the dock level, independent of the lifetime
                    // thresholds of 100 and 500 checked below.
                    if (CurrentLevel == "docklevel" && ContainersOpenedOnCurrentLevel >= ContainersOnCurrentLevel)
                    {
                        EarnAchievement(Achievements.CustomsInspector);
                    }

                    if (TrackerData.ContainersOpened >= 100) EarnAchievement(Achievements.Thorough);
                    if (TrackerData.ContainersOpened>= 500) EarnAchievement(Achievements.VeryThorough);
                    break;
                case "bunnykill":
                    ++TrackerData.BunniesKilled;
                    ++BunniesKilledOnCurrentLevel;
                    break;
                // Also marks "puzzlelevel" complete, which raises its analytics event and sets
                // LevelJustCompleted on the first time.
                case "everyday":
                    EarnAchievement(Achievements.Everyday);
                    CompleteLevel("puzzlelevel");
                    break;
            }
        }

        /// <summary>
        /// Earned once the tracker shows at least one fire, cloud, axe and key drawn. Callers
        /// invoke this after updating those counters.
        /// </summary>
        public void CheckForPencilMaster()
        {
            if (!Achievements.PencilMaster.IsEarned)
            {
                if (TrackerData.FiresDrawn > 0 && TrackerData.CloudsDrawn > 0 && TrackerData.AxesDrawn > 0 &&
                    TrackerData.KeysDrawn > 0)
                {
                    EarnAchievement(Achievements.PencilMaster);
                }
            }
        }

        /// <summary>
        /// Reads a bundled Android asset named file plus ".xml" in the newer stickman format. The
        /// friend flag selects which drawing is replaced, and allOrange gives the friend one orange
        /// color per point group in place of the stored colors.
        /// </summary>
        public void LoadStickmanAsset(string file, bool friend = false, bool allOrange = false)
        {

            using (Stream stream = Game.Activity.Assets.Open(file + ".xml"))
            {
                var loadedStickman = (StickmanSave)_stickmanSerializer.Deserialize(stream);
                if (!friend)
                {
                    StickmanNodes = loadedStickman.Nodes;
                    StickmanColors = loadedStickman.Colors;
                    if (StickmanNodes != null)
                    {
                        // Normalizes to null when there are no groups or the first group is empty.
                        // Elsewhere null is what marks a missing drawing.
                        if (StickmanNodes.Count == 0) StickmanNodes = null;
                        else
                        {
                            if (StickmanNodes.First().Count == 0) StickmanNodes = null;
                        }
                    }
                }
                else
                {
                    FriendNodes = loadedStickman.Nodes;
                    if (!allOrange)
                    {
                         FriendColors = loadedStickman.Colors;
                    }
                    else
                    {
                        FriendColors = new List<Color>(Enumerable.Repeat(Colors.StickmanOrange, FriendNodes.Count));
                    }
                    if (FriendNodes != null)
                    {
                        if (FriendNodes.Count == 0) FriendNodes = null;
                        else
                        {
                            if (FriendNodes.First().Count == 0) FriendNodes = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a bundled asset in the older format, which holds only point groups. The result is
        /// returned without the empty-to-null normalization the other loaders apply.
        /// </summary>
        public List<List<Vector2>> LoadStickmanNodes(string file)
        {
            Logger.Log("Loading Stickman Nodes: " + file);
            using (Stream stream = Game.Activity.Assets.Open(file + ".xml"))
            {
                return (List<List<Vector2>>) _nodeSerializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Reads each file through IFileService and applies it in order: game, tracker,
        /// achievements, then drawings, with old-format fallbacks. Lists missing from the
        /// deserialized GameData are filled in at the end.
        /// </summary>
        public void LoadGame()
        {
            _fileService.Read(GameSaveFile, stream =>
                                                {
                                                    GameData = (SaveGameData)_gameDataSerializer.Deserialize(stream);

                                                    // The dictionaries are rebuilt from the serialized
                                                    // lists. Dictionary.Add throws if the file holds the
                                                    // same key twice.
                                                    LevelArrowStates = new Dictionary<string, string>();
                                                    foreach (var stuff in GameData.LevelArrowStates)
                                                    {
                                                        LevelArrowStates.Add(stuff.Key, stuff.Value);
                                                    }

                                                    PowerUpsOwned = new Dictionary<PowerUp, int>();
                                                    foreach (var stuff in GameData.PowerUpsOwned)
                                                    {
                                                        PowerUpsOwned.Add(stuff.Key, stuff.Value);
                                                    }

                                                    // Analytics setup is wrapped in a catch-all, so a
                                                    // missing Tracker service or tracker error never
                                                    // stops loading. Dimension 1 is set to "Paid" or
                                                    // "Free", and dimension 2 to the user ID.
                                                    try
                                                    {
                                                        var tracker = Game.Services.GetService<Tracker>();
                                                        tracker.SetCustomDimension(1, (GameData.PaidUser ? "Paid" : "Free")); 
                                                        
                                                        if (string.IsNullOrEmpty(GameData.UserId))
                                                        {
                                                            // Generated once as 32 hex digits without hyphens,
                                                            // the "N" format. It is stored in GameData and
                                                            // persisted by the next SaveGame.
                                                            GameData.UserId = Guid.NewGuid().ToString("N"); 
                                                        }

                                                        tracker.SetCustomDimension(2,GameData.UserId); 
                                                    }
                                                    catch { }
                                                });

            _fileService.Read(TrackerFile, stream =>
                                               {
                                                   TrackerData = (TrackerData)_trackerDataSerializer.Deserialize(stream);
                                                   // Counts app starts. The new value is written only
                                                   // when the tracker is next saved.
                                                   ++TrackerData.TimesAppStarted;
                                                   // A version mismatch only restamps the current
                                                   // version. No fields are converted.
                                                   if (TrackerData.Version != Version)
                                                   {
                                                       //upgrade tracker file.
                                                       TrackerData.Version = Version;
                                                   }
                                               });

            _fileService.Read(AchievementsSaveFile, stream =>
                                                        {
                                                            // Merges rather than replaces. Only IsEarned and
                                                            // RegisteredToGameCenter are copied, and only for
                                                            // IDs already in AchievementList. Saved IDs not
                                                            // found there are dropped.
                                                            var _achieveData = (List<Achievement>)_achievementDataSerializer.Deserialize(stream);
                                                            if (_achieveData != null)
                                                            {
                                                                foreach (var achievement in _achieveData)
                                                                {
                                                                    Achievement loadedAchievement;
                                                                    if (Achievements.AchievementList.TryGetValue(achievement.ID, out loadedAchievement))
                                                                    {
                                                                        loadedAchievement.IsEarned = achievement.IsEarned;
                                                                        loadedAchievement.RegisteredToGameCenter = achievement.RegisteredToGameCenter;
                                                                    }
                                                                }
                                                            }
                                                        });

            // The newer format carries colors alongside nodes. Its result decides whether the
            // old-format fallback below runs.
            _fileService.Read(StickmanSaveFile, stream =>
                                                    {
                                                        var loadedStickman = (StickmanSave)_stickmanSerializer.Deserialize(stream);
                                                        StickmanNodes = loadedStickman.Nodes;
                                                        StickmanColors = loadedStickman.Colors;
                                                        if (StickmanNodes != null)
                                                        {
                                                            if (StickmanNodes.Count == 0) StickmanNodes = null;
                                                            else
                                                            {
                                                                if (StickmanNodes.First().Count == 0) StickmanNodes = null;
                                                            }
                                                        }
                                                    });

            _fileService.Read(FriendSaveFile, stream =>
                                                  {
                                                      var loadedFriend = (StickmanSave)_stickmanSerializer.Deserialize(stream);
                                                      FriendNodes = loadedFriend.Nodes;
                                                      FriendColors = loadedFriend.Colors;
                                                      if (FriendNodes != null)
                                                      {
                                                          if (FriendNodes.Count == 0) FriendNodes = null;
                                                          else
                                                          {
                                                              if (FriendNodes.First().Count == 0) FriendNodes = null;
                                                          }
                                                      }
                                                  });

            // Falls back to the nodes-only file when the new file gave no usable drawing. Old
            // files carry no colors, so each point group gets gray. For example, 4 groups give 4
            // gray entries.
            if (StickmanNodes == null)
            {
                _fileService.Read(OldStickmanSaveFile, stream =>
                                                     {
                                                         StickmanNodes = (List<List<Vector2>>)_nodeSerializer.Deserialize(stream);
                                                         if (StickmanNodes != null)
                                                         {
                                                             if (StickmanNodes.Count == 0) StickmanNodes = null;
                                                             else
                                                             {
                                                                 if (StickmanNodes.First().Count == 0) StickmanNodes = null;
                                                             }
                                                         }
                                                     });

                if (StickmanNodes != null)
                {
                    StickmanColors = new List<Color>(Enumerable.Repeat(Colors.StickmanGray, StickmanNodes.Count));
                }
            }

            // Same fallback for the friend, using orange for every group.
            if (FriendNodes == null)
            {
                _fileService.Read(OldFriendSaveFile, stream =>
                      {
                          FriendNodes = (List<List<Vector2>>)_nodeSerializer.Deserialize(stream);
                          if (FriendNodes != null)
                          {
                              if (FriendNodes.Count == 0) FriendNodes = null;
                              else
                              {
                                  if (FriendNodes.First().Count == 0) FriendNodes = null;
                              }
                          }
                      });

                if (FriendNodes != null)
                {
                    FriendColors = new List<Color>(Enumerable.Repeat(Colors.StickmanOrange, FriendNodes.Count));
                }
            }

            // Guards the lists that later handlers call Contains and Add on when the loaded XML
            // left them null.
            if (GameData.PuzzlePieces == null) GameData.PuzzlePieces = new List<string>();
            if (GameData.DiamondBuddies == null) GameData.DiamondBuddies = new List<string>();
            if (GameData.LevelsCompleted == null) GameData.LevelsCompleted = new List<string>();
            if (GameData.LevelsUnlocked == null) GameData.LevelsUnlocked = new List<string>();
            if (GameData.Pages == null) GameData.Pages = new List<string>();
            
            if (LevelArrowStates == null) LevelArrowStates = new Dictionary<string, string>();

            // For the GameHall store, both mute flags are forced to match the store's sound
            // setting on every load, overriding the saved values.
            if (_purchaseService.ChineseStore == ChinaMarkets.GameHall)
            {
                if (_purchaseService.IsSoundEnabled)
                {
                    GameData.MusicMuted = false;
                    GameData.Muted = false;
                }
                else
                {
                    GameData.MusicMuted = true;
                    GameData.Muted = true;
                }
            }
        }

        /// <summary>
        /// Saves only when the flag actually changes. The same pattern holds for the other three
        /// mute methods.
        /// </summary>
        public void MuteMusic()
        {
            if (!GameData.MusicMuted)
            {
                GameData.MusicMuted = true;
                SaveGame();
            }
        }

        public void UnmuteMusic()
        {
            if (GameData.MusicMuted)
            {
                GameData.MusicMuted = false;
                SaveGame();
            }
        }

        public void Mute()
        {
            if (!GameData.Muted)
            {
                GameData.Muted = true;
                SaveGame();
            }
        }

        public void Unmute()
        {
            if (GameData.Muted)
            {
                GameData.Muted = false;
                SaveGame();
            }
        }

        /// <summary>
        /// Call this at level start or restart. The achievement checks compare these counters and
        /// totals, so stale values would carry earning progress from one level into another.
        /// </summary>
        public void ResetLevelCounters()
        {
            // Initialize these as well.
            ArmakillosKilledOnCurrentLevel = 0;
            BunniesKilledOnCurrentLevel = 0;
            DragonsHatchedOnCurrentLevel = 0;
            FlowersGrownOnCurrentLevel = 0;
            ContainersOpenedOnCurrentLevel = 0;
            RaincloudsDrawnOnCurrentLevel = 0;
            TorchesLitOnCurrentLevel = 0;
            ZombiesDazedOnLevelPlayThrough = 0;

            // Now these.
            ArmakillosOnCurrentLevel = 0;
            FlowersOnCurrentLevel = 0;
            DragonEggsOnCurrentLevel = 0;
            ContainersOnCurrentLevel = 0;
            PumpkinsOnCurrentLevel = 0;
            TorchesOnCurrentLevel = 0;
            ZombiesOnCurrentLevel = 0;
            ZombiesDazedOnLevelStart = 0;

            BuyScreenVisible = false;
            LevelJustCompleted = false;
			SpotlightsFinished = false;

            for (int i = 0; i < PuzzlePhrase.Length; ++i)
            {
                PuzzlePhrase[i] = false;
            }
        }

        /// <summary>
        /// The element name is the piece ID, and repeats are ignored. The first piece earns
        /// AGoodStart and the thirteenth earns PuzzleMaster, then the game is saved.
        /// </summary>
        private void OnPuzzleMessage(GlobalMessage message)
        {
            var element = message.Element.Name;
            if (!GameData.PuzzlePieces.Contains(element))
            {
                GameData.PuzzlePieces.Add(element);

                try
                {
                    // Analytics errors are swallowed. The event value is the new total piece
                    // count.
                    var tracker = Game.Services.GetService<Tracker>();
                    // Build and send an Event.
                    tracker.TrackEvent(
                        "Puzzle Collected",
                        CurrentLevel,
                        "Collected",
                        new Java.Lang.Long(GameData.PuzzlePieces.Count));
                }
                catch
                {
                }

                if (GameData.PuzzlePieces.Count >= 1) EarnAchievement(Achievements.AGoodStart);
                if (GameData.PuzzlePieces.Count >= TotalPuzzlePieces) EarnAchievement(Achievements.PuzzleMaster);
                SaveGame();
            }
        }

        /// <summary>
        /// A new buddy grants 100 diamonds with a save, and the full set of 15 earns DiamondBuddy.
        /// Already-collected names are ignored.
        /// </summary>
        private void OnColorBuddyMessage(GlobalMessage message)
        {
            var element = message.Element.Name;
            if (!GameData.DiamondBuddies.Contains(element))
            {
                GameData.DiamondBuddies.Add(element);

                try
                {
                    var tracker = Game.Services.GetService<Tracker>();
                    // Build and send an Event.
                    tracker.TrackEvent(
                        "Diamond Buddy Collected",
                        CurrentLevel,
                        "Collected",
                        new Java.Lang.Long(GameData.DiamondBuddies.Count));
                }
                catch
                {
                }

                AddDiamonds(100, false);
                if (GameData.DiamondBuddies.Count >= TotalDiamondBuddies) EarnAchievement(Achievements.DiamondBuddy);
                SaveGame();
            }
        }

        /// <summary>
        /// Adds the page only once. Nothing is saved here, so the page persists with the next save.
        /// </summary>
        private void OnPageMessage(GlobalMessage message)
        {
            var element = message.Element.Name;
            if (!GameData.Pages.Contains(element))
            {
                GameData.Pages.Add(element);
            }
        }

        /// <summary>
        /// Showing a path marks the current level complete, then updates the arrow. An existing
        /// arrow becomes "appear" unless it is already "default". A new arrow is added as "appear"
        /// and its destination is unlocked.
        /// </summary>
        private void OnShowPathMessage(GlobalMessage message)
        {
            string path = message.Event.Name;

            CompleteLevel(CurrentLevel);

            if (LevelArrowStates.ContainsKey(path))
            {
                if (LevelArrowStates[path] != "default")
                {
                    LevelArrowStates[path] = "appear";
                }
            }
            else
            {
                LevelArrowStates.Add(path, "appear");

                // The destination is the text after the last '>', so "cannonlevel>docklevel"
                // unlocks "docklevel". A path with no '>' is used whole.
                string levelName = path.Split('>').Last();
                if (!GameData.LevelsUnlocked.Contains(levelName))
                {
                    GameData.LevelsUnlocked.Add(levelName);
                    PublishGlobalEvent("analyticslevelunlocked", levelName);
                }

                if (!TrackerData.LevelsUnlocked.Contains(levelName))
                {
                    TrackerData.LevelsUnlocked.Add(levelName);
                }

                // These thresholds use the TrackerData list, which DeleteGame does not delete.
                // Unlock progress toward 3, 6, 9 and 12 therefore carries across new games.
                if (TrackerData.LevelsUnlocked.Count >= 3) EarnAchievement(Achievements.StickExplorer);
                if (TrackerData.LevelsUnlocked.Count >= 6) EarnAchievement(Achievements.StickAdventurer);
                if (TrackerData.LevelsUnlocked.Count >= 9) EarnAchievement(Achievements.StickVoyager);
                if (TrackerData.LevelsUnlocked.Count >= PageMax) EarnAchievement(Achievements.EpicStickman);
            }

            if (CurrentLevel == "firelevel" && BunniesKilledOnCurrentLevel == 0)
            {
                EarnAchievement(Achievements.FriendOfFrith);
            }

            string target;
            // With '>' present this matches levelName. Without it JustUnlocked becomes "default".
            if (path.Contains(">"))
            {
                string[] parts = path.Split('>');
                target = parts.Last();
            }
            else
            {
                target = "default";
            }
            JustUnlocked = target;
            SaveGame();
        }

        /// <summary>
        /// Only "gateburned" is handled. The flag is stored in GameData but not saved here.
        /// </summary>
        public void OnTutorialMessage(GlobalMessage message)
        {
            var element = message.Event.Name;

            switch (element)
            {
                case "gateburned":
                    GameData.TutorialGateBurned = true;
                    break;
            }
        }

        /// <summary>
        /// Replaces every arrow with "default" for 18 fixed paths and unlocks the cloud pencil. It
        /// neither adds to LevelsUnlocked nor saves.
        /// </summary>
        public void UnlockAll()
        {
            GameData.CloudPencilUnlocked = true;

            LevelArrowStates.Clear();
            LevelArrowStates.Add("firelevel>bridgelevel", "default");
            LevelArrowStates.Add("bridgelevel>cloudlevel", "default");
            LevelArrowStates.Add("cloudlevel>bucketlevel", "default");
            LevelArrowStates.Add("cloudlevel>winduplevel", "default");
            LevelArrowStates.Add("bucketlevel>winduplevel", "default");
            LevelArrowStates.Add("winduplevel>lavalevel", "default");
            LevelArrowStates.Add("winduplevel>trolllevel", "default");
            LevelArrowStates.Add("lavalevel>trolllevel", "default");
            LevelArrowStates.Add("trolllevel>beeslevel", "default");
            LevelArrowStates.Add("trolllevel>cannonlevel", "default");
            LevelArrowStates.Add("trolllevel>spookylevel", "default");
            LevelArrowStates.Add("cannonlevel>dragonlevel", "default");
            LevelArrowStates.Add("cannonlevel>spookylevel", "default");
            LevelArrowStates.Add("cannonlevel>docklevel", "default");
            LevelArrowStates.Add("spookylevel>dragonlevel", "default");
            LevelArrowStates.Add("docklevel>dragonlevel", "default");
            LevelArrowStates.Add("beeslevel>bosslevel", "default");
            LevelArrowStates.Add("dragonlevel>bosslevel", "default");
        }

        /// <summary>
        /// Sets exactly 13 pieces, equal to TotalPuzzlePieces, without earning achievements or
        /// saving.
        /// </summary>
        public void SolvePuzzle()
        {
            GameData.PuzzlePieces.Clear();
            GameData.PuzzlePieces.Add("firelevelpuzzle");
            GameData.PuzzlePieces.Add("bridgelevelpuzzle");
            GameData.PuzzlePieces.Add("cloudlevelpuzzle");
            GameData.PuzzlePieces.Add("bucketlevelpuzzle");
            GameData.PuzzlePieces.Add("winduplevelpuzzle");
            GameData.PuzzlePieces.Add("lavalevelpuzzle");
            GameData.PuzzlePieces.Add("trolllevelpuzzle");
            GameData.PuzzlePieces.Add("cannonlevelpuzzle");
            GameData.PuzzlePieces.Add("spookylevelpuzzle");
            GameData.PuzzlePieces.Add("docklevelpuzzle");
            GameData.PuzzlePieces.Add("beeslevelpuzzle");
            GameData.PuzzlePieces.Add("dragonlevelpuzzle");
            GameData.PuzzlePieces.Add("bosslevelpuzzle");
        }

        /// <summary>
        /// Six pages make PagesCollected report 6 × 2 = 12, the cap.
        /// </summary>
        public void AllPages()
        {
            GameData.Pages.Clear();
            GameData.Pages.Add("page1");
            GameData.Pages.Add("page2");
            GameData.Pages.Add("page3");
            GameData.Pages.Add("page4");
            GameData.Pages.Add("page5");
            GameData.Pages.Add("page6");
        }

        /// <summary>
        /// Forces the named arrow to "default", adding it if absent, and saves. Messages without an
        /// Element are ignored.
        /// </summary>
        private void OnUnlockPathMessage(GlobalMessage message)
        {
            if (message.Element != null)
            {
                var element = message.Element.Name;
                if (LevelArrowStates.ContainsKey(element))
                {
                    LevelArrowStates[element] = "default";
                }
                else
                {
                    LevelArrowStates.Add (element,"default");
                }
                SaveGame();
            }
        }

        /// <summary>
        /// Opens external pages through IFileService.OpenURL. The review, decline and share cases
        /// also set a TrackerData flag and save the tracker, and share additionally publishes
        /// "levellock"/"unlock".
        /// </summary>
        private void OnLinkMessage(GlobalMessage message)
        {
            var link = message.Event.Name;
            switch (link)
            {
                case "facebook":
                    _fileService.OpenURL("http://www.facebook.com/DrawAStickmanEpic");
                    break;
                case "twitter":
                    _fileService.OpenURL("http://twitter.com/drawastickman");
                    break;
                case "appstore":
                    _fileService.OpenURL("market://details?id=com.example.stickmanepic");
                    break;
                case "review":
                    _fileService.OpenURL("market://details?id=com.example.stickmanepic");
                    TrackerData.AppReviewPageVisited = true;
                    SaveTracker();
                    break;
                case "declinereview":
                    TrackerData.AppReviewDeclined = true;
                    SaveTracker();
                    break;
                case "share":
                    _fileService.OpenURL("http://epic.game.example/sharegame.htm");
                    PublishGlobalEvent("levellock", "unlock");
                    TrackerData.SharedOnSocial = true;
                    SaveTracker();
                    break;
                case "youtube":
                    _fileService.OpenURL("http://www.youtube.com/user/drawastickmanepic");
                    break;
                case "alsavio":
                    _fileService.OpenURL("http://www.studio.example/");
                    break;

                case "moregames":
                    _purchaseService.ViewMoreGames();
                    break;
            }
        }

        /// <summary>
        /// Only one promo is handled; other values do nothing. It gives 1 armor, 5 revives, up to 3
        /// random hints and draw pack 2 if not owned, then saves.
        /// </summary>
        public void GivePromoRewards(Promo promo)
        {
            switch (promo)
            {
                case Promo.UnicomSpring14:
                    GivePowerUp(PowerUp.Armor, 1);
                    GivePowerUp(PowerUp.Revive, 5);
                    GiveRandomHints(3);
                    
                    if (!GameData.DrawPacksOwned.Contains(2))
                    {
                        GameData.DrawPacksOwned.Add(2);
                    }               

                    try
                    {
                        var tracker = Game.Services.GetService<Tracker>();
                        tracker.TrackEvent(
                            "Dravinix Spring '14 Promo Redeemed",
                            CurrentLevel,
                            "Redeemed",
                            new Java.Lang.Long(1));
                    }
                    catch { }

                    SaveTracker();
                    SaveGame();

                    break;
            }
        }

        /// <summary>
        /// Picks without repetition from levels whose hints are not yet owned. Asking for 3 when
        /// only 2 remain gives 2, and none remaining gives none. Nothing is saved here.
        /// </summary>
        public void GiveRandomHints(int numberOfHints)
        {
            //Give out some hints
            List<string> availableHints =
                LevelNames.LevelsWithPurchasableHints.Where(l => !GameData.HintsPurchased.Contains(l)).ToList();

            if (availableHints.Count > 0)
            {
                for (int i = 0; i < numberOfHints && availableHints.Count > 0; i++)
                {
                    var index = Random.Next(availableHints.Count);
                    string hint = availableHints[index];
                    availableHints.Remove(hint);
                    GameData.HintsPurchased.Add(hint);
                    Logger.Log("Giving Hint for Level " + hint);
                }
            }
        }

        /// <summary>
        /// Store purchases finish asynchronously. Each continuation is scheduled on the
        /// synchronization context current when the message is handled, so ProcessPurchase and the
        /// published events run on that context.
        /// </summary>
        private void OnPurchaseMessage(GlobalMessage message)
        {
            var purchaseType = message.Event.Name;
            switch (purchaseType)
            {
                case "buycloud":
                    const string purchaseID = "unlockfullgame";
                    Spinning = true;
                    _purchaseService.Purchase(purchaseID).
                        ContinueWith(t =>
                                         {
                                             // A failed or cancelled full-game purchase unpauses
                                             // the level and shows the sidebar state.
                                             if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled)
                                             {
                                                 ProcessPurchase(purchaseID);
                                             }
                                             else
                                             {
                                                 PublishGlobalEvent("levelpause", "unpause");
                                                 PublishGlobalEvent("state", "sidebar");
                                             }
                                             Spinning = false;
                                         }, TaskScheduler.FromCurrentSynchronizationContext());
                    break;
                // The product ID comes from the message element. A failure publishes nothing and
                // only clears Spinning.
                case "buythis":
                    if (message.Element != null && !string.IsNullOrEmpty(message.Element.Name))
                    {
                        var pID = message.Element.Name;
                        Spinning = true;
                        _purchaseService.Purchase(pID).
                            ContinueWith(t =>
                            {
                                if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled)
                                {
                                    ProcessPurchase(pID);
                                }
                                Spinning = false;
                            }, TaskScheduler.FromCurrentSynchronizationContext());
                    }
                    break;
                // On success the bought revive is added by ProcessPurchase and then consumed at
                // once by UsePowerUp. On failure the game-over state is shown.
                case "buyrevive":
                    const string reviveProductID = "revive";
                    Spinning = true;
                    _purchaseService.Purchase(reviveProductID).
                        ContinueWith(t =>
                        {
                            if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled)
                            {
                                ProcessPurchase(reviveProductID);
                                UsePowerUp(PowerUp.Revive);
                            }
                            else
                            {
                                PublishGlobalEvent("state", "gameover");
                            }
                            Spinning = false;
                        }, TaskScheduler.FromCurrentSynchronizationContext());
                    break;
            }
        }

        /// <summary>
        /// Maps a successful product ID to its reward. The diamond packs grant 200, 800 or 1500, so
        /// "diamonds2" adds 800 and saves through AddDiamonds.
        /// </summary>
        private void ProcessPurchase(string purchaseID)
        {
            switch (purchaseID)
            {
                case "unlockfullgame":
                    GameData.CloudPencilUnlocked = true;
                    // skipSave avoids a second write, since SaveGame follows on the next line.
                    AddDiamonds(50, true);
                    SaveGame();
                    PublishGlobalEvent("cloudstart", "drawstart");
                    PublishGlobalEvent("analytics", "cloudpencilpurchased");
                    return;
                case "diamonds1":
                    AddDiamonds(200, false);
                    PublishGlobalEvent("analytics", "diamonds200purchased");
                    return;
                case "diamonds2":
                    AddDiamonds(800, false);
                    PublishGlobalEvent("analytics", "diamonds800purchased");
                    return;
                case "diamonds3":
                    AddDiamonds(1500, false);
                    PublishGlobalEvent("analytics", "diamonds1500purchased");
                    return;
                case "revive":
                    GivePowerUp(PowerUp.Revive, 1);
                    PublishGlobalEvent("analytics", "reviveIAPpurchased");
                    return;
            }

            // Every known ID returns early, so this line runs only for IDs no case matches.
            Logger.Log("Purchase of " + purchaseID + " suceeded! I'm proud of you!");
        }

        /// <summary>
        /// Publishes "diamonds"/"changed" so listeners refresh. Pass skipSave when the caller saves
        /// afterwards anyway.
        /// </summary>
        public void AddDiamonds(int amount, bool skipSave = false)
        {
            GameData.Diamonds += amount;
            PublishGlobalEvent("diamonds","changed");
            if (!skipSave)
            {
                SaveGame();
            }
        }

        /// <summary>
        /// There is no balance check here. The callers in this class confirm the balance covers the
        /// amount first.
        /// </summary>
        public void SubtractDiamonds(int amount, bool skipSave = false)
        {
            GameData.Diamonds -= amount;
            PublishGlobalEvent("diamonds", "changed");
            if (!skipSave)
            {
                SaveGame();
            }
        }

        public void SetDiamonds(int amount, bool skipSave = false)
        {
            GameData.Diamonds = amount;
            PublishGlobalEvent("diamonds", "changed");
            if (!skipSave)
            {
                SaveGame();
            }
        }

        /// <summary>
        /// Handles diamond-priced unlocks and revive flows. A short balance publishes
        /// "purchase"/"shownodiamonds" instead.
        /// </summary>
        private void OnPowerUpMessage(GlobalMessage message)
        {
            var powerUpEvent = message.Event.Name;

            switch (powerUpEvent)
            {
                case "buypuzzle":
                    if (GameData.Diamonds >= PuzzleUnlockCost)
                    {
                        GameData.PuzzlePurchased = true;
                        SubtractDiamonds(PuzzleUnlockCost);
                        PublishGlobalEvent("puzzleui", "purchased");
                    }
                    else
                    {
                        PublishGlobalEvent("purchase", "shownodiamonds");
                    }
                    break;
                case "buycolors":
                    if (GameData.Diamonds >= AllColorsCost)
                    {
                        GameData.AllColors = true;
                        SubtractDiamonds(AllColorsCost);
                        PublishGlobalEvent("color","setswatches");
                        PublishGlobalEvent("state", "hidebuycolors");
                        PublishGlobalEvent("analytics", "colorspurchased");
                    }
                    else
                    {
                        PublishGlobalEvent("purchase", "shownodiamonds");
                    }

                    break;
                // A revive already owned is used first. Otherwise, if diamonds cover a single
                // revive, the revive info screen is shown. Otherwise the message goes to the
                // real-money "buyrevive" case of OnPurchaseMessage.
                case "userevive":
                    
                    int numRevivesOwned;
                    if (PowerUpsOwned.TryGetValue(PowerUp.Revive, out numRevivesOwned) && numRevivesOwned > 0)
                    {
                        UsePowerUp(PowerUp.Revive);
                    }
                    else if (GameData.Diamonds >= GetPowerUpPrice(PowerUpPackage.Revive))
                    {
                        PublishGlobalEvent("state", "reviveinfogameover");
                    }
                    else 
                    {
                        PublishGlobalEvent("purchase","buyrevive");
                    }
                                        break;
                case "buyrevive":
                    if (PurchasePowerUp(PowerUpPackage.Revive))
                    {
                        UsePowerUp(PowerUp.Revive);
                    }
                    else
                    {
                        PublishGlobalEvent("purchase", "shownodiamonds");
                    }
                    break;

                // Costs 400 diamonds and adds 5 revives, then uses one at once. A player with 0
                // revives ends with 4.
                case "buyrevive5":
                    if (PurchasePowerUp(PowerUpPackage.Revive5))
                    {
                        UsePowerUp(PowerUp.Revive);
                    }
                    else
                    {
                        PublishGlobalEvent("purchase", "shownodiamonds");
                    }
                    break;

                case "buythis":
                    break;
            }
        }

        /// <summary>
        /// Returns false when none are owned or the type has no case. Revive also brings the
        /// stickman back, unpauses and escapes game over, and every successful use saves.
        /// </summary>
        public bool UsePowerUp(PowerUp powerUp)
        {
            int count;

            if (PowerUpsOwned.TryGetValue(powerUp, out count) && count > 0)
            {
                switch (powerUp)
                {
                    case PowerUp.Revive:
                        PowerUpsOwned[PowerUp.Revive] -= 1;
                        Stickman.Revive();
                        PublishGlobalEvent("levelpause", "unpause");
                        PublishGlobalEvent("state", "gameoverescape");
                        PublishGlobalEvent("analytics", "reviveused");
                        SaveGame();
                        return true;
                    case PowerUp.Armor:
                        PowerUpsOwned[PowerUp.Armor] -= 1;
                        PublishGlobalEvent("analytics", "armorused");
                        SaveGame();
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A single revive or armor costs 100 and a five-pack costs 400. Any other package,
        /// including None, costs 0.
        /// </summary>
        public int GetPowerUpPrice(PowerUpPackage powerUp)
        {
            switch (powerUp)
            {
                case PowerUpPackage.Revive:
                    return 100;

                case PowerUpPackage.Revive5:
                    return 400;

                case PowerUpPackage.Armor:
                    return 100;

                case PowerUpPackage.Armor5:
                    return 400;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Charges the package price and then grants the units. For example, with 450 diamonds a
        /// Revive5 leaves 50 and adds 5 revives. Returns false for None or when the balance is
        /// short.
        /// </summary>
        public bool PurchasePowerUp(PowerUpPackage powerUp)
        {
            if (powerUp == PowerUpPackage.None) return false;

            int price = GetPowerUpPrice(powerUp);
            if (price <= GameData.Diamonds)
            {
                SubtractDiamonds(price);
                switch (powerUp)
                {
                    case PowerUpPackage.Revive:
                        GivePowerUp(PowerUp.Revive, 1);
                        PublishGlobalEvent("analytics","revivepurchased");
                        break;
                    case PowerUpPackage.Revive5:
                        GivePowerUp(PowerUp.Revive, 5);
                        PublishGlobalEvent("analytics", "revive5purchased");
                        break;
                    case PowerUpPackage.Armor:
                        GivePowerUp(PowerUp.Armor, 1);
                        PublishGlobalEvent("analytics","armorpurchased");
                        break;
                    case PowerUpPackage.Armor5:
                        GivePowerUp(PowerUp.Armor, 5);
                        PublishGlobalEvent("analytics", "armor5purchased");
                        break;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds to an existing count, or creates the entry for a type missing after a load.
        /// </summary>
        public void GivePowerUp(PowerUp powerUp, int quantity)
        {
            int count;
            if (PowerUpsOwned.TryGetValue(powerUp, out count))
            {
                PowerUpsOwned[powerUp] += quantity;
            }
            else
            {
                PowerUpsOwned.Add(powerUp, quantity);
            }
        }

        /// <summary>
        /// A hint already owned returns true without charging. Otherwise 100 diamonds are taken
        /// directly from GameData, so no "diamonds" changed event is published.
        /// </summary>
        public bool PurchaseHint(string levelName)
        {
            if (!GameData.HintsPurchased.Contains(levelName))
            {
                if (GameData.Diamonds >= 100)
                {
                    GameData.Diamonds -= 100;
                    GameData.HintsPurchased.Add(levelName);
                    SaveGame();
                    PublishGlobalEvent("analytics","hintpurchased");
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Packs are numbered from 1, so pack 2 costs LessonsPackPrices[1]. Owned packs return
        /// false. No SaveGame is called, so the change stays in memory until the next save.
        /// </summary>
        public bool PurchaseLessonPack(int pack)
        {
            if (!GameData.DrawPacksOwned.Contains(pack) && pack <= Constants.LessonsPackPrices.Length)
            {
                int price = Constants.LessonsPackPrices[pack - 1];
                if (GameData.Diamonds >= price)
                {
                    GameData.Diamonds -= price;
                    GameData.DrawPacksOwned.Add(pack);
                    PublishGlobalEvent("analytics","drawlessonpurchased");
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Acts only on a level's first completion. The tutorial flag is keyed on CurrentLevel, not
        /// on the levelName argument.
        /// </summary>
        public void CompleteLevel(string levelName)
        {
            if (!GameData.LevelsCompleted.Contains(levelName))
            {
                LevelJustCompleted = true;
                if (CurrentLevel == "firelevel")
                {
                    GameData.Tutorial1Complete = true;
                }
                GameData.LevelsCompleted.Add(levelName);
                PublishGlobalEvent("analyticslevelcomplete",levelName);
            }
        }

        /// <summary>
        /// Counts paths in Constants.LevelPaths that start with the level name, and how many of
        /// those are keys in LevelArrowStates in any state. For example, two matching paths with
        /// one key present return (1, 2) as floats.
        /// </summary>
        public Vector2 GetExitsFound(string level)
        {
            int found = 0, total = 0;
            string stats;

            foreach (var path in Constants.LevelPaths)
            {
                if (path.StartsWith(level))
                {
                    ++total;
                    if (LevelArrowStates.TryGetValue(path, out stats))
                    {
                        ++found;
                    }
                }
            }
            return new Vector2(found, total);
        }

        /// <summary>
        /// The messenger topic and the event Type are the same string, so subscribers filter by
        /// topic and handlers read Event.Name.
        /// </summary>
        protected void PublishGlobalEvent(string type, string name )
        {
            _messenger.Publish(type, new GlobalMessage(this, new GlobalEvent {Type = type, Name = name}));

        }

        /// <summary>
        /// Removes the same topic and handler pairs the constructor subscribed, so the hub no
        /// longer calls this component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            base.Dispose(disposing);

            //messeges
            _messenger.Unsubscribe<GlobalMessage>("achievement", OnAchievementMessage);
            _messenger.Unsubscribe<GlobalMessage>("link", OnLinkMessage);
            _messenger.Unsubscribe<GlobalMessage>("puzzle", OnPuzzleMessage);
            _messenger.Unsubscribe<GlobalMessage>("colorbuddy", OnColorBuddyMessage);
            _messenger.Unsubscribe<GlobalMessage>("page", OnPageMessage);
            _messenger.Unsubscribe<GlobalMessage>("showpath", OnShowPathMessage);
            _messenger.Unsubscribe<GlobalMessage>("unlockpath", OnUnlockPathMessage);

            _messenger.Unsubscribe<GlobalMessage>("purchase", OnPurchaseMessage);
            _messenger.Unsubscribe<GlobalMessage>("powerup", OnPowerUpMessage);
            _messenger.Unsubscribe<GlobalMessage>("tutorial", OnTutorialMessage);
        }

        /// <summary>
        /// Builds a readable dump of both drawings and a few save fields. Each point group goes on
        /// its own line, with empty groups shown as "&lt;EMPTY&gt;".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            if (StickmanNodes == null || StickmanNodes.Count == 0)
            {
                sb.AppendLine("StickmanNodes: <EMPTY>");
            }
            else
            {
                sb.AppendLine("StickmanNodes:");
                foreach (var list in StickmanNodes)
                {
                    if (list.Count == 0) sb.AppendLine("<EMPTY>");
                    else
                    {
                        foreach (var node in list)
                        {
                            sb.Append(node);
                            sb.Append(' ');
                        }
                        sb.AppendLine();
                    }
                }
            }
            if (FriendNodes == null || FriendNodes.Count == 0)
            {
                sb.AppendLine("FriendNodes: <EMPTY>");
            }
            else
            {
                sb.AppendLine("FriendNodes:");
                foreach (var list in FriendNodes)
                {
                    if (list.Count == 0) sb.AppendLine("<EMPTY>");
                    else
                    {
                        foreach (var node in list)
                        {
                            sb.Append(node);
                            sb.Append(' ');
                        }
                        sb.AppendLine();
                    }
                }
            }
            sb.AppendLine("[SaveGameData]");
            sb.Append("Friend Name: ");
            sb.AppendLine(GameData.FriendName);
            sb.Append("Last Level: ");
            sb.AppendLine(GameData.LastLevel);
            sb.Append("Current Level: ");
            sb.AppendLine(CurrentLevel);
            return sb.ToString();
        }
    }
}
