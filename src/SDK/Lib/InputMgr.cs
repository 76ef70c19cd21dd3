/*
 * Polls the keyboard on each update tick and turns Escape (the Android back button in Unity) and
 * Home presses into events on two public dispatchers that listeners subscribe to.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 输入：返回键分发 mOnDeviceOpDispatch，Home 键分发 mOnDeviceHomeDispatch
    /// </summary>
    public class InputMgr : ITickedObject
    {
        public EventDispatch mOnDeviceOpDispatch;
        public EventDispatch mOnDeviceHomeDispatch;

        public InputMgr()
        {
            mOnDeviceOpDispatch = new EventDispatch();
            mOnDeviceHomeDispatch = new EventDispatch();
        }

        public void onTick(float delta, TickMode tickMode)
        {
            if (tickMode == TickMode.eTM_Update)
            {
                // GetKeyDown is true only in the frame the key goes down, so one press dispatches
                // once; the events carry no argument.
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    mOnDeviceOpDispatch.dispatchEvent(null);
                }
                if (Input.GetKeyDown(KeyCode.Home))
                {
                    mOnDeviceHomeDispatch.dispatchEvent(null);
                }
            }
        }

        public void setClientDispose(bool isDispose)
        {
        }

        /// <summary>
        /// Always false, so this manager is never flagged for delayed removal.
        /// </summary>
        public bool isClientDispose()
        {
            return false;
        }
    }
}
