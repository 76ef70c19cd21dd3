/*
 * Extends the prefab loader with a UI form id that callers set and read back; nothing in this
 * class reads the id except the getter.
 */
using UnityEngine;
using LuaInterface;


namespace SDK.Lib
{
    /// <summary> 
    /// Ui Prefab加载器.
    /// </summary>
    public class AuxUIPrefabLoader : AuxPrefabLoader
    {
        protected UIFormId mFormId;

        public AuxUIPrefabLoader() : base()
        {
            
        }

        public void setFormId(UIFormId value)
        {
            mFormId = value;
        }

        public UIFormId getFormId()
        {
            return mFormId;
        }
    }
}
