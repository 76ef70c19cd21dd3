/*
 * Wraps the Unity Button found on the self object: each time selfGo changes, the click listener
 * moves from the old Button to the new one and the stored enable flag is reapplied. A click runs
 * onBtnClk, which sends this wrapper to every handler in the click dispatcher. Handlers can be C#
 * delegates or Lua table and function pairs. enable and disable record the state in mIsEnable, so
 * a state set before any Button is attached still takes effect when one is.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib
{
    /// <summary>
    /// 按钮：绑定在 selfGo 的 Button 上，点击时分发给加入的处理函数，处理函数收到加入时的事件 Id
    /// </summary>
    public class AuxButton : AuxComponent, IDispatchObject
    {
        protected Button mNativeBtn;
        protected AddOnceEventDispatch mClickEventDispatch;
        protected bool mIsEnable;

        public AuxButton(GameObject pntGo)
            : base(pntGo)
        {
            mClickEventDispatch = new AddOnceEventDispatch();
            mIsEnable = true;
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();

            // Detaching from the previous Button first keeps the old object from still firing this
            // wrapper's handlers after the self object has moved on.
            if (null != mNativeBtn)
            {
                mNativeBtn.onClick.RemoveListener(onBtnClk);
            }

            mNativeBtn = UtilApi.getComByP<Button>(mSelfGo);

            if (null != mNativeBtn)
            {
                mNativeBtn.onClick.AddListener(onBtnClk);
                mNativeBtn.interactable = mIsEnable;
            }
        }

        protected void onBtnClk()
        {
            // The dispatched object is the wrapper itself, not the Unity Button.
            mClickEventDispatch.dispatchEvent(this);
        }

        public void addClickEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId)
        {
            // The C# overload passes a null Lua table and function and a zero Lua event id.
            mClickEventDispatch.addEventHandle(pThis, handle, eventId, null, null, 0);
        }

        public void addClickEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId, object luaTable, object luaFunction, uint luaEventId)
        {
            mClickEventDispatch.addEventHandle(pThis, handle, eventId, luaTable, luaFunction, luaEventId);
        }

        public void removeClickEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId)
        {
            // Uses the same null Lua values as the C# add overload, so it pairs with handlers
            // added through that overload.
            mClickEventDispatch.removeEventHandle(pThis, handle, eventId, null, null, 0);
        }

        public void removeClickEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId, object luaTable, object luaFunction, uint luaEventId)
        {
            mClickEventDispatch.removeEventHandle(pThis, handle, eventId, luaTable, luaFunction, luaEventId);
        }

        public void enable()
        {
            // The flag is kept even with no Button attached, and onSelfChanged applies it later.
            mIsEnable = true;
            if (null != mNativeBtn)
            {
                mNativeBtn.interactable = true;
            }
        }

        public void disable()
        {
            mIsEnable = false;
            if (null != mNativeBtn)
            {
                mNativeBtn.interactable = false;
            }
        }
    }
}
