namespace DrawAStickman.Core
{
	/// <summary>
	/// A message interface
	/// </summary>
	public interface IMessage
	{
		/// <summary>
		/// Gets the sender.
		/// </summary>
		/// <value>
		/// The sender.
		/// </value>
		object Sender
		{
			// Only a getter is declared, so subscribers cannot reassign the sender.
			get;
		}
	}
}
