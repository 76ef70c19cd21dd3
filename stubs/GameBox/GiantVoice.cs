// Stands in for the Giant voice SDK's manager: counts the quits and keeps whether the app is in the background.
namespace GameBox.Service.GiantVoice
{
    public class GiantVoiceMgr
    {
        public int mQuitCount;
        public bool mIsBackGround;

        public void QuitGiantVoice()
        {
            mQuitCount++;
        }

        public void OnBackGround()
        {
            mIsBackGround = true;
        }
    }
}
