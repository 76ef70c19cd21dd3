/*
 * Instance resource tagged with the texture resource type at construction.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 纹理资源
    /// </summary>
    public class TextureRes : InsResBase
    {
        public TextureRes()
        {
            mInsResType = InsResType.eTextureRes;
        }
    }
}
