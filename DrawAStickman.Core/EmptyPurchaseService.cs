/*
 * Purchase service with nothing behind it: every support flag is false, Purchase and
 * RestorePurchases do nothing, and GetPurchase gives back a task whose result is null.
 */
using System.Threading.Tasks;

namespace DrawAStickman.Core
{
    public class EmptyPurchaseService : IPurchaseService
    {
        public bool Supported {
            get{
                return false;
            }
        }

        public void Purchase (string id)
        {
        }

        public bool GetPurchaseSupported {
            get{
                return false;
            }
        }

        public bool RestorePurchaseSupported {
            get{
                return false;
            }
        }

        public Task<Purchase> GetPurchase (string id)
        {
            // A task built with new is not started, so its null result is produced only after
            // Start is called on it.
            return new Task<Purchase>(() => null);    
        }

        public void RestorePurchases ()
        {
        }
    }
}
