using UnityEngine;

namespace SDK.Lib
{
    public class AuxScenePrefabLoader : AuxPrefabLoader
    {
        // entity type, builtinPath retrieved from this.
        protected EntityType mEntityType;
        // for getComponent interface, don't let upper-module to use raw Component function.
        // this GetComponent Optimized vs orginal GetComponent: http://forum.unity3d.com/threads/getcomponentobject-wants-to-be-array-of-types.282501/
        protected EntityRenderCom mEntityRenderCom;
        protected bool mIsFindCom;

        public AuxScenePrefabLoader()
        {
            mEntityType = EntityType.ePlayerMainChild;
            mIsFindCom = false;
            mEntityRenderCom = new EntityRenderCom();
        }

        public EntityRenderCom getEntityRenderCom()
        {
            // Components are looked up lazily on first request, using the mEntityType and mSelfGo
            // held at that moment.
            if (!mIsFindCom)
            {
                postInitLogic();
            }
            return mEntityRenderCom;
        }

        public void postInitLogic()
        {
            // The flag is set before findCom, so the lookup runs at most once per loader, even if
            // it finds nothing; a later setEntityType does not redo it.
            mIsFindCom = true;

            mEntityRenderCom.findCom(mEntityType, mSelfGo);
        }

        // getter/setter
        public EntityType getEntityType()
        {
            return mEntityType;
        }
        public void setEntityType(EntityType value)
        {
            mEntityType = value;
        }
    }
}
