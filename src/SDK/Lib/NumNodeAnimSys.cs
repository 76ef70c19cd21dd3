/*
 * Ticks registered NumNodeAniBase animations through the TickObjectPriorityMgr it extends. init
 * hooks it into the tick manager; startAnim and stopAnim on an animation call addNodeNumAnim and
 * removeNodeNumAnim, and only Update-mode ticks reach the base advance.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SDK.Lib
{
	//数字节点的动画系统
	public class NumNodeAnimSys : TickObjectPriorityMgr
	{
		public NumNodeAnimSys()
			:base()
		{

		}

		public override void init()
		{
			base.init();
            // init must be called, or no animation added here is ever ticked.
            Ctx.mInstance.mTickMgr.addTick(this, TickPriority.eTPSNodeNumAnimSys);
        }
		public override void dispose()
		{
            if (Ctx.mInstance.mTickMgr != null)
            {
                Ctx.mInstance.mTickMgr.removeTick(this);
            }
            base.dispose();
		}

		//添加删除某项NumAnim 动画
		public void addNodeNumAnim(NumNodeAniBase anim)
		{
			// Every animation is added with the same priority, 0.
			addObject(anim, 0.0f);
		}
		public void removeNodeNumAnim(NumNodeAniBase anim)
		{
			removeObject(anim);
		}
		public void removeAndDisposeNodeNumAnim(NumNodeAniBase anim)
		{
			NumIdBufferObjectFactory.deleteObject(anim);
		}

		//对某些对NumNodeAni节点的更新处理
		protected override void onExecAdvance(float delta, TickMode tickMode)
		{
			// 每帧只在 Update 里推进一次
			if (tickMode == TickMode.eTM_Update)
			{
				// Other tick modes return without advancing, so a frame's delta is applied once.
				base.onExecAdvance(delta, tickMode);
			}

		}

	}

}
