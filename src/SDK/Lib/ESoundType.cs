namespace SDK.Lib
{
    /// <summary>
    /// The soundtype passed to SoundMgr.play: 1 for background music, 2 for sound effects.
    /// </summary>
    public enum ESoundType
    {
        SoundBackGround = 1,
        SoundEffect = 2,
    }
}
