/*
 * Wraps a UI Image on a game object and keeps its wanted sprite, horizontal scale, color and
 * hide-while-loading setting in fields, each change raising a dirty flag. The sync methods push
 * dirty values onto the object only once mSelfGo or the cached Image component exists, so setters
 * may be called before any object is attached. When the base class reports a new object,
 * onSelfChanged fetches its Image and replays the sprite, hide and scale state. setSpritePath
 * starts an AuxUnityAtlasLoader, whose onSpriteLoaded callback looks up the sprite by name and
 * then syncs sprite, visibility and color.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace SDK.Lib
{
    public class AuxImage : AuxWindow, IDispatchObject
    {
        /// <summary>
        /// Image component fetched from mSelfGo in onSelfChanged; null until then, which makes
        /// syncSprite and clearImage do nothing.
        /// </summary>
        protected UnityEngine.UI.Image mNativeImage;
        /// <summary>
        /// Only the X axis of this value is written; the dirty flag decides whether syncRectScale
        /// writes it to the object or reads the object's X scale back.
        /// </summary>
        protected float mScale;
        protected bool mIsImageScaleDirty;

        /// <summary>
        /// Replaced with a new loader on each accepted path change; the sprite is read from it by
        /// name after loading.
        /// </summary>
        protected AuxUnityAtlasLoader mAuxSpriteAtlasLoader;
        protected string mSpritePath;
        protected string mSpriteName;
        /// <summary>
        /// True from a path change until the sprite is applied to mNativeImage, and read as still
        /// loading by the hide logic.
        /// </summary>
        protected bool mIsSpriteDirty;
        protected Sprite mSprite;

        protected bool mIsNeedHideWhenLoadSprite;

        protected float mGrayColorR;
        protected float mGrayColorG;
        protected float mGrayColorB;
        protected float mGrayColorA;
        protected bool mIsGrayColorDirty;

        public AuxImage()
            : base()
        {
            mNativeImage = null;
            mScale = 1.0f;
            mIsImageScaleDirty = false;


            mAuxSpriteAtlasLoader = null;
            mSpritePath = string.Empty;
            mSpriteName = string.Empty;
            mIsSpriteDirty = false;
            mSprite = null;

            mIsNeedHideWhenLoadSprite = false;

            mGrayColorR = 0.0f;
            mGrayColorG = 0.0f;
            mGrayColorB = 0.0f;
            mGrayColorA = 0.0f;
            mIsGrayColorDirty = false;
        }

        public override void dispose()
        {
            mSpritePath = string.Empty;
            mSprite = null;
            mIsSpriteDirty = false;

            if(null != mAuxSpriteAtlasLoader)
            {
                mAuxSpriteAtlasLoader.dispose();
                mAuxSpriteAtlasLoader = null;
            }
        }

        public void setScale(float value)
        {
            if(mScale != value)
            {
                mIsImageScaleDirty = true;
                mScale = value;
            }

            syncRectScale();
        }

        public float getScale()
        {
            return mScale;
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();
            mNativeImage = UtilApi.getComByP<UnityEngine.UI.Image>(mSelfGo);

            // A sprite already applied to an earlier object must be applied again to the new
            // Image, so it is marked dirty.
            if(null != mSprite)
            {
                mIsSpriteDirty = true;
            }

            syncSprite();
            syncIsNeedHideWhenLoadSprite();
            syncRectScale();
        }

        public void syncRectScale()
        {
            if(null != mSelfGo)
            {
                if(mIsImageScaleDirty)
                {
                    mIsImageScaleDirty = false;
                    UtilApi.setGoRectScale(mSelfGo, new Vector3(mScale, 1.0f, 1.0f));
                }
                else
                {
                    // When not dirty the object's current X scale wins, so setScale with an
                    // unchanged value re-reads it: mScale 1 with the object's X at 0.5 leaves
                    // mScale at 0.5.
                    mScale = UtilApi.getGoRectScaleX(mSelfGo);
                }
            }
        }

        public void setSpritePath(string spritePath, string spriteName, bool isSyncLoad = false)
        {
            // A null or empty path or name is ignored, and the same pair as before does not
            // reload.
            if(!UtilStr.IsNullOrEmpty(spritePath) && !UtilStr.IsNullOrEmpty(spriteName))
            {
                if(mSpritePath != spritePath || mSpriteName != spriteName )
                {
                    mIsSpriteDirty = true;
                    // Cleared so syncSprite cannot apply the previous sprite while the new one
                    // loads.
                    mSprite = null;
                    mSpritePath = spritePath;
                    mSpriteName = spriteName;

                    if(null != mAuxSpriteAtlasLoader)
                    {
                        mAuxSpriteAtlasLoader.dispose();
                        mAuxSpriteAtlasLoader = null;
                    }

                    if(null == mAuxSpriteAtlasLoader)
                    {
                        mAuxSpriteAtlasLoader = new AuxUnityAtlasLoader();
                    }
                        
                    if(isSyncLoad)
                    {
                        mAuxSpriteAtlasLoader.syncLoad(spritePath, new MEventDispatchAction<IDispatchObject>(onSpriteLoaded), null);
                    }
                    else
                    {
                        mAuxSpriteAtlasLoader.asyncLoad(spritePath, new MEventDispatchAction<IDispatchObject>(onSpriteLoaded), null);
                    }

                    syncIsNeedHideWhenLoadSprite();

                }
            }
        }

        public void onSpriteLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            mSprite = mAuxSpriteAtlasLoader.getSprite(mSpriteName);
            syncSprite();
            syncIsNeedHideWhenLoadSprite();
            syncGreyColor();
        }

        public void syncSprite()
        {
            if(null != mNativeImage && mIsSpriteDirty && null != mSprite)
            {
                mIsSpriteDirty = false;
                UtilApi.setImageSpriteBySprite(mNativeImage, mSprite);
            }
        }

        public void clearImage()
        {
            if(null != mNativeImage)
            {
                UtilApi.setImageSpriteBySprite(mNativeImage, null);
            }
        }

        public void setIsNeedHideWhenLoadSprite(bool value)
        {
            mIsNeedHideWhenLoadSprite = value;
        }

        public void syncIsNeedHideWhenLoadSprite()
        {
            if(mIsNeedHideWhenLoadSprite)
            {
                // Hides the object while a sprite is pending and shows it once applied; does
                // nothing when IsVisible() is false or no object exists.
                if(mIsSpriteDirty && IsVisible() && null != mSelfGo)
                {
                    UtilApi.SetActive(mSelfGo, false);
                }
                else if(!mIsSpriteDirty && IsVisible() && null != mSelfGo)
                {
                    UtilApi.SetActive(mSelfGo, true);
                }
            }
        }

        public void setGreyColor(float r, float g, float b, float a)
        {
            mGrayColorR = r;
            mGrayColorG = g;
            mGrayColorB = b;
            mGrayColorA = a;
            mIsGrayColorDirty = true;
            syncGreyColor();
        }

        public void syncGreyColor()
        {
            if(null != mSelfGo && mIsGrayColorDirty)
            {
                mIsGrayColorDirty = false;
                UtilApi.setImageColor(mSelfGo, mGrayColorR, mGrayColorG, mGrayColorB, mGrayColorA);
            }
        }

    }
}
