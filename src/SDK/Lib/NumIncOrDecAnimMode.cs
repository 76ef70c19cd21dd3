namespace SDK.Lib
{
    public enum NumIncOrDecAnimMode
    {
        /// <summary>
        /// eInc is 0, so an unset mode field holds eInc.
        /// </summary>
        eInc,
        eDec,
        ePingPong,
    }
}
