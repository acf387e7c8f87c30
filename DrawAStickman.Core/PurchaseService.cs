using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Microsoft.Xna.Framework;
using Android.Widget;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;
using Newtonsoft.Json;

namespace DrawAStickman.Core
{
	public class PurchaseService : Java.Lang.Object 
	{
		public PurchaseService (StickmanGame game)
		{
		}

		public virtual bool Supported 
		{
			get { return true; } 
		}

		public virtual ChinaMarkets ChineseStore { get; set; }

		public virtual void ViewMoreGames()
		{
		}


		public virtual bool ClosePurchaseService()
		{
			return false;
		}

		public virtual bool IsSoundEnabled
		{
			get { return true; }
		}

		public virtual bool RestorePurchaseSupported 
		{
			get { return true; } 
		}

		/// <summary>
		/// Completes after two seconds with no result and no failure, whatever id is given.
		/// </summary>
		public virtual System.Threading.Tasks.Task Purchase(string id)
		{
			return System.Threading.Tasks.Task.Factory.StartNew(() =>
				{
					System.Threading.Thread.Sleep (2000);
				}
			);
		}

		/// <summary>
		/// Chains onto GetPurchases and picks one entry. If the id is not among the results, the
		/// continuation throws and the returned task faults with that exception. If GetPurchases
		/// itself faults, reading t.Result rethrows its error.
		/// </summary>
		public virtual Task<Purchase> GetPurchase (string purchaseID)
		{
			return GetPurchases(purchaseID).ContinueWith((t) =>
				{
					Purchase p;
					if (t.Result.TryGetValue(purchaseID, out p))
					{
						return p;
					}

					throw new Exception ("No products matching id: " + purchaseID);
				}
			);
		}

		/// <summary>
		/// The ids are ignored and the same four products are always returned. Prices are display
		/// strings only, and PriceAsMicro, PayCode and OrderNumber stay unset.
		/// </summary>
		public virtual Task<Dictionary<string, Purchase>> GetPurchases(params string[] ids)
		{
			return System.Threading.Tasks.Task.Factory.StartNew<Dictionary<string, Purchase>>(() =>
				{
					System.Threading.Thread.Sleep (2000);

					var purchases = new Dictionary<string, Purchase>();

					purchases.Add ("diamonds1", new Purchase {
						Id = "diamonds1",
						Title = "diamonds1",
						Description = "description",
						Price = "2 元"
					});

					purchases.Add ("diamonds2", new Purchase {
						Id = "diamonds2",
						Title = "diamonds2",
						Description = "description",
						Price = "6 元"
					});

					purchases.Add ("diamonds3", new Purchase {
						Id = "diamonds3",
						Title = "diamonds3",
						Description = "description",
						Price = "10 元"
					});

					purchases.Add ("unlockfullgame", new Purchase {
						Id = "unlockfullgame",
						Title = "unlockfullgame",
						Description = "description",
						Price = "4 元"
					});

					return purchases;
				}
			);
		}

		/// <summary>
		/// Always reports that there is nothing to restore.
		/// </summary>
		public virtual Task<string[]> RestorePurchases ()
		{
			return System.Threading.Tasks.Task.Factory.StartNew<string[]>(() =>
				{
					System.Threading.Thread.Sleep (2000);

					return new string[0];
				}
			);
		}
	}
}
