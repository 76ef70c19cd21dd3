/*
 * Instance facade that passes each get, set and hasKey call straight to the static
 * SystemSettingWrap, so values persist wherever that wrapper stores them.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 本地设置（Ctx.mSystemSetting），存在 SystemSettingWrap（PlayerPrefs）里
    /// </summary>
    public class SystemSetting
    {
        public SystemSetting()
        {
        }

        public void setString(string key, string value) { SystemSettingWrap.setString(key, value); }
        public string getString(string key) { return SystemSettingWrap.getString(key); }
        public void setInt(string key, int value) { SystemSettingWrap.setInt(key, value); }
        public int getInt(string key) { return SystemSettingWrap.getInt(key); }
        public bool hasKey(string key) { return SystemSettingWrap.hasKey(key); }
    }
}
