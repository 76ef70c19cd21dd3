/*
 * Scales a GameObject with the value animated by NumIncOrDecAnim: after each tick updates
 * mCurValue, onNextAnim passes it to the actor given through setScaleAnimActor.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SDK.Lib
{
	//缩放的动画
	public class ActorScaleAnim : NumIncOrDecAnim
	{
		protected GameObject mScaleActor;

		public ActorScaleAnim()
			:base()
		{

		}

        public void setScaleAnimActor(GameObject actor)
        {
            mScaleActor = actor;
        }

        protected  override void onPutInPool()
		{
			base.onPutInPool();
		}


		public override void onNextAnim()
		{
			base.onNextAnim();
            UtilApi.setScaleByActor(mScaleActor, mCurValue);
        }

    }
}
