/*
 * Defines the three stepping modes and the poolable base that the numeric node animations extend.
 * The base registers itself with NumNodeAnimSys in startAnim and unregisters in stopAnim and
 * whenever it is put into the pool, keeping its pool state in a BufferObjectBase. onTick and
 * onNextAnim are empty hooks: subclasses advance a value in onTick and apply it in onNextAnim.
 */
using UnityEngine;


namespace SDK.Lib
{
	//数字类型的增加或减少的动画类型
	//增加，减少，来回增减
	public enum NumIncOrDecAnimMode : int
	{
		eInc,
		eDec,
		/// <summary>
		/// Reverses at each bound instead of stopping.
		/// </summary>
		ePingPong,
	}


	public class NumNodeAniBase : IDelayHandleItem, INumIdRecycle, INoOrPriorityObject, ITickedObject, IRecycle
    {

        /// <summary>
        /// Holds the pool state that getFromPool, putInPool and isUsePool forward to.
        /// </summary>
        protected BufferObjectBase mBufferObject;

        protected NumIncOrDecAnimMode mNumIncOrDecAnimMode;


        public NumNodeAniBase()
        {
            mBufferObject = new BufferObjectBase();
            // This virtual call dispatches to the most-derived override before the derived
            // constructors' bodies run, so an override must not rely on fields those bodies set.
            onGetFromPool();        //初始化为池里面的类型
        }

        public void init()
        {
            mBufferObject.init();
        }
        public void dispose()
        {
            // The pool step runs first because subclasses such as CanvasGroupAlphaAnim release in
            // onDestroy the state that onPutInPool still uses.
            onPutInPool();
            onDestroy();
        }
        public virtual void onDestroy()
        {

        }
        /// <summary>
        /// The value is ignored, and isClientDispose below always reports false.
        /// </summary>
        public void setClientDispose(bool isDispose)
        {

        }
        public bool isClientDispose()
        {
            return false;
        }

        public virtual BufferType getBufferType()
        {
            return BufferType.eBT_None;
        }

        protected virtual void onGetFromPool()
        {
            mBufferObject.getFromPool();
        }
        protected virtual void onPutInPool()
        {
            if (Ctx.mInstance.mNumNodeAnimSys != null)
            {
                // Unregistering here keeps a pooled animation from being ticked by the system.
                Ctx.mInstance.mNumNodeAnimSys.removeNodeNumAnim(this);
            }

            mBufferObject.putInPool();
        }
        public void putInPool()
        {
            onPutInPool();
        }
        public void getFromPool()
        {
            onGetFromPool();
        }
        public void setIsUsePool(bool value)
        {

        }
        public bool isUsePool()
        {
            return mBufferObject.isUsePool();
        }

        //开始动画显示
        public void startAnim()
        {
            if (Ctx.mInstance.mNumNodeAnimSys != null)
            {
                // Once added, the system drives onTick on each Update until stopAnim, pooling, or
                // a finished eInc or eDec run removes it.
                Ctx.mInstance.mNumNodeAnimSys.addNodeNumAnim(this);
            }
        }

        //停止当前的动画显示
        public void stopAnim()
        {
            if (Ctx.mInstance.mNumNodeAnimSys != null)
            {
                Ctx.mInstance.mNumNodeAnimSys.removeNodeNumAnim(this);
            }
        }

        public NumIncOrDecAnimMode getNumIncOrDecAnimMode()
        {
            return mNumIncOrDecAnimMode;
        }
        public void setNumIncOrDecAnimMode(NumIncOrDecAnimMode value)
        {
            mNumIncOrDecAnimMode = value;
        }

        /// <summary>
        /// Empty in the base; NumIncOrDecAnim overrides it to step and apply the value.
        /// </summary>
        public virtual void onTick(float delta, TickMode tickMode)
        {

        }

        //下一个动画轨迹
        public virtual void onNextAnim()
        {

        }





    }
}
