using DrawAStickman.Core.Json;
using DrawAStickman.Components;

namespace DrawAStickman.Core
{
	public class DeleteDrawingMessage : MessageBase
	{
		public DrawingComponent Drawing;

		public DeleteDrawingMessage (object sender, DrawingComponent drawing) : base(sender)
		{
			Drawing = drawing;
		}
	}
}
