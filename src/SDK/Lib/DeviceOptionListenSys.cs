/*
 * Turns a quick double press of the device back/option event into an app exit and passes home
 * presses to the voice manager. init subscribes both handlers and dispose removes them with
 * matching arguments, so the two calls belong together. QuitApp counts presses in times: the first
 * stores Time.time and sends a prompt to Lua, and the second compares times and resets the count.
 */
namespace SDK.Lib
{
    using UnityEngine;


   public class DeviceOptionListenSys
    {
        public float first = 0;
        public float second = 0;
        public int times = 0;
    public DeviceOptionListenSys()
      {

        }

      public void init()
      {
          Ctx.mInstance.mInputMgr.mOnDeviceOpDispatch.addEventHandle(null, QuitApp, 0, null, null, 0);
          Ctx.mInstance.mInputMgr.mOnDeviceHomeDispatch.addEventHandle(null, HomeHit, 0, null, null, 0);
          
      }
      
      private void QuitApp(IDispatchObject dispObj, uint uniqueId)
      {
          times++;
          if(times==1)
          {
              first = Time.time;
              Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "再次点击返回键退出" });
          }
          if(times==2)
          {
              second = Time.time;
              times = 0;
              // Example: presses at 10.2 and 10.9 give 0.7 and quit; at 10.2 and 11.5 the gap is
              // 1.3, so the count restarts.
              if((second-first)<=1.0f)
              {
                  Application.Quit();
              }
          }
      }

      private void HomeHit(IDispatchObject dispObj, uint uniqueId)
      {
          if (Ctx.mInstance.mGaintVoiceMgr != null)
          {
              Ctx.mInstance.mGaintVoiceMgr.OnBackGround();
          }
      }


      public void dispose()
      {
          Ctx.mInstance.mInputMgr.mOnDeviceOpDispatch.removeEventHandle(null, QuitApp, 0, null, null, 0);
          Ctx.mInstance.mInputMgr.mOnDeviceHomeDispatch.removeEventHandle(null, HomeHit, 0, null, null, 0);
      }
    }
}
