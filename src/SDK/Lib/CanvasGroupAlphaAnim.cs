/*
 * Fades a set of CanvasGroups by writing the inherited animated value into each group's alpha
 * whenever the animation steps. Groups are registered through addCanvasGroup or
 * addCanvasGroupByGo, which skip null and already-listed groups. Returning the animation to its
 * pool can first restore every group to a reset alpha, 1 unless changed, and then empties the
 * list.
 */
using UnityEngine;

namespace SDK.Lib
{
    //这里要注意修改的相关的效果是通过修改相关的CanvasGroup的alpha进行修改的

    public class CanvasGroupAlphaAnim : NumIncOrDecAnim
    {

        protected MList<CanvasGroup> mCanvasGroupList;
        protected bool mIsNeedResetAlpha;
        protected float mResetAlpha;


        public CanvasGroupAlphaAnim()
            : base()
        {
            mCanvasGroupList = new MList<CanvasGroup>();
            mCanvasGroupList.setIsSpeedUpFind(true);
            mCanvasGroupList.setIsOpKeepSort(false);

            mIsNeedResetAlpha = false;
            mResetAlpha = 1;
        }

        public void setIsNeedResetAlpha(bool value)
        {
            mIsNeedResetAlpha = value;
        }

        public void setResetAlpha(float value)
        {
            mResetAlpha = value;
        }


        protected override void onPutInPool()
        {

            // Restoring must happen before the clear below, since afterwards the groups are no
            // longer reachable.
            if (mIsNeedResetAlpha)
            {
                int index = 0;
                int count = mCanvasGroupList.Count();
                CanvasGroup cg = null;

                for (index = 0; index < count; index++)
                {
                    cg = mCanvasGroupList.get(index);
                    UtilApi.setCanvasGroupAlpha(cg, mResetAlpha);
                }
            }

            mCanvasGroupList.clear();

            // The base call unregisters the animation from NumNodeAnimSys, so it stops receiving
            // ticks.
            base.onPutInPool();
        }

        public override void onDestroy()
        {
            // dispose runs onPutInPool before this, so the list has already been restored and
            // cleared when it is dropped here.
            mCanvasGroupList = null;
            base.onDestroy();
        }


        public void addCanvasGroup(CanvasGroup value)
        {
            if (null != value)
            {
                // Contains keeps a group from being listed twice, so each group gets one alpha
                // write per step.
                if (!mCanvasGroupList.Contains(value))
                {
                    mCanvasGroupList.add(value);
                }
            }
        }


        public void addCanvasGroupByGo(GameObject go)
        {
            CanvasGroup cg = UtilApi.GetComponent<CanvasGroup>(go);
            // Any null result is ignored by addCanvasGroup, so nothing is added.
            addCanvasGroup(cg);
        }


        public override void onNextAnim()
        {
            base.onNextAnim();

            int index = 0;
            int count = mCanvasGroupList.Count();
            CanvasGroup cg = null;

            for (index = 0; index < count; index++)
            {
                cg = mCanvasGroupList.get(index);
                // mCurValue already holds the value onTick computed for this step, so every
                // registered group shows the same alpha.
                UtilApi.setCanvasGroupAlpha(cg, mCurValue);
            }


        }



    }
}
