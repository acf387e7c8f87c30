/*
 * Message object that carries one DrawingComponent along with the sender recorded by MessageBase.
 */
using DrawAStickman.Core.Json;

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
