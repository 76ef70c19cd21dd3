/*
 * Holds the containers shared by the dynamic resource loader: path-keyed dictionaries of LoadItem
 * and ResItem objects, plus three lists of those items. All five are created empty in the
 * constructor, so no field is null after construction.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// ClassName = ResLoadData.cs
    /// Description = 资源动态加载模块加载数据
    /// </summary>
    public class ResLoadData
    {
        public MDictionary<string, LoadItem> mPath2LoadItem;
        public MList<LoadItem> mWillLoadItem;
        public MList<LoadItem> mNoUsedLoadItem;

        public MDictionary<string, ResItem> mPath2Res;
        public MList<ResItem> mNoUsedResItem;

        public ResLoadData()
        {
            mPath2LoadItem = new MDictionary<string, LoadItem>();
            mPath2Res = new MDictionary<string, ResItem>();
            mWillLoadItem = new MList<LoadItem>();
            // All three lists get the same two options, and they are enabled before any item is
            // added.
            mWillLoadItem.setIsSpeedUpFind(true);
            mWillLoadItem.setIsOpKeepSort(true);
            mNoUsedLoadItem = new MList<LoadItem>();
            mNoUsedLoadItem.setIsSpeedUpFind(true);
            mNoUsedLoadItem.setIsOpKeepSort(true);
            mNoUsedResItem = new MList<ResItem>();
            mNoUsedResItem.setIsSpeedUpFind(true);
            mNoUsedResItem.setIsOpKeepSort(true);
        }
    }
}
