/*
 * Holds the Material taken from a loaded ResItem and drops it again on unload.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 材质资源
    /// </summary>
    public class MatRes : InsResBase
    {
        protected UnityEngine.Material mMat;

        public MatRes()
        {
            mInsResType = InsResType.eMatRes;
        }

        protected override void initImpl(ResItem res)
        {
            // The object is looked up by the prefab name and cast with as, so mMat is null if it
            // is not a Material. mMat is set before base.initImpl runs.
            mMat = res.getObject(res.getPrefabName()) as UnityEngine.Material;
            base.initImpl(res);
        }

        public UnityEngine.Material getMat()
        {
            return mMat;
        }

        public override void unload()
        {
            mMat = null;
            base.unload();
        }
    }
}
