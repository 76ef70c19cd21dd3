/*
 * Holds a Unity rotation quaternion and caches its Euler angles: the constructor, clear,
 * setRotation and setRotateXYZW mark the cache stale, and getRotateEulerAngle recomputes it only
 * on the first read after such a change.
 */
using UnityEngine;

namespace SDK.Lib
{
    //四元数(缓存其欧拉角)
    public class MWrapQuaternion
    {
        protected Quaternion mRotate;               //四元数
        protected Vector3 mRotateEulerAngle;        //欧拉角
        protected bool mIsEulerAngleInvalid;        //欧拉角是否失效

        public MWrapQuaternion(float x, float y, float z, float w)
        {
            mIsEulerAngleInvalid = true;
            setRotation(new Quaternion(x, y, z, w));
        }

        public void clear()
        {
            mIsEulerAngleInvalid = true;
            // Resets to the identity quaternion, meaning no rotation.
            setRotation(new Quaternion(0, 0, 0, 1));
        }

        public void setRotateXYZW(float x, float y, float z, float w)
        {
            mIsEulerAngleInvalid = true;
            // Writes the components in place without normalizing them.
            mRotate.Set(x, y, z, w);
        }

        public float getX() { return mRotate.x; }
        public float getY() { return mRotate.y; }
        public float getZ() { return mRotate.z; }
        public float getW() { return mRotate.w; }

        public Vector3 getRotateEulerAngle()
        {
            if (mIsEulerAngleInvalid)
            {
                // Unity's eulerAngles reports each angle in degrees within 0 to 360.
                mRotateEulerAngle = mRotate.eulerAngles;
                mIsEulerAngleInvalid = false;
            }

            return mRotateEulerAngle;
        }

        public void setRotateEulerAngle(Vector3 rotation)
        {
            mRotateEulerAngle = rotation;
            // Quaternion.Euler takes degrees and rotates around Z, then X, then Y.
            mRotate = Quaternion.Euler(rotation);
        }

        public Quaternion getRotate() { return mRotate; }
        public void setRotation(Quaternion rotation)
        {
            mIsEulerAngleInvalid = true;
            mRotate = rotation;
        }
    }
}
