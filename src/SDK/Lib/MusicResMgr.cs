/*
 * Music resources are loaded by forwarding each request to the base class's generic sync or async
 * loader with the music resource type, then casting the returned object to MusicRes. Each mode has
 * two overloads: one takes completion and progress delegates, the other takes a Lua table with Lua
 * functions.
 */
using LuaInterface;

namespace SDK.Lib
{
    public class MusicResMgr : InsResMgrBase
    {
        public MusicResMgr() : base()
        {

        }

        public MusicRes getAndSyncLoadRes(string path, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle)
        {
            return (MusicRes)getAndSyncLoad<MusicRes>(path, InsResType.eMusicRes, handle, progressHandle);
        }

        public MusicRes getAndSyncLoadRes(string path, LuaTable luaTable = null, LuaFunction luaFunction = null, LuaFunction progressLuaFunction = null)
        {
            return (MusicRes)getAndSyncLoad<MusicRes>(path, InsResType.eMusicRes, luaTable, luaFunction, progressLuaFunction);
        }

        /// <summary>
        /// A bare path resolves to the Lua overload, but a literal null second argument is
        /// ambiguous between the two overloads, so callers must cast it.
        /// </summary>
        public MusicRes getAndAsyncLoadRes(string path, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            return (MusicRes)getAndAsyncLoad<MusicRes>(path, InsResType.eMusicRes, handle, progressHandle);
        }

        public MusicRes getAndAsyncLoadRes(string path, LuaTable luaTable = null, LuaFunction luaFunction = null, LuaFunction progressLuaFunction = null)
        {
            return (MusicRes)getAndAsyncLoad<MusicRes>(path, InsResType.eMusicRes, luaTable, luaFunction, progressLuaFunction);
        }
    }
}
