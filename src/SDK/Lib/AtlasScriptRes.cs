/*
 * Holds a loaded SpriteAtlas and counts, per sprite name, how often getImage has handed out that
 * name's ImageItem. unloadImage counts down and drops the item at zero, while unload drops the
 * atlas and every item at once.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 图集资源：按名字取精灵，取出的图片按引用计数记下
    /// </summary>
    public class AtlasScriptRes : InsResBase
    {
        protected UnityEngine.U2D.SpriteAtlas mSpriteAtlas;
        protected MDictionary<string, ImageItem> mName2ImageItemDic;

        public AtlasScriptRes()
        {
            mInsResType = InsResType.eAtlasScriptRes;
            mName2ImageItemDic = new MDictionary<string, ImageItem>();
        }

        protected override void initImpl(ResItem res)
        {
            // If the asset named by the prefab name isn't a SpriteAtlas, mSpriteAtlas is null and
            // every sprite lookup returns null.
            mSpriteAtlas = res.getObject(res.getPrefabName()) as UnityEngine.U2D.SpriteAtlas;
            base.initImpl(res);
        }

        public UnityEngine.Sprite getSprite(string spriteName)
        {
            return null == mSpriteAtlas ? null : mSpriteAtlas.GetSprite(spriteName);
        }

        public ImageItem getImage(string spriteName)
        {
            ImageItem item = mName2ImageItemDic[spriteName];
            // An item is created only for a sprite the atlas has; an unknown name returns null and
            // counts nothing.
            if (null == item)
            {
                if (null == getSprite(spriteName))
                {
                    return null;
                }
                item = new ImageItem(this, spriteName);
                mName2ImageItemDic.add(spriteName, item);
            }
            // New and reused items count alike: two getImage calls for one name leave mRefNum at
            // 2.
            ++item.mRefNum;
            return item;
        }

        public void unloadImage(string spriteName, MEventDispatchAction<IDispatchObject> loadEventHandle)
        {
            ImageItem item = mName2ImageItemDic[spriteName];
            // With mRefNum at 2, the first unload leaves 1 and keeps the item, and the second
            // reaches 0 and removes it.
            if (null != item && 0 == --item.mRefNum)
            {
                mName2ImageItemDic.remove(spriteName);
            }
        }

        public bool isHasRefImageItem()
        {
            return mName2ImageItemDic.getData().Count > 0;
        }

        public override void unload()
        {
            mSpriteAtlas = null;
            mName2ImageItemDic.clear();
            base.unload();
        }
    }
}
