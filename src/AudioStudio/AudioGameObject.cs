/*
 * Registers its GameObject with the Wwise engine, keeps the engine's copy of its position and
 * orientation current, and unregisters it on destroy. IsUpdatePosition decides everything: when it
 * is false, Awake registers nothing, OnEnable switches the component off, OnDestroy returns early,
 * and Player routes sounds to AudioManager's global object.
 */
using UnityEngine;

namespace AudioStudio
{
    public class AudioGameObject : MonoBehaviour
    {
        /// <summary>
        /// Matched against each AkUnityEventHandler's trigger list in OnDestroy to find the
        /// handlers that get a DoDestroy call.
        /// </summary>
        private const int DestroyTriggerId = -358577003;

        /// <summary>
        /// Last position sent to the engine; stays null when not tracking, which makes Update
        /// return early.
        /// </summary>
        private AkGameObjPositionData m_posData = null;

        public bool IsUpdatePosition = true;

        public void Awake()
        {
            if (!this.IsUpdatePosition)
                return;

            m_posData = new AkGameObjPositionData();

            AKRESULT result = AkSoundEngine.RegisterGameObj(this.gameObject, this.gameObject.name);
            // If registration fails no initial position is sent, but m_posData already exists, so
            // Update will still send positions.
            if (result == AKRESULT.AK_Success)
            {
                Vector3 p = this.GetPosition();
                AkSoundEngine.SetObjectPosition(this.gameObject, p.x, p.y, p.z, this.transform.forward.x, this.transform.forward.y, this.transform.forward.z, this.transform.up.x, this.transform.up.y, this.transform.up.z);
            }
        }

        public void OnEnable()
        {
            // Switches the component off when it doesn't track position, which also stops Update;
            // an AudioEventHandler stays on, so its Start and enable/disable handlers still run.
            this.enabled = IsUpdatePosition || this is AudioEventHandler;
        }
        public GameObject Player
        {
            get
            {
                return this.IsUpdatePosition ? this.gameObject : AudioManager.Instance.GlobalSoundObject;
            }
        }

        public void OnDestroy()
        {
            if( !this.IsUpdatePosition)
                return;

            AkUnityEventHandler[] _comp = this.gameObject.GetComponents<AkUnityEventHandler>();
            foreach (var comp in _comp)
            {
                if (comp.triggerList.Contains(DestroyTriggerId))
                {
                    comp.DoDestroy();
                }
            }

            // Unregistering only while the engine is initialized skips the call when teardown
            // happens after the engine has shut down.
            if (AkSoundEngine.IsInitialized())
            {
                AkSoundEngine.UnregisterGameObj(this.gameObject);
            }
        }

        public void Update()
        {
            if (!this.IsUpdatePosition || m_posData == null)
                return;

            Vector3 currentPos = this.GetPosition();
            // Unity's Vector3 == is approximate, so moves smaller than about 1e-5 leave the engine
            // position untouched.
            bool unChange =  m_posData.position == currentPos &&
                             m_posData.forward == this.transform.forward &&
                             m_posData.up == this.transform.up;

            if (unChange)
                return;

            m_posData.position = currentPos;
            m_posData.forward = this.transform.forward;
            m_posData.up = this.transform.up;
            AkSoundEngine.SetObjectPosition(this.gameObject, currentPos.x, currentPos.y, currentPos.z,
                                               this.transform.forward.x, this.transform.forward.y, this.transform.forward.z, 
                                               this.transform.up.x, this.transform.up.y, this.transform.up.z);
        }
        public Vector3 GetPosition()
        {
            return this.transform.position;
        }
    }
}
