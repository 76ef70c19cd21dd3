using System.Collections.Generic;
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// Plays music and sound clips, each on its own GameObject with an AudioSource, described by a
    /// pooled SoundParam. Sounds are found again by path.
    /// </summary>
    public class SoundMgr
    {
        public List<SoundParam> mPlayingList;

        public SoundMgr()
        {
            mPlayingList = new List<SoundParam>();
        }

        /// <summary>
        /// isStopSameType stops the sounds of the same soundtype first, so a new background music
        /// replaces the old one. Sounds that have ended are cleared here too.
        /// </summary>
        public void play(uint uniqueId, string path, float volume = 1.0f, uint soundtype = (uint)ESoundType.SoundEffect, bool isLoop = false, bool isStopSameType = false)
        {
            foreach (SoundParam item in mPlayingList.ToArray())
            {
                if ((isStopSameType && item.soundtype == soundtype) || !item.mTrans.GetComponent<AudioSource>().isPlaying)
                {
                    stopSound(item);
                }
            }

            // MusicResMgr is not in the build yet: the clip is read straight from Resources.
            AudioClip clip = Resources.Load<AudioClip>(path.Substring(0, path.LastIndexOf('.')));
            if (clip == null)
            {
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
            source.clip = clip;
            source.volume = volume;
            source.loop = isLoop;
            source.Play();

            mPlayingList.Add(param);
        }

        /// <summary>
        /// Stops every sound playing the path; uniqueId is the caller's id and is not matched.
        /// </summary>
        public void stop(uint uniqueId, string path)
        {
            foreach (SoundParam item in mPlayingList.ToArray())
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
            mPlayingList.Remove(param);
            NumIdBufferObjectFactory.deleteObject(param);
        }
    }
}
