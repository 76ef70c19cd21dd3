/*
 * Holds one audio clip taken from a loaded resource item and hands it out either directly or as a
 * fresh copy. initImpl must run first to fill the clip, and unload drops it.
 */
using System;

namespace SDK.Lib
{
    /// <summary>
    /// 音乐资源
    /// </summary>
    public class MusicRes : InsResBase
    {
        protected UnityEngine.AudioClip mAudioClip;

        /// <summary>
        /// Holds the last result of InstantiateObject and is cleared at the start of each call.
        /// </summary>
        protected UnityEngine.AudioClip mRet;

        public MusicRes()
        {
            mInsResType = InsResType.eMusicRes;

            mAudioClip = null;
            mRet = null;
        }

        /// <summary>
        /// 初始化实现
        /// </summary>
        /// <param name="res">资源</param>
        protected override void initImpl(ResItem res)
        {
            // The as cast leaves the clip null when the object found under the prefab name is
            // missing or is not an AudioClip; InstantiateObject then logs that case.
            mAudioClip = res.getObject(res.getPrefabName()) as UnityEngine.AudioClip;

            base.initImpl(res);
        }
        /// <summary>
        /// 卸载
        /// </summary>
        public override void unload()
        {
            if (null != mAudioClip)
            {
                mAudioClip = null;
            }

            base.unload();
        }

        /// <summary>
        /// 根据名称获取资源游戏对象
        /// </summary>
        /// <param name="name">音频名</param>
        public UnityEngine.AudioClip getAudioClip(string name)
        {
            // Returns the clip cached by initImpl, or null before initialization or after unload.
            return mAudioClip;
        }

        /// <summary>
        /// 实例化音频片段对象
        /// </summary>
        /// <param name="resName">音频名称</param>
        public UnityEngine.Object InstantiateObject(string resName)
        {
            // Cleared first so that a missing clip or a failed copy returns null rather than the
            // previous call's object.
            mRet = null;

            if (null == mAudioClip)
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log("MusicRes::InstantiateObject, error, Actor default object is null", LogTypeId.eLogResLoader);
                }
            }
            else
            {
                mRet = UnityEngine.Object.Instantiate(mAudioClip);

                if (null == mRet)
                {
                    if (MacroDef.ENABLE_LOG)
                    {
                        Ctx.mInstance.mLogSys.log("MusicRes::InstantiateObject, Actor instance object is null", LogTypeId.eLogResLoader);
                    }
                }
            }

            return mRet;
        }
    }
}
