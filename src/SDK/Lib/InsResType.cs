/*
 * Kinds of instantiated resource. The values are implicit, starting at 0 in declaration order, so
 * inserting a member renumbers every member after it.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 实例化资源的类型
    /// </summary>
    public enum InsResType
    {
        eBytesRes,
        eControllerRes,
        eMatRes,
        eModelRes,
        ePrefabRes,
        eShaderRes,
        eSkelAnimRes,
        eSkinRes,
        eSpriteAtlasRes,
        eTextRes,
        eTextureRes,
        eAtlasScriptRes,
        eMusicRes,
    }
}
