/*
 * Resource item backed by the AssetBundle taken from the load item at init, with assets loaded
 * from it by name.
 */
namespace SDK.Lib
{
    /// <summary>
    /// AssetBundle 资源，包里的资源按名字取
    /// </summary>
    public class BundleResItem : ResItem, IDispatchObject
    {
        protected UnityEngine.AssetBundle mBundle;

        public override void init(LoadItem item)
        {
            mBundle = item.mAssetBundle;
            base.init(item);
        }

        public string[] getAllAssetNames()
        {
            return mBundle.GetAllAssetNames();
        }

        public override UnityEngine.Object getObject(string resName)
        {
            // Returns null once the bundle has been unloaded.
            return null == mBundle ? null : mBundle.LoadAsset(resName);
        }

        public override UnityEngine.Shader getShader(string shaderUniqueId, string assetBundlePath)
        {
            // The shader is looked up by assetBundlePath as the asset name.
            return mBundle.LoadAsset<UnityEngine.Shader>(assetBundlePath);
        }

        public override void unload()
        {
            if (null != mBundle)
            {
                // Unload(true) also unloads assets already loaded from the bundle; clearing the
                // field makes a second unload skip this step.
                mBundle.Unload(true);
                mBundle = null;
            }
            base.unload();
        }
    }
}
