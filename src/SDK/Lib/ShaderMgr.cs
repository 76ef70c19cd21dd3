/*
 * Typed wrappers over InsResMgrBase that request shader resources by path, either synchronously or
 * asynchronously. Both pass InsResType.eShaderRes and cast the base result to ShaderRes.
 */
namespace SDK.Lib
{
    /// <summary>
    /// Shader资源管理
    /// </summary>
    public class ShaderMgr : InsResMgrBase
    {
        public ShaderMgr() : base()
        {
        }

        public ShaderRes getAndSyncLoadRes(string path, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle)
        {
            return (ShaderRes)getAndSyncLoad<ShaderRes>(path, InsResType.eShaderRes, handle, progressHandle);
        }

        public ShaderRes getAndAsyncLoadRes(string path, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            return (ShaderRes)getAndAsyncLoad<ShaderRes>(path, InsResType.eShaderRes, handle, progressHandle);
        }
    }
}
