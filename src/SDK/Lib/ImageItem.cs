/*
 * Pairs an atlas resource with one sprite name and a public use count that starts at 0; this class
 * never changes the count, so its owner increments and decrements it.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 图集里的一张图片，按引用计数共享
    /// </summary>
    public class ImageItem
    {
        protected AtlasScriptRes mAtlasScriptRes;
        protected string mSpriteName;
        public int mRefNum;

        public ImageItem(AtlasScriptRes atlasScriptRes, string spriteName)
        {
            mAtlasScriptRes = atlasScriptRes;
            mSpriteName = spriteName;
            mRefNum = 0;
        }

        public AtlasScriptRes getAtlasScriptRes()
        {
            return mAtlasScriptRes;
        }

        public string getSpriteName()
        {
            return mSpriteName;
        }
    }
}
