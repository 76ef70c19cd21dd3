/*
 * Static helpers over Unity and .NET calls: UTC time, web request status, finding children and
 * components, button listeners, parenting, destroying, layers and sorting order, transforms,
 * platform checks, enabling components, and a timed log written to a file. Many of them do nothing
 * on a null object; others, such as GetComponent, setLayer and the transform setters, require a
 * non-null argument.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.IO;

namespace SDK.Lib
{
    public class UtilApi
    {
        // 当前 UTC 时间，毫秒
        public static double getFloatUTCMilliseconds()
        {
            // Time since the Unix epoch in UTC, with the fraction of a millisecond kept.
            return (DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds;
        }

        public static bool isUnityWebRequestLoadedSuccess(UnityEngine.Networking.UnityWebRequest request)
        {
            // A request counts as a success only when it has finished and neither a network error
            // nor an HTTP error status is set.
            return request.isDone && !request.isNetworkError && !request.isHttpError;
        }

        // ---- 界面 ----
        // 按路径找子对象，找不到返回 null
        public static GameObject TransFindChildByPObjAndPath(GameObject pObject, string path)
        {
            // Transform.Find takes a slash path such as "Panel/Button"; a null parent or a missing
            // child gives null.
            Transform trans = null != pObject ? pObject.transform.Find(path) : null;
            return null != trans ? trans.gameObject : null;
        }

        public static T getComByP<T>(GameObject pObject, string path)
        {
            // A missing child passes null on, so the result is default(T) rather than an
            // exception.
            return getComByP<T>(TransFindChildByPObjAndPath(pObject, path));
        }

        public static T getComByP<T>(GameObject go)
        {
            // default(T) is null when T is a reference type.
            return null != go ? go.GetComponent<T>() : default(T);
        }

        /// <summary>
        /// Unlike getComByP, no null check is made, so go must not be null.
        /// </summary>
        public static T GetComponent<T>(GameObject go)
        {
            return go.GetComponent<T>();
        }

        // 按钮点击
        public static void addEventHandle(GameObject go, UnityAction handle)
        {
            // go must carry a Button component; the handle is added to the listeners already
            // there.
            go.GetComponent<Button>().onClick.AddListener(handle);
        }

        public static void addEventHandle(GameObject go, string path, UnityAction handle)
        {
            // A missing child reaches the overload above as null.
            addEventHandle(TransFindChildByPObjAndPath(go, path), handle);
        }

        public static void SetActive(GameObject go, bool value)
        {
            if (null != go)
            {
                go.SetActive(value);
            }
        }

        // 父对象为 null 时放到根上
        public static void SetParent(GameObject child, GameObject parent, bool worldPositionStays)
        {
            if (null != child)
            {
                // A null parent moves the child to the scene root; with false its local position,
                // rotation and scale are kept.
                child.transform.SetParent(null != parent ? parent.transform : null, worldPositionStays);
            }
        }

        public static void SetParent(Transform child, Transform parent, bool worldPositionStays)
        {
            child.SetParent(parent, worldPositionStays);
        }

        public static UnityEngine.Object Instantiate(UnityEngine.Object original)
        {
            return UnityEngine.Object.Instantiate(original);
        }

        public static void Destroy(UnityEngine.Object obj)
        {
            if (null != obj)
            {
                // Unity destroys the object at the end of the current frame, not at once.
                UnityEngine.Object.Destroy(obj);
            }
        }

        public static void setLayer(GameObject go, string layerName, bool isRecursive)
        {
            go.layer = LayerMask.NameToLayer(layerName);
            if (isRecursive)
            {
                // Enumerating a Transform visits its direct children, and the recursion covers the
                // deeper levels.
                foreach (Transform child in go.transform)
                {
                    setLayer(child.gameObject, layerName, true);
                }
            }
        }

        public static void setRenderSortingLayerByActor(GameObject go, int order, bool isRecursive)
        {
            // The recursive form includes go itself and its inactive children.
            Renderer[] renderers = isRecursive ? go.GetComponentsInChildren<Renderer>(true) : go.GetComponents<Renderer>();
            foreach (Renderer renderer in renderers)
            {
                renderer.sortingOrder = order;
            }
        }

        // from 的位置在 to 的本地坐标
        public static Vector2 convUIPosFromOneToOtherLocal(RectTransform from, RectTransform to, Camera camera)
        {
            // Converts from's world position into to's local space; the result becomes a Vector2,
            // so z is dropped.
            return to.InverseTransformPoint(from.position);
        }

        public static float getGoRectScaleX(GameObject go)
        {
            return go.transform.localScale.x;
        }

        public static void setGoRectScale(GameObject go, Vector3 scale)
        {
            go.transform.localScale = scale;
        }

        public static bool isAndroidPlatform()
        {
            return Application.platform == RuntimePlatform.Android;
        }

        public static bool isIOSPlatform()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public static void openURL(string url)
        {
            Application.OpenURL(url);
        }

        public static void setCanvasGroupAlpha(CanvasGroup canvasGroup, float alpha)
        {
            if (null != canvasGroup)
            {
                canvasGroup.alpha = alpha;
            }
        }

        public static void setImageColor(GameObject go, float r, float g, float b, float a)
        {
            Image image = go.GetComponent<Image>();
            if (null != image)
            {
                image.color = new Color(r, g, b, a);
            }
        }

        public static void setImageSpriteBySprite(Image image, Sprite sprite)
        {
            image.sprite = sprite;
        }

        public static void printTimeInfoLog(string message)
        {
            // Uses local time to the millisecond, for example "14:03:07.125 message".
            Ctx.mInstance.mLogSys.log(string.Format("{0} {1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), message));
        }

        // 当前 UTC 时间，秒
        public static double getFloatUTCSec()
        {
            // Seconds since the Unix epoch in UTC, with the fraction kept.
            return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
        }

        public static string genGuid()
        {
            return Guid.NewGuid().ToString();
        }

        // 追加到可写目录里的 TimeInfoLog.txt
        public static void printTimeInfoLogInFile(string info)
        {
            // Each call appends one line, local time first and then the text, for example
            // "14:03:07.125 start".
            File.AppendAllText(Path.Combine(Application.persistentDataPath, "TimeInfoLog.txt"), string.Format("{0:HH:mm:ss.fff} {1}\n", DateTime.Now, info));
        }

        public static void setRectRotate(RectTransform rectTrans, Vector3 rotate)
        {
            rectTrans.localEulerAngles = rotate;
        }

        // 3D 的 (x, y, z) 转成 2D 平面的 (x, z, y)
        public static Vector3 convPosByMode(Vector3 pos)
        {
            // (1, 2, 3) becomes (1, 3, 2).
            return new Vector3(pos.x, pos.z, pos.y);
        }

        public static void UnloadUnusedAssets(bool isGC)
        {
            // Unloads assets that nothing references; with isGC a managed garbage collection
            // follows.
            Resources.UnloadUnusedAssets();
            if (isGC)
            {
                GC.Collect();
            }
        }

        public static void setPos(Transform tran, Vector3 pos)
        {
            tran.localPosition = pos;
        }

        public static void setRot(Transform tran, Quaternion rot)
        {
            tran.localRotation = rot;
        }

        public static void setScale(Transform tran, Vector3 scale)
        {
            tran.localScale = scale;
        }

        public static void setScaleByActor(GameObject go, float scale)
        {
            go.transform.localScale = new Vector3(scale, scale, scale);
        }

        // 正交相机看到的宽和高
        public static Vector2 getOrthoCamSize(GameObject camGo)
        {
            // orthographicSize is half the view height: size 5 on a 1920 x 1080 screen gives
            // height 10 and width 10 * 1920 / 1080 ≈ 17.78.
            float height = 2 * camGo.GetComponent<Camera>().orthographicSize;
            return new Vector2(height * Screen.width / Screen.height, height);
        }

        public static void enableCollider2DByCollider<T>(T collider, bool bEnable) where T : Collider2D
        {
            if (null != collider)
            {
                collider.enabled = bEnable;
            }
        }

        public static void setCircleCollider2DRadiusByCollider(CircleCollider2D collider, float radius)
        {
            if (null != collider)
            {
                collider.radius = radius;
            }
        }

        /// <summary>
        /// T must be Rigidbody2D or a type derived from it, since the new component is cast to
        /// Rigidbody2D before its sleep mode is set.
        /// </summary>
        public static void addRigidbody2DComponent<T>(GameObject go, RigidbodySleepMode2D sleepMode) where T : Component
        {
            (go.AddComponent<T>() as Rigidbody2D).sleepMode = sleepMode;
        }

        public static void deleteRigidbody2DComponent<T>(GameObject go) where T : Component
        {
            // A missing component gives null here, which Destroy ignores.
            Destroy(go.GetComponent<T>());
        }

        public static T AddComponent<T>(GameObject go) where T : Component
        {
            return go.AddComponent<T>();
        }

        // 预制里没有这个组件时什么也不做
        public static void enableSpriteRenderComponentBySpriteRender(SpriteRenderer spriteRender, bool bEnable)
        {
            if (null != spriteRender)
            {
                spriteRender.enabled = bEnable;
            }
        }

        public static void enableAnimatorComponentByAnimator(Animator animator, bool bEnable)
        {
            if (null != animator)
            {
                animator.enabled = bEnable;
            }
        }
    }
}
