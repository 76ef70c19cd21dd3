// Stands in for the Wwise Unity integration's result codes, enums, callbacks and position data.
using UnityEngine;

public enum AKRESULT
{
    AK_Success = 1,
    AK_Fail = 2,
}

public enum AkActionOnEventType
{
    AkActionOnEventType_Stop = 0,
}

public enum AkCurveInterpolation
{
    AkCurveInterpolation_Linear = 4,
}

public class AkCallbackManager
{
    public delegate void EventCallback(object in_cookie, uint in_type, object in_info);
    public delegate void BankCallback(uint in_bankID, System.IntPtr in_InMemoryBankPtr, AKRESULT in_eLoadResult, object in_Cookie);
}

public class AkGameObjPositionData
{
    public Vector3 position;
    public Vector3 forward;
    public Vector3 up;
}

// One posted event as the engine keeps it; stopped and stopFadeMs are set by a Stop action.
public class AkPostedEvent
{
    public uint playingId;
    public uint eventId;
    public string eventName;
    public GameObject gameObject;
    public uint flags;
    public AkCallbackManager.EventCallback callback;
    public object cookie;
    public bool stopped;
    public int stopFadeMs;
}
