namespace SDK.Lib
{
    /// <summary>
    /// 镜头跟随的目标
    /// </summary>
    public interface ICamTargetEntiry
    {
    }
}
