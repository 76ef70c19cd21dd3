// Stands in for the Wwise sound engine (AkSoundEngine, AkBankManager): keeps what is posted, set and loaded; plays nothing.
using System.Collections.Generic;
using UnityEngine;

public static class AkSoundEngine
{
    public static bool Initialized;
    public static readonly List<AkPostedEvent> Posted = new List<AkPostedEvent>();
    public static readonly Dictionary<GameObject, string> Registered = new Dictionary<GameObject, string>();
    public static readonly Dictionary<GameObject, AkGameObjPositionData> Positions = new Dictionary<GameObject, AkGameObjPositionData>();
    public static readonly Dictionary<uint, uint> States = new Dictionary<uint, uint>();
    public static readonly Dictionary<(GameObject, uint), uint> Switches = new Dictionary<(GameObject, uint), uint>();
    public static readonly Dictionary<(GameObject, uint), float> RTPCs = new Dictionary<(GameObject, uint), float>();
    public static readonly List<(uint, GameObject)> Triggers = new List<(uint, GameObject)>();
    public static ulong[] DefaultListeners = new ulong[0];
    public static readonly Dictionary<GameObject, ulong[]> Listeners = new Dictionary<GameObject, ulong[]>();
    public static readonly List<string> Errors = new List<string>();
    public static readonly List<string> Warnings = new List<string>();
    static uint lastPlayingId;

    public static void Init()
    {
        Initialized = true;
    }

    // Terminating drops everything the engine held.
    public static void Term()
    {
        Initialized = false;
        Posted.Clear(); Registered.Clear(); Positions.Clear(); States.Clear(); Switches.Clear(); RTPCs.Clear();
        Triggers.Clear(); Listeners.Clear(); DefaultListeners = new ulong[0];
        AkBankManager.LoadedBanks.Clear();
    }

    public static bool IsInitialized()
    {
        return Initialized;
    }

    // Wwise short IDs: 32-bit FNV-1 hash of the lower-case name.
    public static uint GetIDFromString(string name)
    {
        uint hash = 2166136261;
        foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name.ToLowerInvariant()))
        {
            hash = (hash * 16777619) ^ b;
        }
        return hash;
    }

    public static ulong GetAkGameObjectID(GameObject gameObject)
    {
        return gameObject == null ? ulong.MaxValue : (ulong)gameObject.GetInstanceID();
    }

    public static AKRESULT RegisterGameObj(GameObject gameObject, string name)
    {
        if (!Initialized || gameObject == null)
            return AKRESULT.AK_Fail;
        Registered[gameObject] = name;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT UnregisterGameObj(GameObject gameObject)
    {
        Positions.Remove(gameObject);
        Listeners.Remove(gameObject);
        return Registered.Remove(gameObject) ? AKRESULT.AK_Success : AKRESULT.AK_Fail;
    }

    public static AKRESULT SetObjectPosition(GameObject gameObject, float posX, float posY, float posZ, float frontX, float frontY, float frontZ, float topX, float topY, float topZ)
    {
        if (!Registered.ContainsKey(gameObject))
            return AKRESULT.AK_Fail;
        Positions[gameObject] = new AkGameObjPositionData { position = new Vector3(posX, posY, posZ), forward = new Vector3(frontX, frontY, frontZ), up = new Vector3(topX, topY, topZ) };
        return AKRESULT.AK_Success;
    }

    public static uint PostEvent(uint eventId, GameObject gameObject)
    {
        return PostEvent(eventId, gameObject, 0, null, null);
    }

    public static uint PostEvent(string eventName, GameObject gameObject)
    {
        uint playingId = PostEvent(GetIDFromString(eventName), gameObject, 0, null, null);
        if (playingId != 0)
            Posted[Posted.Count - 1].eventName = eventName;
        return playingId;
    }

    // Returns 0 (AK_INVALID_PLAYING_ID) when the engine is not initialised.
    public static uint PostEvent(uint eventId, GameObject gameObject, uint flags, AkCallbackManager.EventCallback callback, object cookie)
    {
        if (!Initialized)
            return 0;
        // The callback and cookie are stored but never called. Entries stay in Posted until Term,
        // even after a Stop. The real engine calls back for the flagged notifications as playback
        // goes on.
        Posted.Add(new AkPostedEvent { playingId = ++lastPlayingId, eventId = eventId, gameObject = gameObject, flags = flags, callback = callback, cookie = cookie });
        return lastPlayingId;
    }

    // Stops the event's playing instances on the object, or on every object when it is null.
    public static AKRESULT ExecuteActionOnEvent(uint eventId, AkActionOnEventType actionType, GameObject gameObject, int transitionDuration, AkCurveInterpolation curve)
    {
        if (!Initialized)
            return AKRESULT.AK_Fail;
        foreach (AkPostedEvent posted in Posted)
        {
            // actionType and curve are ignored here, so every action acts as a Stop, whereas the
            // real engine also pauses, resumes and so on as the action type asks.
            if (posted.eventId == eventId && !posted.stopped && (gameObject == null || posted.gameObject == gameObject))
            {
                posted.stopped = true;
                posted.stopFadeMs = transitionDuration;
            }
        }
        return AKRESULT.AK_Success;
    }

    public static AKRESULT ExecuteActionOnEvent(string eventName, AkActionOnEventType actionType, GameObject gameObject, int transitionDuration, AkCurveInterpolation curve)
    {
        return ExecuteActionOnEvent(GetIDFromString(eventName), actionType, gameObject, transitionDuration, curve);
    }

    public static AKRESULT SetState(uint stateGroup, uint state)
    {
        if (!Initialized)
            return AKRESULT.AK_Fail;
        States[stateGroup] = state;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetState(string stateGroup, string state)
    {
        return SetState(GetIDFromString(stateGroup), GetIDFromString(state));
    }

    public static AKRESULT SetSwitch(uint switchGroup, uint switchState, GameObject gameObject)
    {
        if (!Initialized)
            return AKRESULT.AK_Fail;
        Switches[(gameObject, switchGroup)] = switchState;
        return AKRESULT.AK_Success;
    }

    // A null game object sets the global value.
    public static AKRESULT SetRTPCValue(uint rtpcId, float value, GameObject gameObject)
    {
        if (!Initialized)
            return AKRESULT.AK_Fail;
        RTPCs[(gameObject, rtpcId)] = value;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetRTPCValue(uint rtpcId, float value)
    {
        return SetRTPCValue(rtpcId, value, null);
    }

    public static AKRESULT SetRTPCValue(string rtpcName, float value, GameObject gameObject)
    {
        return SetRTPCValue(GetIDFromString(rtpcName), value, gameObject);
    }

    public static AKRESULT SetRTPCValue(string rtpcName, float value)
    {
        return SetRTPCValue(GetIDFromString(rtpcName), value, null);
    }

    public static AKRESULT PostTrigger(uint triggerId, GameObject gameObject)
    {
        if (!Initialized)
            return AKRESULT.AK_Fail;
        Triggers.Add((triggerId, gameObject));
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetDefaultListeners(ulong[] listenerIds, uint count)
    {
        if (!Initialized)
            return AKRESULT.AK_Fail;
        DefaultListeners = listenerIds[..(int)count];
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetListeners(GameObject emitter, ulong[] listenerIds, uint count)
    {
        if (!Initialized)
            return AKRESULT.AK_Fail;
        Listeners[emitter] = listenerIds[..(int)count];
        return AKRESULT.AK_Success;
    }

    public static void LogError(string message)
    {
        // Here the message is kept in Errors for tests to read and written to standard error,
        // whereas the real integration logs it through Unity's Debug.LogError.
        Errors.Add(message);
        System.Console.Error.WriteLine("WwiseUnity: " + message);
    }

    public static void LogWarning(string message)
    {
        Warnings.Add(message);
        System.Console.WriteLine("WwiseUnity: " + message);
    }
}

public static class AkBankManager
{
    // Bank name to reference count, as the integration counts loads.
    public static readonly Dictionary<string, int> LoadedBanks = new Dictionary<string, int>();

    public static void LoadBank(string name, bool decodeBank, bool saveDecodedBank)
    {
        if (!AkSoundEngine.IsInitialized())
        {
            AkSoundEngine.LogError("Bank " + name + " failed to load (AK_Fail)");
            return;
        }
        // decodeBank and saveDecodedBank are ignored in this stub, whereas the real manager
        // decodes the bank when asked.
        LoadedBanks.TryGetValue(name, out int count);
        LoadedBanks[name] = count + 1;
    }

    public static void LoadBankAsync(string name, AkCallbackManager.BankCallback callback)
    {
        // The callback runs at once, inside this call, with the result of the load above, whereas
        // the real manager loads in the background and calls back later.
        LoadBank(name, false, false);
        if (callback != null)
            callback(AkSoundEngine.GetIDFromString(name), System.IntPtr.Zero, LoadedBanks.ContainsKey(name) ? AKRESULT.AK_Success : AKRESULT.AK_Fail, null);
    }

    public static void UnloadBank(string name)
    {
        if (LoadedBanks.TryGetValue(name, out int count))
        {
            if (count > 1)
                LoadedBanks[name] = count - 1;
            else
                LoadedBanks.Remove(name);
        }
    }
}
