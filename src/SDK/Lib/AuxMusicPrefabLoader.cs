/*
 * Music loader built on the prefab loader: it reports the prefab kind and carries a caller-set
 * instance id, which it only stores and returns.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class AuxMusicPrefabLoader : AuxPrefabLoader
    {
        protected uint mUniqueInsId;

        public AuxMusicPrefabLoader()
        {
            mUniqueInsId = 0;
        }

        public override AuxMusicLoaderType getMusicLoaderType()
        {
            return AuxMusicLoaderType.eAMLT_Prefab;
        }

        public void setUniqueInsId(uint value)
        {
            mUniqueInsId = value;
        }
        public uint getUniqueInsId()
        {
            return mUniqueInsId;
        }
    }
}
