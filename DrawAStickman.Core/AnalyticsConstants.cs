/*
 * Holds the string names used as analytics event identifiers for level progress, store and
 * power-up purchases and uses, screens shown, and a few collection and promo events. They are
 * const, so each value is copied into calling code at compile time, and changing one means
 * rebuilding those callers.
 */
namespace DrawAStickman.Core
{
	public class AnalyticsConstants
	{
		public const string Analytics = "analytics";
		
		public const string AnalyticsLevelComplete = "analyticslevelcomplete";
		public const string AnalyticsLevelUnlocked = "analyticslevelunlocked";
		public const string AnalyticsLevelLoaded = "analyticslevelloaded";
		public const string AnalyticsStickmanDeath = "analyticsstickmandeath";
		
		public const string RevivePurchased = "revivepurchased";
		public const string Revive5Purchased = "revive5purchased";
		public const string ReviveUsed = "reviveused";
		
		public const string ArmorPurchased = "armorpurchased";
		public const string Armor5Purchased ="armor5purchased";
		public const string ArmorUsed = "armorused";
		
		public const string ColorsPurchased = "colorspurchased";
		
		public const string ReviveIAPPurchased = "reviveIAPpurchased";
		public const string Diamonds200Purchased = "diamonds200purchased";
		public const string Diamonds800Purchased = "diamonds800purchased";
		public const string Diamonds1500Purchased = "diamonds1500purchased";
		public const string CloudPencilPurchased = "cloudpencilpurchased";
		
		public const string HintPurchased = "hintpurchased";
		public const string DrawLessonPurchased = "drawlessonpurchased";
		
		public const string GamePaused = "gamepaused";
		public const string HintBookShown = "hintbookshown";
		public const string DiamondStoreShown = "diamondstoreshown";
		public const string PowerUpStoreShown = "powerupstoreshown";
		public const string MinimapShown = "minimapshown";
		
		/// <summary>
		/// Unlike the lowercase keys above, the last three values are mixed-case phrases with
		/// spaces, so anything matching on these strings must use them exactly as written.
		/// </summary>
		public const string PuzzleCollected = "Puzzle Collected";
		
		public const string DiamondBuddyCollected = "Diamond Buddy Collected";
		
		public const string UnicomSping14PromoRedeemed = "Unicom Spring '14 Promo Redeemed";
	}
}
