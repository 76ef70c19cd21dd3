using System.Collections.Generic;
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// Plays music and sound clips loaded through MusicResMgr, each on its own GameObject with an
    /// AudioSource, described by a pooled SoundParam. Sounds are found again by path.
    /// </summary>
    public class SoundMgr
    {
        public Dictionary<SoundParam, AuxMusicLoader> mPlayingDic;

        public SoundMgr()
        {
            mPlayingDic = new Dictionary<SoundParam, AuxMusicLoader>();
        }

        /// <summary>
        /// isStopSameType stops the sounds of the same soundtype first, so a new background music
        /// replaces the old one. Sounds that have ended are cleared here too.
        /// </summary>
        public void play(uint uniqueId, string path, float volume = 1.0f, uint soundtype = (uint)ESoundType.SoundEffect, bool isLoop = false, bool isStopSameType = false)
        {
            foreach (SoundParam item in new List<SoundParam>(mPlayingDic.Keys))
            {
                if ((isStopSameType && item.soundtype == soundtype) || !item.mTrans.GetComponent<AudioSource>().isPlaying)
                {
                    stopSound(item);
                }
            }

            AuxMusicLoader loader = new AuxMusicLoader();
            loader.syncLoad(path);
            if (!loader.hasSuccessLoaded())
            {
                loader.dispose();
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log("SoundMgr::play, load failed " + path, LogTypeId.eLogResLoader);
                }
                return;
            }

            SoundParam param = NumIdBufferObjectFactory.newObject<SoundParam>(BufferType.eBT_SoundParam);
            param.mUniqueId = uniqueId;
            param.mPath = path;
            param.volume = volume;
            param.soundtype = soundtype;
            param.mIsLoop = isLoop;
            param.mTrans = new GameObject(path).transform;

            AudioSource source = param.mTrans.gameObject.AddComponent<AudioSource>();
            source.clip = loader.getAudioClip();
            source.volume = volume;
            source.loop = isLoop;
            source.Play();

            mPlayingDic[param] = loader;
        }

        /// <summary>
        /// Stops every sound playing the path; uniqueId is the caller's id and is not matched.
        /// </summary>
        public void stop(uint uniqueId, string path)
        {
            foreach (SoundParam item in new List<SoundParam>(mPlayingDic.Keys))
            {
                if (item.mPath == path)
                {
                    stopSound(item);
                }
            }
        }

        protected void stopSound(SoundParam param)
        {
            param.mTrans.GetComponent<AudioSource>().Stop();
            UnityEngine.Object.Destroy(param.mTrans.gameObject);
            mPlayingDic[param].dispose();
            mPlayingDic.Remove(param);
            NumIdBufferObjectFactory.deleteObject(param);
        }
    }
}
