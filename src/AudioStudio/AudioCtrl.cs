namespace AudioStudio
{
    /// <summary>
    /// Earlier name of AudioManager, still called by game code: forwards to AudioManager.Instance.
    /// </summary>
    public static class AudioCtrl
    {
        public static void PlaySound(string eventName)
        {
            AudioManager.Instance.PlaySound(eventName);
        }
    }
}
