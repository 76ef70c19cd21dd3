/*
 * Exposes Unity's per-device writable folder, Application.persistentDataPath, reading it again on
 * every access.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 文件系统的目录
    /// </summary>
    public class MFileSys
    {
        // 可写目录，跟着 Application.persistentDataPath（运行时设置的数据目录下）
        public static string msDataStreamPersistentDataPath
        {
            get
            {
                return UnityEngine.Application.persistentDataPath;
            }
        }
    }
}
