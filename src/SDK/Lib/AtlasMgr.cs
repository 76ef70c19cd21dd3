/*
 * Hands out AtlasScriptRes objects by path through InsResMgrBase, loaded synchronously or
 * asynchronously. Both methods pass the done and progress handlers through, and on the async path
 * the progress handler may be left null.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 图集资源管理
    /// </summary>
    public class AtlasMgr : InsResMgrBase
    {
        public AtlasScriptRes getAndSyncLoadRes(string path, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle)
        {
            return (AtlasScriptRes)getAndSyncLoad<AtlasScriptRes>(path, InsResType.eAtlasScriptRes, handle, progressHandle);
        }

        public AtlasScriptRes getAndAsyncLoadRes(string path, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            return (AtlasScriptRes)getAndAsyncLoad<AtlasScriptRes>(path, InsResType.eAtlasScriptRes, handle, progressHandle);
        }
    }
}
