// Stands in for the Wwise Unity components AkInitializer, AkTerminator and AkUnityEventHandler.
using System.Collections.Generic;
using UnityEngine;

public class AkInitializer : MonoBehaviour
{
    public bool engineLogging;

    void Awake()
    {
        // This only sets a flag, whereas the real component starts the engine with its settings.
        AkSoundEngine.Init();
    }
}

public class AkTerminator : MonoBehaviour
{
    void OnDestroy()
    {
        AkSoundEngine.Term();
    }
}

public abstract class AkUnityEventHandler : MonoBehaviour
{
    public List<int> triggerList = new List<int>();

    public abstract void HandleEvent(GameObject in_gameObject);

    public void DoDestroy()
    {
        HandleEvent(gameObject);
    }
}
