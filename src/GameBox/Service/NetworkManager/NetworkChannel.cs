/*
 * Base class for network channels. Each channel owns a Dispatcher created with itself and
 * broadcasts Message.Destroy when disposed. Update and DrawGraph are empty hooks for subclasses.
 */
using GameBox.Framework;
using GameBox.Service.ByteStorage;
using GameBox.Service.NetworkManager;

namespace GameBox.Service.NetworkManager {
    internal abstract class NetworkChannel : DisposableObject, INetworkChannel {
        private Dispatcher dispatcher;

        public NetworkChannel() {
           dispatcher = new Dispatcher(this);
        }

        /// <summary>
        /// Destroy is sent while the dispatcher still exists. After Dispose, _Dispatcher returns
        /// null.
        /// </summary>
        public override void Dispose() {
            _Dispatcher.Notify(Message.Destroy, true);
            dispatcher = null;
            base.Dispose();
        }

        public virtual void Update() {
        }

        /// <summary>
        /// By default nothing is drawn and yOffset is returned unchanged.
        /// </summary>
        public virtual float DrawGraph(float yOffset) {
            return yOffset;
        }

        internal Dispatcher _Dispatcher {
            get {
                return dispatcher;
            }
        }
    } // end class NetworkChannel
} // end namespace GameBox.Service.NetworkManager
