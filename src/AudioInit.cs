/*
 * Bootstraps the Wwise audio setup once per run. The first AudioInit to start builds an
 * AudioManager object carrying the engine components and hands it to AudioManager. It then loads
 * the Music, Interface and Voice banks and starts music in the Login state.
 */
using AudioStudio;
using UnityEngine;
public class AudioInit : MonoBehaviour {
    static bool inited = false;
    void Start()
    {

    
        // The static flag survives scene loads and is never reset, so every later instance only
        // logs an error.
        if (!inited)
        {
            inited = true;
            GameObject ctrlObj = new GameObject("AudioManager");

            ctrlObj.AddComponent<AkTerminator>();
            AkInitializer audioInitializer = ctrlObj.AddComponent<AkInitializer>();
            audioInitializer.engineLogging = true;

            ctrlObj.AddComponent<GlobalSoundObj>();
            AudioManager.Instance.Init(ctrlObj);
            AudioManager.Instance.LoadBank("Music",false,false);
            AudioManager.Instance.LoadBank("Interface",false,false);
            AudioManager.Instance.LoadBank("Voice",false,false);
            AudioManager.Instance.PlaySound("Music_Play");
            AudioManager.Instance.SetState("Music", "Login");
        }
        else
        {
            AkSoundEngine.LogError("Wwise shouldn't be initialized multiple times! Please Check the [ AudioCtrl.Init()]");
        }
    }
}
