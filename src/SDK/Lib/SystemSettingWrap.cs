/*
 * Static key-value settings stored through Unity PlayerPrefs. Each getter first checks hasKey and
 * returns null, 0 or 0.0f for a missing key, so a stored zero can be told apart from an absent key
 * only through hasKey. The constructor does nothing, since every member is static.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class SystemSettingWrap
    {

        public SystemSettingWrap()
        {
        }
        //////////////////////////////////////////////////////////////////////////
        /******************************UnityApi********************************/
        //////////////////////////////////////////////////////////////////////////
        public static void setString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }
        public static string getString(string key)
        {
            // A missing key gives null, not the empty string, so callers must handle null.
            if (hasKey(key) == true)
            {
                return PlayerPrefs.GetString(key);
            }
            else
            {
                return null;
            }
        }
        public static void setInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }
        /// <summary>
        /// A missing key gives 0, the same result as a stored 0.
        /// </summary>
        public static int getInt(string key)
        {
            if (hasKey(key) == true)
            {
                return PlayerPrefs.GetInt(key);
            }
            else
            {
                return 0;
            }
        }
        public static void setFloat(string key, float value)
        {
            PlayerPrefs.SetFloat(key, value);
        }
        public static float getFloat(string key)
        {
            if (hasKey(key) == true)
            {
                return PlayerPrefs.GetFloat(key);
            }
            else
            {
                return 0.0f;
            }
        }
        //////////////////////////////////////////////////////////////////////////
        public static bool hasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }
        /// <summary>
        /// After deletion the getters return their missing-key values for this key.
        /// </summary>
        public static void deleteKey(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }
    }
}
