// Stands in for the GameBox UMShare share SDK: its installer component holding the platform keys.
namespace GameBox.Service.UMShare
{
    public enum SharePlatform
    {
        Sina,
        QQ,
        Wechat,
    }

    public class UMShareInstaller : UnityEngine.MonoBehaviour
    {
        public string SinaKey;
        public string SinaSecret;
        public string QQKey;
        public string QQSecret;
        public string WechatKey;
        public string WechatSecret;
    }
}
