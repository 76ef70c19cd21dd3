/*
 * Name-keyed event fan-out. Message holds the shared message names, and each Dispatcher keeps one
 * combined delegate per name and calls it with its owner as the first argument. Listeners run in
 * the order added, and adding the same listener twice calls it twice.
 */
using System;
using System.Collections.Generic;

namespace GameBox.Framework {
    public static class Message {
        public const string Destroy = "destroy";
        public const string Connected = "connected";
        public const string Disconnected = "disconnected";
        public const string Received = "received";
    }

    /// <summary>Calls the listeners of a message with the owner and the data.</summary>
    public class Dispatcher {
        private readonly object owner;
        private readonly Dictionary<string, Action<object, object>> listeners = new Dictionary<string, Action<object, object>>();

        public Dispatcher(object owner) {
            this.owner = owner;
        }

        public void AddListener(string message, Action<object, object> listener) {
            Action<object, object> current;
            listeners.TryGetValue(message, out current);
            // TryGetValue leaves current null for a new name, and null + listener is just
            // listener.
            listeners[message] = current + listener;
        }

        public void Notify(string message, object data) {
            Action<object, object> listener;
            // Messages with no listeners are ignored.
            if(listeners.TryGetValue(message, out listener)) {
                listener(owner, data);
            }
        }
    }
}
