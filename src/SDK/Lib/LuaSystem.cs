/*
 * Owns the Lua state and relays C# notifications into Lua. init must run first: it creates the
 * state, registers the bound C# types through LuaBinder, and runs the entry script named by the
 * luaEntry setting, which is skipped when the setting is empty. Each notifier below calls
 * receiveToLua_KBE with the Lua global of the same name plus its arguments, so the Lua side
 * defines only the functions it handles.
 */
using LuaInterface;

namespace SDK.Lib
{
    /// <summary>
    /// Lua 系统：创建 LuaState，注册导出的类，执行设置 luaEntry 指定的入口脚本，把 C# 的通知转给同名的 Lua 全局函数
    /// </summary>
    public class LuaSystem
    {
        public LuaState mLuaState;

        public LuaSystem()
        {
        }

        public void init()
        {
            mLuaState = new LuaState();
            LuaBinder.Bind(mLuaState);
            string entry = Ctx.mInstance.mSystemSetting.getString("luaEntry");
            if (!string.IsNullOrEmpty(entry))
            {
                // DoFile runs the script immediately, so any globals it defines exist before the
                // notifiers are called.
                mLuaState.DoFile(entry);
            }
        }

        // 调用 Lua 全局函数 funcName；没有这个函数时不调用，Lua 出错时记错误日志
        public void receiveToLua_KBE(string funcName, params object[] args)
        {
            // The using block releases the LuaFunction handle after each call.
            using (LuaFunction func = mLuaState.GetFunction(funcName))
            {
                if (func == null)
                {
                    return;
                }
                try
                {
                    func.Call(args);
                }
                catch (LuaException e)
                {
                    // Only LuaException is caught, and the notifier then returns normally; any
                    // other exception reaches the caller.
                    Ctx.mInstance.mLogSys.error(e.Message);
                }
            }
        }

        public void openForm(int formId) { receiveToLua_KBE("openForm", formId); }
        public void OnSwitchAcc() { receiveToLua_KBE("OnSwitchAcc"); }
        public void batchAddObjects(object isRequest) { receiveToLua_KBE("batchAddObjects", isRequest); }
        public void OnNotifyAllMoneyInfo() { receiveToLua_KBE("OnNotifyAllMoneyInfo"); }
        /// <summary>
        /// An object[] passed to a params object[] parameter becomes the argument array itself, so
        /// args {3, "x"} reaches Lua as two arguments, not as one array.
        /// </summary>
        public void onOnlineSendAllSkins(object[] args) { receiveToLua_KBE("onOnlineSendAllSkins", args); }
        public void onAddOneSkin(object[] args) { receiveToLua_KBE("onAddOneSkin", args); }
        public void onBatchAddSkins(object[] args) { receiveToLua_KBE("onBatchAddSkins", args); }
        public void onRemoveOneSkin(object[] args) { receiveToLua_KBE("onRemoveOneSkin", args); }
        public void onBatchRemoveSkins(object[] args) { receiveToLua_KBE("onBatchRemoveSkins", args); }
        public void onNotifyUserSkinResult(object[] args) { receiveToLua_KBE("onNotifyUserSkinResult", args); }
        public void onAddOneBullet(object[] args) { receiveToLua_KBE("onAddOneBullet", args); }
        public void onRemoveOneBullet(object[] args) { receiveToLua_KBE("onRemoveOneBullet", args); }
        public void onNotifyUseBulletResult(object[] args) { receiveToLua_KBE("onNotifyUseBulletResult", args); }
        public void addOneShopNativeItem(object item, int count) { receiveToLua_KBE("addOneShopNativeItem", item, count); }
        public void addObjectByItem(object item) { receiveToLua_KBE("addObjectByItem", item); }
        public void removeObjectByItem(object item) { receiveToLua_KBE("removeObjectByItem", item); }
        public void updateOneObjectInfo(object msg) { receiveToLua_KBE("updateOneObjectInfo", msg); }
        public void enterState(object guideStateId) { receiveToLua_KBE("enterState", guideStateId); }
        public void nextGuide(object guideTypeId) { receiveToLua_KBE("nextGuide", guideTypeId); }
        public void setIsEnableGuide(bool value) { receiveToLua_KBE("setIsEnableGuide", value); }
        public void enableGuide() { receiveToLua_KBE("enableGuide"); }
        public void disableGuide() { receiveToLua_KBE("disableGuide"); }
        public void setHitPlaneScore(uint score) { receiveToLua_KBE("setHitPlaneScore", score); }
        public void beatOneEnemy() { receiveToLua_KBE("beatOneEnemy"); }
        public void onSelfDie() { receiveToLua_KBE("onSelfDie"); }

        // 整理 Lua 的内存
        public void gcCollect()
        {
            // Runs a collection in mLuaState, so init must have run first.
            mLuaState.Collect();
        }
    }
}
