/*
 * Shuts down client activity after the network connection drops. Disconnect halts net command
 * handling, resets the camera size, stops two music tracks and the game and camera timers, then
 * disconnects the light server. OnDisconnect runs Disconnect first, then leaves voice, records the
 * disconnect, notifies Lua and clears game data. init and dispose are empty.
 */
using UnityEngine;

namespace SDK.Lib
{
public class NetEventHandle
{
	public NetEventHandle()
	{
	}

	public void init()
	{
	}

    public void dispose()
    {
    }


    public void Disconnect()
    {
        Ctx.mInstance.mNetCmdNotify.isStopNetHandle = true;
        Ctx.mInstance.mCamSys.getCameraController().refsetOrthographicSize();
        
        Ctx.mInstance.mSoundMgr.stop(0, "Sound/Music/Battle.mp3");
        Ctx.mInstance.mSoundMgr.stop(0, "Sound/Music/Login.mp3");
        
        Ctx.mInstance.mCommonData.stopGameTimer();
        Ctx.mInstance.mCameraData.stopCameraTimer();
        
        Ctx.mInstance.mLightServer_GB.Disconnect();
    }

    public void OnDisconnect()
    {
        Disconnect();
        if (Ctx.mInstance.mGaintVoiceMgr != null)
        {
            Ctx.mInstance.mGaintVoiceMgr.QuitGiantVoice();
        }

        Ctx.mInstance.mCommonData.setIsDisConnect(true);
        Ctx.mInstance.mShareData.setIsVoiceCompleted(false);
        
        Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifyNetworkInvalid", null);
        Ctx.mInstance.ClearGameData();
        // The hero's movement is stopped only when a hero exists.
        if (Ctx.mInstance.mPlayerMgr.getHero() != null)
        {
            (Ctx.mInstance.mPlayerMgr.getHero().mMovement as BeingEntityMovement).Stop = true;
        }
    }

    

    
}
}
