/*
 * Component that holds a scene entity reference on a GameObject, set through setUserData.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 显示对象上记录它的场景实体，调试时从对象找到实体
    /// </summary>
    public class AuxSceneEntityUserData : AuxUserData
    {
        protected SceneEntityBase mUserData;

        public void setUserData(SceneEntityBase value)
        {
            mUserData = value;
        }
    }
}
