/*
 * Holds the game's fixed tables: state and event names, reward and product text keys, lesson packs
 * with their prices, level rewards, diamond amounts and the level graph. The tables point at one
 * another: DiamondsByTextKey takes its amounts from DiamondsByPurchaseID, and LevelRewardKeys uses
 * the same text keys that DiamondsByTextKey assigns diamonds to.
 */
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace DrawAStickman.Core
{
  public class Constants
  {
    public const string Show = "show";
    public const string Hide = "hide";
    public const string Default = "default";
    public const string Appear = "appear";
    public const string Close = "close";
    public const string Hidden = "hidden";
    public const string Left = "left";
    public const string Right = "right";
    public const string GameScreen = "gamescreen";
    public const string Available = "available";

    /// <summary>
    /// The diamond keys double as keys into DiamondsByTextKey; the armor and revive keys have no
    /// diamond amount there.
    /// </summary>
    public const string ArmorTextKey = "armorname1.1";
    public const string Armor5TextKey = "armor5name1.1";
    public const string ReviveTextKey = "revivename1.1";
    public const string Revive5TextKey = "revive5name1.1";
    public const string DiamondsRewardTextKey = "diamondsreward";
    public const string Diamonds1TextKey = "diamonds1name1.1";
    public const string Diamonds2TextKey = "diamonds2name1.1";
    public const string Diamonds3TextKey = "diamonds3name1.1";

    public const int HintCost = 100;

    /// <summary>
    /// Each inner array is one pack of lesson names, and its index lines up with LessonsPackPrices,
    /// so both arrays must keep the same length and order: pack 0 (3 lessons) costs 0 and pack 1
    /// (10 lessons) costs HintCost, 100.
    /// </summary>
    public static readonly string [][] LessonsInPacks =
    {
      new [] {"girl", "boy", "snowman"},
      new [] {"crab", "dog", "elephant", "lion", "sheep", "dragon", "bunny", "cow", "squirrel", "turtle"}
    };

    public static readonly int[] LessonsPackPrices = {0, HintCost};

    public static readonly DateTime ContestEnd = new DateTime(2014, 4, 10, 18, 0, 0);

    /// <summary>
    /// Levels mapped to DiamondsRewardTextKey are worth 50 diamonds through DiamondsByTextKey.
    /// </summary>
    public static readonly Dictionary<string, string> LevelRewardKeys = new Dictionary<string, string>
    {
      {"firelevel", ArmorTextKey},
      {"bridgelevel", DiamondsRewardTextKey},
      {"cloudlevel", ReviveTextKey},
      {"bucketlevel", ArmorTextKey},
      {"lavalevel", DiamondsRewardTextKey},
      {"cannonlevel", ReviveTextKey},
      {"docklevel", DiamondsRewardTextKey},
      {"beeslevel", ArmorTextKey},
      {"dragonlevel", ReviveTextKey},
      {"spookylevel", DiamondsRewardTextKey},
      {"trolllevel", DiamondsRewardTextKey},
      {"winduplevel", DiamondsRewardTextKey},
      {"bosslevel", ReviveTextKey},
      {"puzzlelevel", ArmorTextKey},
      {"winter_level1", DiamondsRewardTextKey}
    };

    public static readonly Dictionary<string, int> DiamondsByPurchaseID = new Dictionary<string, int>
    {
      {"diamonds1", 200},
      {"diamonds2", 800},
      {"diamonds3", 1500}
    };

    /// <summary>
    /// Static initializers run in text order, so DiamondsByPurchaseID must stay above this field;
    /// if it were moved below, it would still be null here and the type initializer would throw.
    /// For example, Diamonds2TextKey resolves to 800 by way of "diamonds2".
    /// </summary>
    public static readonly Dictionary<string, int> DiamondsByTextKey = new Dictionary<string, int>
    {
      {DiamondsRewardTextKey, 50},
      {Diamonds1TextKey, DiamondsByPurchaseID["diamonds1"]},
      {Diamonds2TextKey, DiamondsByPurchaseID["diamonds2"]},
      {Diamonds3TextKey, DiamondsByPurchaseID["diamonds3"]}
    };

    /// <summary>
    /// Each entry is a directed edge "from&gt;to" between level names, and a level may have several
    /// outgoing edges: cloudlevel leads to both bucketlevel and winduplevel, while bosslevel has
    /// none.
    /// </summary>
    public static readonly List<string> LevelPaths = new List<string>
    {
      "firelevel>bridgelevel",
      "bridgelevel>cloudlevel",
      "cloudlevel>bucketlevel",
      "cloudlevel>winduplevel",
      "bucketlevel>winduplevel",
      "winduplevel>lavalevel",
      "winduplevel>trolllevel",
      "lavalevel>trolllevel",
      "trolllevel>beeslevel",
      "trolllevel>cannonlevel",
      "trolllevel>spookylevel",
      "cannonlevel>dragonlevel",
      "cannonlevel>spookylevel",
      "cannonlevel>docklevel",
      "spookylevel>dragonlevel",
      "docklevel>dragonlevel",
      "beeslevel>bosslevel",
      "dragonlevel>bosslevel",
    };
  }
}
