using System;

namespace DrawAStickman.Core
{
	/// <summary>
	/// A messenging hub
	/// </summary>
	public interface IMessengerHub
	{
		/// <summary>
		/// Subscribe the specified deliveryAction.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="deliveryAction">The delivery action.</param>
		void Subscribe<TMessage>(string key, Action<TMessage> deliveryAction) where TMessage : class, IMessage;

		/// <summary>
		/// Unsubscribe the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="deliveryAction">The delivery action.</param>
		void Unsubscribe<TMessage>(string key, Action<TMessage> deliveryAction) where TMessage : class, IMessage;

		/// <summary>
		/// Publish the specified message.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="message">The message.</param>
		void Publish<TMessage>(string key, TMessage message) where TMessage : class, IMessage;
	}
}
