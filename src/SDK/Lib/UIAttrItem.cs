/*
 * Holds the four settings UiMgr.addAttr records for a form: loadForm reads the script name and
 * view path, and onFormPrefabLoaded reads the canvas and layer.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 一个界面的属性：视图路径、脚本名字、所在画布和层
    /// </summary>
    public class UIAttrItem
    {
        public string mPrefabPath;
        public string mScriptTypeName;
        public UICanvasId mCanvasId;
        public UILayerId mLayerId;

        public UIAttrItem(string prefabPath, string scriptTypeName, UICanvasId canvasId, UILayerId layerId)
        {
            mPrefabPath = prefabPath;
            mScriptTypeName = scriptTypeName;
            mCanvasId = canvasId;
            mLayerId = layerId;
        }
    }
}
