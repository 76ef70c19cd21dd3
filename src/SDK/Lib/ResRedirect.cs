/*
 * Maps a resource path to its entry in the local version file and caches each found entry by the
 * path string.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 资源重定向：资源路径到本地版本文件里记下的文件
    /// </summary>
    public class ResRedirect
    {
        protected MDictionary<string, ResRedirectItem> mPath2ItemDic;

        public ResRedirect()
        {
            mPath2ItemDic = new MDictionary<string, ResRedirectItem>();
        }

        // isABPath 为 true 时 path 是加载路径，否则是原始路径；版本文件里没有的返回 null
        public ResRedirectItem getResRedirectItem(string path, bool isABPath)
        {
            // The cache is keyed by path alone, so an item cached under one isABPath value is
            // returned for the other as well. A path absent from the version file is not cached
            // and is looked up again on every call.
            ResRedirectItem item = mPath2ItemDic[path];
            if (null == item)
            {
                LocalVer localVer = Ctx.mInstance.mVersionSys.mLocalVer;
                FileVerInfo info = isABPath ? localVer.mABPath2HashDic[path] : localVer.mPath2HashDic[path];
                if (null != info)
                {
                    item = new ResRedirectItem(path, info);
                    mPath2ItemDic.add(path, item);
                }
            }
            return item;
        }
    }
}
