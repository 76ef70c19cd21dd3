using System;
using System.IO;
using UnityEngine;

namespace SDK.Lib
{
    public class UtilApi
    {
        // 当前 UTC 时间，毫秒
        public static double getFloatUTCMilliseconds()
        {
            return (DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds;
        }

        // 当前 UTC 时间，秒
        public static double getFloatUTCSec()
        {
            return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
        }

        public static string genGuid()
        {
            return Guid.NewGuid().ToString();
        }

        public static void printTimeInfoLog(string info)
        {
            Debug.Log(string.Format("{0:HH:mm:ss.fff} {1}", DateTime.Now, info));
        }

        // 追加到可写目录里的 TimeInfoLog.txt
        public static void printTimeInfoLogInFile(string info)
        {
            File.AppendAllText(Path.Combine(Application.persistentDataPath, "TimeInfoLog.txt"), string.Format("{0:HH:mm:ss.fff} {1}\n", DateTime.Now, info));
        }

        public static UnityEngine.Object Instantiate(GameObject original)
        {
            return UnityEngine.Object.Instantiate(original);
        }

        public static void Destroy(GameObject go)
        {
            UnityEngine.Object.Destroy(go);
        }

        public static void SetParent(Transform child, Transform parent, bool worldPositionStays)
        {
            child.SetParent(parent, worldPositionStays);
        }

        public static GameObject TransFindChildByPObjAndPath(GameObject pObj, string path)
        {
            Transform trans = pObj.transform.Find(path);
            return trans != null ? trans.gameObject : null;
        }

        public static T GetComponent<T>(GameObject go)
        {
            return go.GetComponent<T>();
        }

        public static void setRectRotate(RectTransform rectTrans, Vector3 rotate)
        {
            rectTrans.localEulerAngles = rotate;
        }

        // 3D 的 (x, y, z) 转成 2D 平面的 (x, z, y)
        public static Vector3 convPosByMode(Vector3 pos)
        {
            return new Vector3(pos.x, pos.z, pos.y);
        }

        public static void UnloadUnusedAssets(bool isGC)
        {
            Resources.UnloadUnusedAssets();
            if (isGC)
            {
                GC.Collect();
            }
        }
    }
}
