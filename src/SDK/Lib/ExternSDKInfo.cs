/*
 * Holds the share-service keys and secrets in static fields, chosen by init from
 * MacroDef.BIN_APP_TYPE, and copies them onto a UMShareInstaller in initComponent. init has to run
 * before initComponent, or the component receives the fields' default null values.
 */
namespace SDK.Lib
{
    using GameBox.Service.UMShare;
    using UnityEngine;

    public class ExternSDKInfo
    {
        public static string SINAWEIBO_KEY;
        public static string SINAWEIBO_SECRET;
        public static string QQ_KEY;
        public static string QQ_SECRET;
        public static string WEIXIN_KEY;
        public static string WEIXIN_SECRET;

        public static void init()
        {
            // A type of 0 selects the DEV_ set and 2 selects the RELEASE_ set. Any other value
            // leaves every field as it was.
            if (MacroDef.BIN_APP_TYPE == 0)
            {
                SINAWEIBO_KEY = "DEV_SINAWEIBO_KEY";
                SINAWEIBO_SECRET = "DEV_SINAWEIBO_SECRET";
                QQ_KEY = "DEV_QQ_KEY";
                QQ_SECRET = "DEV_QQ_SECRET";
                WEIXIN_KEY = "DEV_WEIXIN_KEY";
                WEIXIN_SECRET = "DEV_WEIXIN_SECRET";
            }
            else if (MacroDef.BIN_APP_TYPE == 2)
            {
                SINAWEIBO_KEY = "RELEASE_SINAWEIBO_KEY";
                SINAWEIBO_SECRET = "RELEASE_SINAWEIBO_SECRET";
                QQ_KEY = "RELEASE_QQ_KEY";
                QQ_SECRET = "RELEASE_QQ_SECRET";
                WEIXIN_KEY = "RELEASE_WEIXIN_KEY";
                WEIXIN_SECRET = "RELEASE_WEIXIN_SECRET";
            }
        }

        public static void initComponent(GameObject go)
        {
            UMShareInstaller component = go.GetComponent<UMShareInstaller>();
            // A GameObject without a UMShareInstaller is skipped without error.
            if (null != component)
            {
                component.SinaKey = SINAWEIBO_KEY;
                component.SinaSecret = SINAWEIBO_SECRET;
                component.QQKey = QQ_KEY;
                component.QQSecret = QQ_SECRET;
                component.WechatKey = WEIXIN_KEY;
                component.WechatSecret = WEIXIN_SECRET;
            }
        }
    }
}
