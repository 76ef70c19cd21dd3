/*
 * Reads the scene's text config from Resources once at construction and keeps one background
 * prefab path per non-empty line.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 场景配置：Config/Scene/<场景编号> 里一行一个背景层的预制路径
    /// </summary>
    public class SceneCfg
    {
        protected string[] mBgTexturePrefabArr;

        public SceneCfg(uint sceneId)
        {
            TextAsset textAsset = Resources.Load<TextAsset>("Config/Scene/" + sceneId);
            // Splitting on both CR and LF and dropping empties handles either line ending; a
            // missing asset leaves an empty array, so every lookup gives the empty string.
            mBgTexturePrefabArr = null != textAsset ? textAsset.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries) : new string[0];
        }

        // 没有这一层时给空串
        public string getBgTexturePrefab(int index)
        {
            return index < mBgTexturePrefabArr.Length ? mBgTexturePrefabArr[index] : string.Empty;
        }
    }
}
