/*
 * Caches a GameObject's SpriteRenderer and its sprite's texture so that validity and size can be
 * read. onSelfChanged rebuilds both when the object changes, and checkAndUpdate later fills any
 * that are still missing.
 */
using UnityEngine;
namespace SDK.Lib{
	//----------------------------AuxSprite
	public class AuxSprite :AuxComponent {
		protected SpriteRenderer mSpriteRenderer;		
		protected Texture2D mTexture;	
		public AuxSprite():base(null)
		{			
			mSpriteRenderer = null;	
			mTexture = null;
		}
		/// <summary>
		/// With isCheck true, missing parts are filled first, so a sprite assigned after the object
		/// was set can still make this true.
		/// </summary>
		public bool isValid(bool isCheck = false)
		{
			if(isCheck)
			{
				checkAndUpdate();
			}
			return (null != mSelfGo && null !=mSpriteRenderer && null !=mTexture);
		}
		/// <summary>
		/// Gives the width in texture pixels, or 0 while no texture is cached.
		/// </summary>
		public int getWidth()
		{	
			int res = 0;
			if(null != mTexture)
			{
				res = mTexture.width;
			}
			return res;	
		}
		
		public int getHeight()
		{
			int res = 0;
			if( null != mTexture)
			{
				res = mTexture.height;
			}
			return res;	
		}
		protected override void onSelfChanged()
		{	
			mSpriteRenderer = mSelfGo.GetComponent<SpriteRenderer>();
			// The texture is taken only when the renderer holds a sprite; otherwise none is held.
			mTexture = null;
			if( null != mSpriteRenderer && null !=mSpriteRenderer.sprite)
			{
				mTexture = mSpriteRenderer.sprite.texture;
			}
		}
		
		
		/// <summary>
		/// Unlike onSelfChanged, this never replaces a cached renderer or texture and only fills
		/// those still null.
		/// </summary>
		public void checkAndUpdate()
		{
			if (null != mSelfGo) 
			{
				if (null == mSpriteRenderer) 
				{
					mSpriteRenderer = mSelfGo.GetComponent<SpriteRenderer>();
				}
				if(null != mSpriteRenderer && null !=mSpriteRenderer.sprite && null ==mTexture)
				{
					mTexture = mSpriteRenderer.sprite.texture;
				}
			}
		}
	}
}//------------------namespace
