/*
 * Declares the purchase operations a platform supplies, with flags telling callers which of them
 * are supported.
 */
using System.Threading.Tasks;

namespace DrawAStickman.Core
{
    public interface IPurchaseService
    {
        bool Supported { get; }

        bool GetPurchaseSupported { get; }

        bool RestorePurchaseSupported { get; }

        void Purchase (string id);

        Task<Purchase> GetPurchase (string id);

        void RestorePurchases ();
    }
}
