/*
 * Keeps a loaded resource item and warms up the shader variant collection it contains, then looks
 * up shaders through that same item.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// Shader资源
    /// </summary>
    public class ShaderRes : InsResBase
    {
        protected UnityEngine.ShaderVariantCollection mShaderVariantCollection;

        protected ResItem mResItem;

        public ShaderRes()
        {
            mInsResType = InsResType.eShaderRes;
        }
        /// <summary>
        /// 初始化实现
        /// </summary>
        /// <param name="res">资源</param>
        protected override void initImpl(ResItem res)
        {
            // Stored before anything else because getShader delegates to this item, so getShader
            // is only usable after initImpl has run.
            mResItem = res;

            base.initImpl(res);

            mShaderVariantCollection = res.getObject(res.getPrefabName()) as UnityEngine.ShaderVariantCollection;

            // WarmUp runs only when the named object is a ShaderVariantCollection; otherwise
            // initialization finishes without it.
            if (null != mShaderVariantCollection)
            {
                mShaderVariantCollection.WarmUp();
            }
        }
        /// <summary>
        /// 卸载
        /// </summary>
        public override void unload()
        {
            base.unload();
        }

        public UnityEngine.Shader getShader(string shaderUniqueId, string assetBundlePath)
        {
            return mResItem.getShader(shaderUniqueId, assetBundlePath);
        }
    }
}
