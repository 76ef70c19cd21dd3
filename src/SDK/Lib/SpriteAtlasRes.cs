/*
 * Instance resource tagged with the sprite atlas resource type at construction.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 精灵图集资源
    /// </summary>
    public class SpriteAtlasRes : InsResBase
    {
        public SpriteAtlasRes()
        {
            mInsResType = InsResType.eSpriteAtlasRes;
        }
    }
}
