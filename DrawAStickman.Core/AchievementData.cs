/*
 * Defines the achievement catalogue and the saved state for it. Achievement holds one entry's ID,
 * point value and two flags, and derives Icon from the ID. AchievementData is a struct that keeps
 * one named field per achievement plus a dictionary keyed by ID. Initialize must run before the
 * dictionary or any field is used. It makes each field and its dictionary entry the same object,
 * so an earned flag set through either path shows through the other. Equality depends on Version
 * and on which dictionary instance is held.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DrawAStickman.Core
{
	[DataContract]
	public class Achievement
	{
		/// <summary>
		/// Key under which Initialize stores the entry in AchievementList, and the suffix of Icon;
		/// entries are matched by this exact string.
		/// </summary>
		public string ID;
		
		[XmlIgnore]
		public string Icon
		{
			// Built on each read rather than stored: ID "firebug" gives "achievement_firebug", and
			// a null ID gives just "achievement_".
			get{	return "achievement_" + ID;	}
		}
		
		/// <summary>
		/// XmlSerializer neither writes nor reads this field, so the values come from Initialize;
		/// the 39 entries there add up to 885 points.
		/// </summary>
		[XmlIgnore]
		public int Points;
		
		public bool IsEarned;
		
		public bool RegisteredToGameCenter;
	}
	
	/// <summary>
	/// Assigning this struct copies Version and the field references only, so copies share the same
	/// dictionary and Achievement objects, and an IsEarned set through one copy shows in the other.
	/// </summary>
	[DataContract]
	public struct AchievementData
	{
		public string Version;
		
		public Achievement StickExplorer;
		public Achievement StickAdventurer;
		public Achievement StickVoyager;
		public Achievement EpicStickman;
		public Achievement StickDaredevil;
		public Achievement PuzzleMaster;
		public Achievement AGoodStart;
		public Achievement PencilMaster;
		public Achievement StormyNights;
		public Achievement MonsterSlayer;
		public Achievement HungryLilCritter;
		public Achievement Firebug;
		public Achievement Pyromaniac;
		public Achievement Lumberjack;
		public Achievement PaulBunyan;
		public Achievement Thorough;
		public Achievement VeryThorough;
		public Achievement FriendOfFrith;
		public Achievement CowabungaDude;
		public Achievement RainyDay;
		public Achievement BucketList;
		public Achievement StickPacifist;
		public Achievement LavaLad;
		public Achievement TreasureHunter;
		public Achievement TrollWrangler;
		public Achievement WhereAreMyDragons;
		public Achievement StickAvenger;
		public Achievement Blastoff;
		public Achievement CustomsInspector;
		public Achievement PirateLad;
		public Achievement BeeLad;
		public Achievement Hypnotist;
		public Achievement AntiHypnotist;
		public Achievement PumpkinMaster;
		public Achievement SconceBoss;
		public Achievement QuickDrawVengeance;
		public Achievement BeCreative;
		public Achievement Everyday;
		public Achievement DiamondBuddy;
		
		/// <summary>
		/// Null until Initialize fills it with one entry per named field, 39 in all, keyed by ID.
		/// </summary>
		public Dictionary<string, Achievement> AchievementList;

		public void Initialize()
		{
			// A fresh dictionary and fresh Achievement objects replace any earlier ones, so
			// calling Initialize again drops earned flags held in the old instances unless they
			// are copied over.
			AchievementList = new Dictionary<string, Achievement>();
			
			AGoodStart = new Achievement { ID = "agoodstart",Points = 5 };
			// Dictionary.Add throws ArgumentException on a repeated key, so every ID added here
			// must be distinct.
			AchievementList.Add(AGoodStart.ID, AGoodStart);
			AntiHypnotist = new Achievement { ID = "antihypnotist", Points = 20 };
			AchievementList.Add(AntiHypnotist.ID, AntiHypnotist);
			
			BeCreative = new Achievement {ID = "becreative", Points = 50};
			AchievementList.Add(BeCreative.ID, BeCreative);
			BeeLad = new Achievement { ID = "beelad", Points = 40};
			AchievementList.Add(BeeLad.ID, BeeLad);
			Blastoff = new Achievement {ID = "blastoff", Points = 10};
			AchievementList.Add(Blastoff.ID, Blastoff);
			BucketList = new Achievement { ID = "bucketlist", Points = 20};
			AchievementList.Add(BucketList.ID, BucketList);
			
			CowabungaDude = new Achievement { ID = "cowabungadude", Points = 10 };
			AchievementList.Add(CowabungaDude.ID, CowabungaDude);
			CustomsInspector = new Achievement { ID = "customsinspector", Points = 20 };
			AchievementList.Add(CustomsInspector.ID, CustomsInspector);
			
			EpicStickman = new Achievement { ID = "epicstickman", Points = 40 };
			AchievementList.Add(EpicStickman.ID, EpicStickman);
			Everyday = new Achievement { ID = "everyday", Points = 25};
			AchievementList.Add(Everyday.ID, Everyday);
			
			Firebug = new Achievement { ID = "firebug", Points = 10 };
			AchievementList.Add(Firebug.ID, Firebug);
			FriendOfFrith = new Achievement { ID = "friendoffrith", Points = 10 };
			AchievementList.Add(FriendOfFrith.ID, FriendOfFrith);
			
			HungryLilCritter = new Achievement { ID = "hungrylilcritter", Points = 15 };
			AchievementList.Add(HungryLilCritter.ID, HungryLilCritter);
			Hypnotist = new Achievement { ID = "hypnotist", Points = 15 };
			AchievementList.Add(Hypnotist.ID, Hypnotist);
			
			LavaLad = new Achievement { ID = "lavalad", Points = 40 };
			AchievementList.Add(LavaLad.ID, LavaLad);
			Lumberjack = new Achievement { ID = "lumberjack", Points = 10 };
			AchievementList.Add(Lumberjack.ID, Lumberjack);
			
			MonsterSlayer = new Achievement { ID = "monsterslayer", Points = 20 };
			AchievementList.Add(MonsterSlayer.ID, MonsterSlayer);
			
			PaulBunyan = new Achievement { ID = "paulbunyan", Points = 30 };
			AchievementList.Add(PaulBunyan.ID, PaulBunyan);
			PencilMaster = new Achievement { ID = "pencilmaster", Points = 10 };
			AchievementList.Add(PencilMaster.ID, PencilMaster);
			PirateLad = new Achievement { ID = "piratelad", Points = 40 };
			AchievementList.Add(PirateLad.ID, PirateLad);
			PumpkinMaster = new Achievement { ID = "pumpkinmaster", Points = 20 };
			AchievementList.Add(PumpkinMaster.ID, PumpkinMaster);
			PuzzleMaster = new Achievement { ID = "puzzlemaster", Points = 30 };
			AchievementList.Add(PuzzleMaster.ID, PuzzleMaster);
			Pyromaniac = new Achievement { ID = "pyromaniac", Points = 40 };
			AchievementList.Add(Pyromaniac.ID, Pyromaniac);
			
			QuickDrawVengeance = new Achievement { ID = "quickdrawvengeance", Points = 75 };
			AchievementList.Add(QuickDrawVengeance.ID, QuickDrawVengeance);
			
			RainyDay = new Achievement { ID = "rainyday", Points = 15 };
			AchievementList.Add(RainyDay.ID, RainyDay);
			
			SconceBoss = new Achievement { ID = "sconceboss", Points = 20};
			AchievementList.Add(SconceBoss.ID, SconceBoss);
			StickAdventurer = new Achievement { ID = "stickadventurer", Points = 20 };
			AchievementList.Add(StickAdventurer.ID, StickAdventurer);
			StickAvenger = new Achievement { ID = "stickavenger", Points = 20 };
			AchievementList.Add(StickAvenger.ID, StickAvenger);
			StickDaredevil = new Achievement { ID = "stickdaredevil", Points = 20 };
			AchievementList.Add(StickDaredevil.ID, StickDaredevil);
			StickExplorer = new Achievement { ID = "stickexplorer", Points = 10 };
			AchievementList.Add(StickExplorer.ID, StickExplorer);
			StickPacifist = new Achievement { ID = "stickpacifist", Points = 20 };
			AchievementList.Add(StickPacifist.ID, StickPacifist);
			StickVoyager = new Achievement { ID = "stickvoyager", Points = 30 };
			AchievementList.Add(StickVoyager.ID, StickVoyager);
			StormyNights = new Achievement { ID = "stormynights", Points = 5 };
			AchievementList.Add(StormyNights.ID, StormyNights);
			
			Thorough = new Achievement { ID = "thorough", Points = 15 };
			AchievementList.Add(Thorough.ID, Thorough);
			VeryThorough = new Achievement { ID = "verythorough", Points = 30 };
			AchievementList.Add(VeryThorough.ID, VeryThorough);
			
			TreasureHunter = new Achievement { ID = "treasurehunter", Points = 20 };
			AchievementList.Add(TreasureHunter.ID, TreasureHunter);
			TrollWrangler = new Achievement { ID = "trollwrangler", Points = 20 };
			AchievementList.Add(TrollWrangler.ID, TrollWrangler);
			
			WhereAreMyDragons = new Achievement { ID = "wherearemydragons", Points = 15 };
			AchievementList.Add(WhereAreMyDragons.ID, WhereAreMyDragons);
			// The key is "colorbuddy", not the field name, so AchievementList has no
			// "diamondbuddy" key, and this entry's icon is "achievement_colorbuddy".
			DiamondBuddy = new Achievement { ID = "colorbuddy", Points = 20 };
			AchievementList.Add(DiamondBuddy.ID, DiamondBuddy);
		}
		
		public static bool operator == (AchievementData achievementData1,AchievementData achievementData2)
		{
			// Version compares by string value, but Dictionary has no == overload, so
			// AchievementList compares by reference. Two instances with equal Version that each
			// ran Initialize are unequal, while a struct and its copy are equal.
			return achievementData1.Version == achievementData2.Version	&&
				achievementData1.AchievementList == achievementData2.AchievementList;
		}

		public static bool operator != (AchievementData achievementData1, AchievementData achievementData2)
		{
			// Written out as the exact negation of ==, so the two operators must be edited
			// together.
			return achievementData1.Version != achievementData2.Version ||
				achievementData1.AchievementList != achievementData2.AchievementList;
		}
	
		public override bool Equals(object obj)
		{
			// Any other type, or null, returns false before the unboxing cast could throw.
			if (!(obj is AchievementData))
				return false;
	
			return this == (AchievementData)obj;
		}

		public override int GetHashCode()
		{
			// Sums the two hashes and skips a null Version, but AchievementList must already be
			// set, because calling GetHashCode on a null reference throws.
			var hash = 0;
			if (Version != null)
				hash += Version.GetHashCode();
			hash += AchievementList.GetHashCode();
			return hash;
		}
	}
}
