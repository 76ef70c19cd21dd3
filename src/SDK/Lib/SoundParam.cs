/*
 * Holds the settings for one sound to play (path, loop flag, transform, volume, sound type and id)
 * and resets them to defaults whenever the object is taken from the pool. The constructor and
 * getFromPool share that reset, and pool state lives in a helper buffer object.
 */
using UnityEngine;

namespace SDK.Lib
{
	public class SoundParam : INumIdRecycle, IRecycle
	{
		public string mPath = string.Empty;
		public bool mIsLoop = true;
		public Transform mTrans;
		public float volume;
		public uint soundtype;
		public uint mUniqueId;

		/// <summary>
		/// Tracks pool use; created in the constructor and set to null by onDestroy, so the pool
		/// calls are valid only before dispose.
		/// </summary>
		protected BufferObjectBase	mBufferObject;

		public SoundParam() {
			mBufferObject = new BufferObjectBase ();
			onGetFromPool ();
		}

		protected virtual void onGetFromPool() {
			mPath = string.Empty;
			mIsLoop = true;
			mTrans = null;
			volume = 1.0f;
			soundtype = (uint)ESoundType.SoundBackGround;
			mUniqueId = 0;
		}

		public virtual void init() {
			onInit ();
		}
		protected virtual void onInit() {
		}

		#region Dispose
		/// <summary>
		/// 销毁SoundParam
		/// </summary>
		public virtual void dispose () {
			// Returns the buffer to the pool before destroying it, since onDestroy clears the
			// reference.
			onPutInPool ();
			onDestroy ();
		}

		protected virtual void onPutInPool() {
			mBufferObject.putInPool ();
		}

		protected virtual void onDestroy() {
			if ( mBufferObject != null ) {
				mBufferObject.destroy ();
				mBufferObject = null;
			}
		}
		#endregion

		#region ppol
		public void putInPool() {
			onPutInPool ();
		}

		public void getFromPool() {
			onGetFromPool ();
		}
		#endregion

		public BufferType getBufferType() {
			return BufferType.eBT_SoundParam;
		}

		public bool isUsePool() {
			return mBufferObject.isUsePool ();
		}

		public void setIsUsePool(bool value) {
			mBufferObject.setIsUsePool (value);
		}
	}
}
