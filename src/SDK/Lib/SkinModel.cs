/*
 * Builds a fixed number of SkinSubModel objects up front and passes one skeleton root GameObject
 * to all of them at once.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class SkinModel
    {
        protected SkinSubModel[] mSkinSubModelArr;

        public SkinModel(int subModelNum)
        {
            mSkinSubModelArr = new SkinSubModel[subModelNum];

            // Filling every slot here lets setSkelAnim call into each entry directly; a count of
            // zero leaves an empty array.
            for (int i = 0; i < subModelNum; ++i)
            {
                mSkinSubModelArr[i] = new SkinSubModel();
            }
        }

        public SkinSubModel[] getSkinSubModelArr() { return mSkinSubModelArr; }

        public void setSkinSubModelArr(SkinSubModel[] value) { mSkinSubModelArr = value; }

        public void setSkelAnim(GameObject go_)
        {
            foreach (SkinSubModel _item in mSkinSubModelArr)
            {
                _item.setSkelRootGo(go_);
            }
        }
    }
}
