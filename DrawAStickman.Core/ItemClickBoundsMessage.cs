
/*
 * Message carrying one ItemClickBoundsComponent together with the sender that MessageBase records.
 */
namespace DrawAStickman.Core
{
	public class ItemClickBoundsMessage : MessageBase
	{
		public ItemClickBoundsComponent ItemClickBounds;

		public ItemClickBoundsMessage (object sender, ItemClickBoundsComponent itemClickBounds) : base(sender)
		{
			ItemClickBounds = itemClickBounds;
		}
	}
}
