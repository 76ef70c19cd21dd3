namespace SDK.Lib
{
    /// <summary>
    /// 音乐加载器的类型
    /// </summary>
    public enum AuxMusicLoaderType
    {
        eAMLT_Clip,
        eAMLT_Prefab,
    }
}
