using System;

namespace DrawAStickman.Core
{
	public abstract class MessageBase : IMessage
	{
		/// <summary>
		/// Reference to the object that published this message
		/// </summary>
		WeakReference _Sender;

		/// <summary>
		/// Access to who published this message
		/// </summary>
		public object Sender
		{
			// Returns null once the publisher has been garbage collected, so handlers must allow
			// for a null Sender.
			get { return (_Sender != null) ? _Sender.Target : null; }
		}
	
		/// <summary>
		/// Called when the message is initialised
		/// </summary>
		/// <param name="sender">Publishers of the message. Example: "ViewModels.Main"</param>
		public MessageBase (object sender)
		{
			//Ensure we have a sender
			if (sender == null)
				throw new System.ArgumentNullException("sender");

			// Weak so that a message held by a subscriber does not keep its publisher alive.
			_Sender = new WeakReference(sender);
		}
	}
}
