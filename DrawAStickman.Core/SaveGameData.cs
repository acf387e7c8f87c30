/*
 * Defines the value types that hold persisted game progress and usage statistics: string and
 * power-up pairs, a tracker of counters and prompt flags, and the main save record. Each struct
 * carries DataContract and hand-written ==, !=, Equals and GetHashCode that must be kept in step
 * when a field is added. Strings compare by value, but every List field compares by reference. Two
 * records are therefore equal only if they share the same list objects, and a copy holding new
 * lists with identical contents is unequal. Hashes are plain sums of member hashes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Pair of strings; lists of these form SaveGameData.LevelArrowStates.
	/// </summary>
	[DataContract]
	public struct StringString
	{
		public static bool operator ==(StringString dataItem1, StringString dataItem2)
		{
			// Both strings compare by value, so two pairs built separately from the same text are
			// equal.
			return dataItem1.Key == dataItem2.Key && dataItem1.Value == dataItem2.Value;
		}

		public static bool operator !=(StringString dataItem1, StringString dataItem2)
		{
			return dataItem1.Key != dataItem2.Key || dataItem1.Value != dataItem2.Value;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is StringString))
			{
				return false;
			}

			// Unboxes and delegates to ==, so Equals and == agree, which is what List.Contains and
			// similar lookups on these pairs rely on.
			return this == (StringString)obj;
		}

		public override int GetHashCode()
		{
			// Summing makes the hash symmetric: Key "a" with Value "b" hashes the same as Key "b"
			// with Value "a", even though the two pairs are unequal.
			return Key.GetHashCode() + Value.GetHashCode();
		}
		public string Key;
		public string Value;
	}
	/// <summary>
	/// Pair of a PowerUp and a count; lists of these form SaveGameData.PowerUpsOwned.
	/// </summary>
	[DataContract]
	public struct PowerUpsInt
	{
		public static bool operator ==(PowerUpsInt dataItem1, PowerUpsInt dataItem2)
		{
			return dataItem1.Key == dataItem2.Key && dataItem1.Value == dataItem2.Value;
		}

		public static bool operator !=(PowerUpsInt dataItem1, PowerUpsInt dataItem2)
		{
			// Checks the same two members as ==, joined with OR, so it is always the exact
			// negation of ==.
			return dataItem1.Key != dataItem2.Key || dataItem1.Value != dataItem2.Value;
		}

		/// <summary>
		/// A null or boxed value of another type returns false before the unboxing cast, so the
		/// cast cannot fail.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is PowerUpsInt))
			{
				return false;
			}

			return this == (PowerUpsInt)obj;
		}

		public override int GetHashCode()
		{
			// An int hashes to its own value, so the pair's hash rises by one for each extra unit
			// of the count.
			return Key.GetHashCode() + Value.GetHashCode();
		}
		public PowerUp Key;
		public int Value;
	}
	/// <summary>
	/// Usage statistics: counts of app starts and of objects drawn, chopped, killed, hatched,
	/// grown, opened or lit, plus flags and counters for review, social and store prompts.
	/// </summary>
	[DataContract]
	public struct TrackerData
	{
		public string Version;
		public bool NeedSpecialUpdate;
		/// <summary>
		/// Compared by reference in == and hashed by list identity, so replacing the list changes
		/// equality even when its contents match.
		/// </summary>
		public List<string> LevelsUnlocked;
		public int TimesAppStarted;
		public bool AppReviewPageVisited;
		public bool AppReviewDeclined;
		public bool SharedOnSocial;
		public bool StoreNagShown;
		public int FreeUnlocked;
		public int SocialNagCounter;
		public int AttacksSurvived;
		public int FiresDrawn;
		public int CloudsDrawn;
		public int AxesDrawn;
		public int KeysDrawn;
		public int TreesChopped;
		public int ArmakillosKilled;
		public int BunniesKilled;
		public int DragonsHatched;
		public int FlowersGrown;
		public int ContainersOpened;
		public int TorchesLit;

		/// <summary>
		/// True only when all 22 members match: the counters and flags by value, Version by string
		/// value and LevelsUnlocked by reference. A new field must be added here, in != and in
		/// GetHashCode.
		/// </summary>
		public static bool operator ==(TrackerData trackerData1, TrackerData trackerData2)
		{
			return trackerData1.Version == trackerData2.Version &&
			       trackerData1.NeedSpecialUpdate == trackerData2.NeedSpecialUpdate &&
			       trackerData1.LevelsUnlocked == trackerData2.LevelsUnlocked && 
			       trackerData1.TimesAppStarted == trackerData2.TimesAppStarted &&
			       trackerData1.AppReviewPageVisited == trackerData2.AppReviewPageVisited &&
			       trackerData1.AppReviewDeclined == trackerData2.AppReviewDeclined && 
			       trackerData1.SharedOnSocial == trackerData2.SharedOnSocial &&
			       trackerData1.StoreNagShown == trackerData2.StoreNagShown &&
			       trackerData1.SocialNagCounter == trackerData2.SocialNagCounter &&
			       trackerData1.FreeUnlocked == trackerData2.FreeUnlocked &&
			       trackerData1.AttacksSurvived == trackerData2.AttacksSurvived &&
			       trackerData1.FiresDrawn == trackerData2.FiresDrawn &&
			       trackerData1.CloudsDrawn == trackerData2.CloudsDrawn &&
			       trackerData1.AxesDrawn == trackerData2.AxesDrawn &&
			       trackerData1.KeysDrawn == trackerData2.KeysDrawn &&
			       trackerData1.TreesChopped == trackerData2.TreesChopped &&
			       trackerData1.ArmakillosKilled == trackerData2.ArmakillosKilled &&
			       trackerData1.BunniesKilled == trackerData2.BunniesKilled &&
			       trackerData1.DragonsHatched == trackerData2.DragonsHatched &&
			       trackerData1.FlowersGrown == trackerData2.FlowersGrown &&
			       trackerData1.ContainersOpened == trackerData2.ContainersOpened &&
			       trackerData1.TorchesLit == trackerData2.TorchesLit;
		}

		/// <summary>
		/// Tests the same 22 members as ==, joined with OR, so it is always the exact negation of
		/// ==.
		/// </summary>
		public static bool operator !=(TrackerData trackerData1, TrackerData trackerData2)
		{
			return trackerData1.Version != trackerData2.Version ||
			       trackerData1.NeedSpecialUpdate != trackerData2.NeedSpecialUpdate ||
			       trackerData1.LevelsUnlocked != trackerData2.LevelsUnlocked ||
			       trackerData1.TimesAppStarted != trackerData2.TimesAppStarted ||
			       trackerData1.AppReviewPageVisited != trackerData2.AppReviewPageVisited ||
			       trackerData1.AppReviewDeclined != trackerData2.AppReviewDeclined ||
			       trackerData1.SharedOnSocial != trackerData2.SharedOnSocial ||
			       trackerData1.StoreNagShown != trackerData2.StoreNagShown ||
			       trackerData1.SocialNagCounter != trackerData2.SocialNagCounter ||
			       trackerData1.FreeUnlocked != trackerData2.FreeUnlocked ||
			       trackerData1.AttacksSurvived != trackerData2.AttacksSurvived ||
			       trackerData1.FiresDrawn != trackerData2.FiresDrawn ||
			       trackerData1.CloudsDrawn != trackerData2.CloudsDrawn ||
			       trackerData1.AxesDrawn != trackerData2.AxesDrawn ||
			       trackerData1.KeysDrawn != trackerData2.KeysDrawn ||
			       trackerData1.TreesChopped != trackerData2.TreesChopped ||
			       trackerData1.ArmakillosKilled != trackerData2.ArmakillosKilled ||
			       trackerData1.BunniesKilled != trackerData2.BunniesKilled ||
			       trackerData1.DragonsHatched != trackerData2.DragonsHatched ||
			       trackerData1.FlowersGrown != trackerData2.FlowersGrown ||
			       trackerData1.ContainersOpened != trackerData2.ContainersOpened ||
			       trackerData1.TorchesLit != trackerData2.TorchesLit;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is TrackerData))
				return false;

			return this == (TrackerData)obj;
		}

		/// <summary>
		/// Counters are added as raw values and flags as their hashes, so different records can
		/// collide. For example, FiresDrawn 1 with CloudsDrawn 0 sums the same as FiresDrawn 0 with
		/// CloudsDrawn 1.
		/// </summary>
		public override int GetHashCode()
		{
			int returnHash = 0;
			returnHash += Version.GetHashCode();
			returnHash += NeedSpecialUpdate.GetHashCode();
			returnHash += LevelsUnlocked.GetHashCode();
			// int.GetHashCode returns the value itself, so adding the counter directly gives the
			// same result as adding its hash.
			returnHash += TimesAppStarted;
			returnHash += AppReviewPageVisited.GetHashCode();
			returnHash += AppReviewDeclined.GetHashCode();
			returnHash += SharedOnSocial.GetHashCode();
			returnHash += StoreNagShown.GetHashCode();
			returnHash += FreeUnlocked;
			returnHash += SocialNagCounter;
			returnHash += AttacksSurvived;
			returnHash += FiresDrawn;
			returnHash += CloudsDrawn;
			returnHash += AxesDrawn;
			returnHash += KeysDrawn;
			returnHash += TreesChopped;
			returnHash += ArmakillosKilled;
			returnHash += BunniesKilled;
			returnHash += DragonsHatched;
			returnHash += FlowersGrown;
			returnHash += ContainersOpened;
			returnHash += TorchesLit;
			return returnHash;
		}
	}
	/// <summary>
	/// Main persisted player record: sound settings, level and reward progress lists, learned tools
	/// and tutorial flags, the diamond balance, purchase state and a user id.
	/// </summary>
	[DataContract]
	public struct SaveGameData
	{
		public string Version;
		public string FriendName;
		public string LastLevel;
		public List<StringString> LevelArrowStates;
		public List<PowerUpsInt> PowerUpsOwned;
		public List<string> LevelsCompleted;
		public List<string> HintsPurchased;
		public List<int> DrawPacksOwned;
		public List<string> LevelsUnlocked;
		public List<string> LevelRewardsRecieved;
		public List<string> PuzzlePieces;
		public List<string> DiamondBuddies;
		public List<string> Pages;
		public bool Muted;
		public bool MusicMuted;
		public bool CloudPencilUnlocked;
		public bool FireLearned;
		public bool KeyLearned;
		public bool CloudLearned;
		public bool AxeLearned;
		public bool SnowCloudLearned;
		public bool ArmorLearned;
		public bool WinterLevelNagShown;
		public int Diamonds;
		public bool AllColors;
		public bool PuzzlePurchased;
		public bool TutorialGateBurned;
		public bool Tutorial1Complete;
		public bool Tutorial2Complete;
		public bool ArmakilloHint;
		public bool PaidUser;
		public string UserId;

		/// <summary>
		/// Strings such as Version, FriendName and UserId compare by value, with null equal to
		/// null. The ten list fields compare by reference, so records whose lists are distinct
		/// objects are unequal even with the same items. A struct copy shares its source's list
		/// references, so the copy stays equal to the source even after those lists are modified.
		/// </summary>
		public static bool operator ==(SaveGameData saveGameData1, SaveGameData saveGameData2)
		{
			return saveGameData1.Version == saveGameData2.Version &&
			       saveGameData1.FriendName == saveGameData2.FriendName &&
			       saveGameData1.LevelArrowStates == saveGameData2.LevelArrowStates &&
			       saveGameData1.PowerUpsOwned == saveGameData2.PowerUpsOwned &&
			       saveGameData1.HintsPurchased == saveGameData2.HintsPurchased &&
			       saveGameData1.DrawPacksOwned == saveGameData2.DrawPacksOwned &&
			       saveGameData1.LevelsCompleted == saveGameData2.LevelsCompleted &&
			       saveGameData1.LevelsUnlocked == saveGameData2.LevelsUnlocked &&
			       saveGameData1.LevelRewardsRecieved == saveGameData2.LevelRewardsRecieved &&
			       saveGameData1.PuzzlePieces == saveGameData2.PuzzlePieces &&
			       saveGameData1.DiamondBuddies == saveGameData2.DiamondBuddies &&
			       saveGameData1.Pages == saveGameData2.Pages &&
			       saveGameData1.Muted == saveGameData2.Muted &&
			       saveGameData1.MusicMuted == saveGameData2.MusicMuted &&
			       saveGameData1.CloudPencilUnlocked == saveGameData2.CloudPencilUnlocked &&
			       saveGameData1.FireLearned == saveGameData2.FireLearned &&
			       saveGameData1.AxeLearned == saveGameData2.AxeLearned &&
			       saveGameData1.CloudLearned == saveGameData2.CloudLearned &&
			       saveGameData1.KeyLearned == saveGameData2.KeyLearned &&
			       saveGameData1.SnowCloudLearned == saveGameData2.SnowCloudLearned &&
			       saveGameData1.ArmorLearned == saveGameData2.ArmorLearned &&
			       saveGameData1.Diamonds == saveGameData2.Diamonds &&
			       saveGameData1.AllColors == saveGameData2.AllColors &&
			       saveGameData1.PuzzlePurchased == saveGameData2.PuzzlePurchased &&
			       saveGameData1.TutorialGateBurned == saveGameData2.TutorialGateBurned &&
			       saveGameData1.Tutorial1Complete == saveGameData2.Tutorial1Complete &&
			       saveGameData1.Tutorial2Complete == saveGameData2.Tutorial2Complete &&
			       saveGameData1.ArmakilloHint == saveGameData2.ArmakilloHint &&
				   saveGameData1.WinterLevelNagShown == saveGameData2.WinterLevelNagShown &&
				   saveGameData1.PaidUser == saveGameData2.PaidUser &&
				   saveGameData1.UserId == saveGameData2.UserId;
		}

		public static bool operator !=(SaveGameData saveGameData1, SaveGameData saveGameData2)
		{
			// Checks the same members as ==, joined with OR, so it is always the exact negation of
			// ==, and a member added to one operator must be added to the other.
			return saveGameData1.Version != saveGameData2.Version ||
			       saveGameData1.FriendName != saveGameData2.FriendName ||
			       saveGameData1.LevelArrowStates != saveGameData2.LevelArrowStates ||
			       saveGameData1.PowerUpsOwned != saveGameData2.PowerUpsOwned ||
			       saveGameData1.HintsPurchased != saveGameData2.HintsPurchased ||
			       saveGameData1.DrawPacksOwned != saveGameData2.DrawPacksOwned ||
			       saveGameData1.LevelsCompleted != saveGameData2.LevelsCompleted ||
			       saveGameData1.LevelsUnlocked != saveGameData2.LevelsUnlocked ||
			       saveGameData1.LevelRewardsRecieved != saveGameData2.LevelRewardsRecieved ||
			       saveGameData1.PuzzlePieces != saveGameData2.PuzzlePieces ||
			       saveGameData1.DiamondBuddies != saveGameData2.DiamondBuddies ||
			       saveGameData1.Pages !=saveGameData2.Pages ||
			       saveGameData1.Muted != saveGameData2.Muted ||
			       saveGameData1.MusicMuted != saveGameData2.MusicMuted ||
			       saveGameData1.CloudPencilUnlocked != saveGameData2.CloudPencilUnlocked ||
			       saveGameData1.FireLearned != saveGameData2.FireLearned ||
			       saveGameData1.AxeLearned != saveGameData2.AxeLearned ||
			       saveGameData1.CloudLearned != saveGameData2.CloudLearned ||
			       saveGameData1.KeyLearned != saveGameData2.KeyLearned ||
			       saveGameData1.SnowCloudLearned != saveGameData2.SnowCloudLearned ||
			       saveGameData1.ArmorLearned != saveGameData2.ArmorLearned ||
				   saveGameData1.Diamonds!=saveGameData2.Diamonds ||
			       saveGameData1.AllColors!=saveGameData2.AllColors ||
			       saveGameData1.PuzzlePurchased!=saveGameData2.PuzzlePurchased ||
			       saveGameData1.TutorialGateBurned!=saveGameData2.TutorialGateBurned ||
			       saveGameData1.Tutorial1Complete != saveGameData2.Tutorial1Complete ||
			       saveGameData1.Tutorial2Complete != saveGameData2.Tutorial2Complete ||
			       saveGameData1.ArmakilloHint != saveGameData2.ArmakilloHint ||
				   saveGameData1.WinterLevelNagShown != saveGameData2.WinterLevelNagShown ||
				   saveGameData1.PaidUser != saveGameData2.PaidUser ||
				   saveGameData1.UserId != saveGameData2.UserId;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is SaveGameData))
				return false;

			return this == (SaveGameData)obj;

		}
		public override int GetHashCode()
		{
			// Reference members are added only when non-null, and a bool hashes to 1 when true and
			// 0 when false. A default record therefore hashes to 0, and setting only Muted to true
			// and Diamonds to 5 gives 1 + 5 = 6.
			int returnHash = 0;
			if (Version != null)
				returnHash += Version.GetHashCode();
			if (FriendName !=null)
				returnHash += FriendName.GetHashCode();
			if (LastLevel != null)
				returnHash += LastLevel.GetHashCode();	
			// Lists add their reference hash, not a hash of their contents, which matches the
			// reference comparison in ==.
			if (LevelArrowStates !=null)
				returnHash += LevelArrowStates.GetHashCode();
			if (PowerUpsOwned !=null)
				returnHash += PowerUpsOwned.GetHashCode();
			if (HintsPurchased !=null)
				returnHash += HintsPurchased.GetHashCode();
			if (DrawPacksOwned !=null)
				returnHash += DrawPacksOwned.GetHashCode();
			if (LevelsCompleted !=null)
				returnHash += LevelsCompleted.GetHashCode();
			if (LevelsUnlocked !=null)
				returnHash += LevelsUnlocked.GetHashCode();
			if (LevelRewardsRecieved !=null)
				returnHash += LevelRewardsRecieved.GetHashCode();
			if (PuzzlePieces !=null)
				returnHash += PuzzlePieces.GetHashCode();
			if (DiamondBuddies !=null)
				returnHash += DiamondBuddies.GetHashCode();
			if (Pages !=null)
				returnHash +=Pages.GetHashCode();
			returnHash += Muted.GetHashCode();
			returnHash += MusicMuted.GetHashCode();
			returnHash += CloudPencilUnlocked.GetHashCode();
			returnHash += FireLearned.GetHashCode();
			returnHash += CloudLearned.GetHashCode();
			returnHash += AxeLearned.GetHashCode();
			returnHash += KeyLearned.GetHashCode();
			returnHash += SnowCloudLearned.GetHashCode();
			returnHash += ArmorLearned.GetHashCode();
			returnHash += Diamonds;
			returnHash += AllColors.GetHashCode();
			returnHash += PuzzlePurchased.GetHashCode();
			returnHash += TutorialGateBurned.GetHashCode();
			returnHash += Tutorial1Complete.GetHashCode();
			returnHash += ArmakilloHint.GetHashCode();
			returnHash += WinterLevelNagShown.GetHashCode();
			returnHash += PaidUser.GetHashCode();
			if (UserId != null)
				returnHash += UserId.GetHashCode();
			return returnHash;
		}
	}
}
