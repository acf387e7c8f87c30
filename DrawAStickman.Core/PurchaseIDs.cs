/*
 * Product identifier strings for in-app purchases. AllPurchases holds four of them and leaves out
 * Revive; CoinPurchases holds just the three diamond IDs.
 */
namespace DrawAStickman.Core
{
	public class PurchaseIDs {
		public const string UnlockCloudPencil = "unlockfullgame";
		public const string Diamonds1 = "diamonds1";
		public const string Diamonds2 = "diamonds2";
		public const string Diamonds3 = "diamonds3";
		public const string Revive = "revive";

		public static readonly string[] AllPurchases = {
			PurchaseIDs.UnlockCloudPencil, 
			PurchaseIDs.Diamonds1, 
			PurchaseIDs.Diamonds2, 
			PurchaseIDs.Diamonds3
		};		
		public static readonly string[] CoinPurchases = {
			PurchaseIDs.Diamonds1, 
			PurchaseIDs.Diamonds2, 
			PurchaseIDs.Diamonds3
		};
	}
}
