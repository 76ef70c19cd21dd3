/*
 * Acts as a factory for resource index items of one kind. The InsResType given to the constructor
 * fixes which concrete resource class newItem builds, and each call to newItem returns a fresh
 * instance of that class.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 实例化资源索引集---数据
    /// 负责创建实例化资源
    /// </summary>
    public class InsResIndexData : IndexData
    {
        /// <summary>
        /// Set once in the constructor and never changed here, so one instance yields items of the
        /// same class on every call.
        /// </summary>
        protected InsResType mInsResType;

        public InsResIndexData(InsResType insResType)
        {
            mInsResType = insResType;
        }

        /// <summary>
        /// 创建新的资源索引项
        /// </summary>
        public override IndexItemBase newItem()
        {
            // Stays null when the stored type matches none of the thirteen branches below, so any
            // other InsResType value makes newItem return null.
            IndexItemBase indexItemBase = null;

            // Each branch compares the stored type with one enum member. For example, eMusicRes
            // fails every earlier test and ends in a new MusicRes.
            if (InsResType.eBytesRes == mInsResType)
            {
                indexItemBase = new BytesRes();
            }
            else if (InsResType.eControllerRes == mInsResType)
            {
                indexItemBase = new ControllerRes();
            }
            else if (InsResType.eMatRes == mInsResType)
            {
                indexItemBase = new MatRes();
            }
            else if (InsResType.eModelRes == mInsResType)
            {
                indexItemBase = new ModelRes();
            }
            else if (InsResType.ePrefabRes == mInsResType)
            {
                indexItemBase = new PrefabRes();
            }
            else if (InsResType.eShaderRes == mInsResType)
            {
                indexItemBase = new ShaderRes();
            }
            else if (InsResType.eSkelAnimRes == mInsResType)
            {
                indexItemBase = new SkelAnimRes();
            }
            else if (InsResType.eSkinRes == mInsResType)
            {
                indexItemBase = new SkinRes();
            }
            else if (InsResType.eSpriteAtlasRes == mInsResType)
            {
                indexItemBase = new SpriteAtlasRes();
            }
            else if (InsResType.eTextRes == mInsResType)
            {
                indexItemBase = new TextRes();
            }
            else if (InsResType.eTextureRes == mInsResType)
            {
                indexItemBase = new TextureRes();
            }
            else if (InsResType.eAtlasScriptRes == mInsResType)
            {
                indexItemBase = new AtlasScriptRes();
            }
            else if (InsResType.eMusicRes == mInsResType)
            {
                indexItemBase = new MusicRes();
            }
            
            return indexItemBase;
        }
    }
}
