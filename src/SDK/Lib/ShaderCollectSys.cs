/*
 * A shader variant collection is loaded at startup through one AuxShaderLoader, and a named shader
 * is later fetched from it and cached. loadStartShaders disposes any earlier loader before
 * starting a new synchronous load. The completion handler stores the loader it receives and logs
 * success or failure. getDangerZoneEffectShader needs loadStartShaders to have run first, since it
 * reads from the loader.
 */
using UnityEngine;

namespace SDK.Lib
{
	/// <summary>
	/// The collection path loaded at startup, and the shader name and bundle path used together to
	/// find one shader in it.
	/// </summary>
	public class ShaderCollectPath
	{
        public const string StartShaderCollect = "Shader/StartShaderCollect.shadervariants";
        public const string DangerZoneEffectUniqueId = "My/Sprites/DangerZoneEffect";
        public const string DangerZoneEffectABPath = "assets/resources/shader/dangerzoneeffect.shader";
    }

	public class ShaderCollectSys
	{
		protected AuxShaderLoader mStartShaderLoader;

		protected UnityEngine.Shader mDangerZoneEffectShader;

		public ShaderCollectSys()
		{
			mStartShaderLoader = null;

			mDangerZoneEffectShader = null;
		}

		public void init()
		{
            

        }

        /// <summary>
        /// Only the loader is released; a cached shader reference stays in its field.
        /// </summary>
        public void dispose()
        {
			if (null != mStartShaderLoader)
			{
				mStartShaderLoader.dispose();
				mStartShaderLoader = null;
			}
        }

        public void loadStartShaders()
        {
			if (null != mStartShaderLoader)
			{
				mStartShaderLoader.dispose();
				mStartShaderLoader = null;
			}

			if (null == mStartShaderLoader)
			{
				mStartShaderLoader = new AuxShaderLoader();
				mStartShaderLoader.syncLoad(ShaderCollectPath.StartShaderCollect, onStartShaderLoadHandle);
			}
		}

		public void onStartShaderLoadHandle(IDispatchObject dispObj, uint eventId)
		{
			// The field is set to the loader carried by the event, which replaces the instance
			// created in loadStartShaders.
			mStartShaderLoader = dispObj as AuxShaderLoader;
			if (mStartShaderLoader.hasSuccessLoaded())
			{
				if (MacroDef.ENABLE_LOG)
				{
					Ctx.mInstance.mLogSys.log(string.Format("ShaderCollectSys::onStartShaderLoadHandle, Success, path = {0}",
						 mStartShaderLoader.getOrigPath()), LogTypeId.eLogResLoader);
				}
			}
			else if(mStartShaderLoader.hasFailed())
			{
				if (MacroDef.ENABLE_LOG)
				{
					Ctx.mInstance.mLogSys.log(string.Format("ShaderCollectSys::onStartShaderLoadHandle, Error, path = {0}",
						mStartShaderLoader.getOrigPath()), LogTypeId.eLogResLoader);
				}
			}
		}

		public UnityEngine.Shader getDangerZoneEffectShader()
		{
            // A null result is not cached, so a failed lookup is retried on the next call.
            if (null == mDangerZoneEffectShader)
            {
                mDangerZoneEffectShader = mStartShaderLoader.getShader(ShaderCollectPath.DangerZoneEffectUniqueId, ShaderCollectPath.DangerZoneEffectABPath);

            }

            return mDangerZoneEffectShader;
		}
	}
}
