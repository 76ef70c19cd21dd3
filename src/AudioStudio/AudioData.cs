/*
 * Serializable wrappers for Wwise items picked in the inspector, each holding a numeric ID and a
 * name. Every engine call first checks IsValid, where an ID of 0 counts as unresolved, and
 * otherwise does nothing or returns 0. State and Switch also need a nonzero group ID, while Bank
 * accepts a name alone and always loads and unloads by name.
 */
using UnityEngine;

namespace AudioStudio
{
    #region AudioType
    [System.Serializable]
    public class AudioBaseType
    {
        public int ID;
        public string name = string.Empty;

        /// <summary>
        /// The int is cast to uint bit for bit, so a stored ID of -1 reaches the engine as
        /// 4294967295.
        /// </summary>
        public uint GetID(){return (uint)ID;}
        public string GetName(){return this.name;}

        public virtual bool IsValid(){ return ID != 0; }
        public bool Validate()
        {
            if (IsValid())
                return true;
            else
            {
                // GetType gives the runtime subclass, so the warning names AudioEvent, State and
                // so on rather than the base type.
                AkSoundEngine.LogWarning("Wwise ID has not been resolved. Consider picking a new " + this.GetType().Name + ".");
                return false;
            }
        }
        protected void Verify(AKRESULT result)
        {
        }
    }

    [System.Serializable]
    public class AudioBaseGroupType : AudioBaseType
    {
        public int groupID;
        public string groupName = string.Empty;
        
        public uint GetGroupID() { return (uint)groupID; }
        public string GetGroupName() { return this.groupName; }

        /// <summary>
        /// Both parts must be resolved; a State with ID 5 but groupID 0 is rejected.
        /// </summary>
        public override bool IsValid()
        {
            return base.IsValid() && groupID != 0;
        }
    }
    #endregion

    #region Param
    [System.Serializable]
    public class AudioCallbackFlags
    {
        /// <summary>
        /// Raw callback flag bitmask, handed unchanged to PostEvent.
        /// </summary>
        public uint value;
    }
    [System.Serializable]
    public class AudioEvent : AudioBaseType
    {
        private void VerifyPlayingID(uint playingId)
        {
        }
        
        /// <summary>
        /// Returns the engine playing ID, or 0 without posting when the ID is unresolved, which
        /// matches the value Wwise uses for an invalid playing ID.
        /// </summary>
        public uint Post()
        {
            if (!this.IsValid())
                return 0;

            // With no object given, the event plays on AudioManager's global sound object, so the
            // parameterless Stop reaches the same instances.
            uint playingId = AkSoundEngine.PostEvent(this.GetID(), AudioManager.Instance.GlobalSoundObject);
            VerifyPlayingID(playingId);
            return playingId;
        }

        public uint Post(GameObject gameObj)
        {
            if (!this.IsValid())
                return 0;

            uint playingId = AkSoundEngine.PostEvent(this.GetID(), gameObj);
            VerifyPlayingID(playingId);
            return playingId;
        }
        
        //callback post
        public uint Post(GameObject gameObj, AudioCallbackFlags flags, AkCallbackManager.EventCallback callback, object cookie = null)
        {
            if (!this.IsValid())
                return 0;
            // A null flags object throws here, but only after the validity check passes.
            uint playingId = AkSoundEngine.PostEvent(this.GetID(), gameObj, flags.value, callback, cookie);
            VerifyPlayingID(playingId);
            return playingId;
        }

        //callback post
        public uint Post(GameObject gameObj, uint flags, AkCallbackManager.EventCallback callback, object cookie = null)
        {
            if (!this.IsValid())
                return 0;
            // Same as the overload above, with the bitmask passed directly.
            uint playingId = AkSoundEngine.PostEvent(this.GetID(), gameObj, flags, callback, cookie);
            VerifyPlayingID(playingId);
            return playingId;
        }

        /// <summary>
        /// A duration of 0 stops at once; the value is in milliseconds, as EffectSound3D's
        /// seconds-to-milliseconds conversion shows.
        /// </summary>
        public void Stop(int transitionDuration = 0, AkCurveInterpolation curveInterpolation = AkCurveInterpolation.AkCurveInterpolation_Linear)
        {
            ExecuteAction(AudioManager.Instance.GlobalSoundObject, AkActionOnEventType.AkActionOnEventType_Stop, transitionDuration, curveInterpolation);
        }

        public void Stop(GameObject gameObj, int transitionDuration = 0, AkCurveInterpolation curveInterpolation = AkCurveInterpolation.AkCurveInterpolation_Linear)
        {
            ExecuteAction(gameObj, AkActionOnEventType.AkActionOnEventType_Stop, transitionDuration, curveInterpolation);
        }

        /// <summary>
        /// Unresolved events are skipped silently; the engine result goes to Verify.
        /// </summary>
        public void ExecuteAction(GameObject gameObj, AkActionOnEventType actionOnEventType, int transitionDuration, AkCurveInterpolation curveInterpolation)
        {
            if (this.IsValid())
            {
                AKRESULT result = AkSoundEngine.ExecuteActionOnEvent(this.GetID(), actionOnEventType, 
                              gameObj, transitionDuration, curveInterpolation);
                Verify(result);
            }
        }
    }

    [System.Serializable]
    public class RTPC : AudioBaseType
    {
        public void SetValue(float value, GameObject gameObject)
        {
            if (this.IsValid())
            {
                AKRESULT result = AkSoundEngine.SetRTPCValue(this.GetID(), value, gameObject);
                Verify(result);
            }
        }

        /// <summary>
        /// Without a game object the RTPC is set globally rather than on one emitter.
        /// </summary>
        public void SetValue(float value)
        {
            if (this.IsValid())
            {
                AKRESULT result = AkSoundEngine.SetRTPCValue(this.GetID(), value);
                Verify(result);
            }
        }

    }

    [System.Serializable]
    public class Trigger : AudioBaseType
    {
        public void Post(GameObject gameObject)
        {
            if (this.IsValid())
            {
                AKRESULT result = AkSoundEngine.PostTrigger(this.GetID(), gameObject);
                Verify(result);
            }
        }
    }

    [System.Serializable]
    public class State : AudioBaseGroupType
    {
        public void SetValue()
        {
            if (this.IsValid())
            {
                // States are global, keyed by group ID then state ID, so no game object is
                // involved.
                AKRESULT result = AkSoundEngine.SetState(this.GetGroupID(), this.GetID());
                Verify(result);
            }
        }
    }

    [System.Serializable]
    public class Switch : AudioBaseGroupType
    {
        public void SetValue(GameObject gameObject)
        {
            if (this.IsValid())
            {
                // Switches are set per game object, unlike states.
                AKRESULT result = AkSoundEngine.SetSwitch(this.GetGroupID(), this.GetID(), gameObject);
                Verify(result);
            }
        }
    }

    [System.Serializable]
    public class AuxBus : AudioBaseType
    {

    }
    #endregion

    #region Bank

    [System.Serializable]
    public class Bank : AudioBaseType
    {
        /// <summary>
        /// Loads through AkBankManager by name; the ID only takes part in the validity check.
        /// </summary>
        public void Load(bool decodeBank = false, bool saveDecodedBank = false)
        {
            if (this.IsValid())
            {
                AkBankManager.LoadBank(this.name, decodeBank, saveDecodedBank);
            }
        }

        /// <summary>
        /// The callback, if any, is handed to AkBankManager for the async load.
        /// </summary>
        public void LoadAsync(AkCallbackManager.BankCallback callback = null)
        {
            if (this.IsValid())
            {
                AkBankManager.LoadBankAsync(this.name, callback);
            }
        }

        public void Unload()
        {
            if (this.IsValid())
            {
                AkBankManager.UnloadBank(this.name);
            }
        }

        public override bool IsValid()
        {
            // A bank counts as valid with either a name or an ID. For example, name Music with ID
            // 0 passes here, although the other types reject ID 0.
            return name.Length != 0 || base.IsValid();
        }
    }
    #endregion
}
