using System;
using System.Collections.Generic;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Subscriptions live in static generic dictionaries, one per message type, and every hub
	/// instance shares them. Within a type, handlers are grouped by string key.
	/// </summary>
	public sealed class MessengerHub : IMessengerHub
	{
		#region Static Methods and Properties
		/// <summary>
		/// Static class that keeps track of subscriptions
		/// </summary>
		public static class Subscriptions<TMessage> where TMessage : IMessage
		{
			/// <summary>
			/// Static and unsynchronized: subscribing and publishing from different threads at the
			/// same time is not guarded.
			/// </summary>
			public static Dictionary<string, List<Action<TMessage>>> Messages = new Dictionary<string, List<Action<TMessage>>>();
		}
		#endregion

		#region IMessengerHub Members
		///<summary> 
		///Subscribe to a message type under a key 
		///</summary> 
		///<typeparam name="TMessage"></typeparam> 
		///<param name="key"></param> 
		///<param name="deliveryAction"></param>
		public void Subscribe<TMessage>(string key, Action<TMessage> deliveryAction) 
			where TMessage : class, IMessage
		{
			// A null key makes the dictionary lookup below throw ArgumentNullException.
			if (deliveryAction == null)
				throw new ArgumentException("deliveryAction is null");

			List<Action<TMessage>> list;

			//Find subscription to this message type
			if (!Subscriptions<TMessage>.Messages.TryGetValue(key, out list))
				//If haven't been any subscriptions, make a new list
				Subscriptions<TMessage>.Messages[key] = list = new List<Action<TMessage>>();

			//Add to subscription list
			list.Add(deliveryAction);
		}

		///<summary>
		///Unsubscribe from a particular message type. 
		///Note that you should also call UnsubscribeFromAll when an instance 
		///is no longer used, to free up memory. 
		///</summary> 
		///<typeparam name="TMessage"></typeparam> 
		///<param name="deliveryAction"></param> 
		public void Unsubscribe<TMessage>(string key, Action<TMessage> deliveryAction) 
			where TMessage : class, IMessage
		{
			if (deliveryAction == null)
				throw new ArgumentException("deliveryAction is null");

			List<Action<TMessage>> list;

			//Find subscription to this message type
			if (Subscriptions<TMessage>.Messages.TryGetValue(key, out list) && list.Count > 0)
				try {
					//Remove subscription
					list.Remove(deliveryAction);
				} catch { }

		}

		///<summary> 
		///Publish a message to its subscribers 
		///</summary> 
		///<typeparam name="TMessage"></typeparam> 
		///<param name="message"></param> 
		public void Publish<TMessage>(string key, TMessage message) 
			where TMessage : class, IMessage
		{
			//Try find subscriptions to this message type
			List<Action<TMessage>> list;

			// Count is reread on every pass, so a handler that subscribes during dispatch is also
			// called in this publish. A removal during dispatch can skip the next handler. An
			// exception from a handler stops delivery to the rest and reaches the publisher. With
			// no subscribers, nothing happens.
			if (Subscriptions<TMessage>.Messages.TryGetValue(key, out list) && list.Count > 0)
				//Iterate through subscriptions
				for (var i = 0; i < list.Count; i++)
					//Dispatch message
					list[i].Invoke(message);
		}
		#endregion
	}
}
