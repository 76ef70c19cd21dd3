/*
 * Drives the Unity camera through its CamEntity. Once the camera exists it sets orthographic size
 * 14 and a fixed start position. From then on it follows the hero by taking queued move items from
 * Ctx.mInstance.mCameraData and stepping toward each one in moveByDelta. It also jitters the
 * viewport rect for a timed shake and eases the orthographic size toward a target computed from
 * the hero's split size. The flags isCameraReachedDestPos and isCameraStopMove are shared by
 * MoveUpdate, moveByDelta, setCameraPos and setIsStopMoveCamera. onCamCreated must run before the
 * methods that use transform or selfCamera.
 */
using System;
using UnityEngine;

namespace SDK.Lib
{
	/// <summary>
	/// 镜头控制器
	/// </summary>
	public class RoateCameraController : CameraController
	{
		/// <summary>
		/// Camera Transform; it stays null until onCamCreated assigns it, and most position methods
		/// check it first.
		/// </summary>
		private Transform transform;
		float mTargetSize;
		float mCurSize;
		/// <summary>
		/// Direction flag read by refreshOrthographicSize: true grows the size toward mTargetSize,
		/// false shrinks it.
		/// </summary>
		bool mIsHigher = true;

		/// <summary>
		/// When false, MoveUpdate, setCameraPos and setIsStopMoveCamera return at once, and
		/// SetCameraPosition snaps straight to the hero instead.
		/// </summary>
		private bool isUseCameraFollow = true;
		bool isCameraReachedDestPos = true;
		Vector3 mDestPos = Vector3.zero;
		/// <summary>
		/// The current queued move item: x and y are the destination, and z is the speed passed to
		/// moveByDelta.
		/// </summary>
		Vector3 mCurMoveTeam = Vector3.zero;
		bool isCameraStopMove = false;

		private bool isshakeCamera = false;
		float fps;
		public float shakeLevel = 3f;
		/// <summary>
		/// Gets or sets震动摄像机的时间.
		/// </summary>
		/// <value>震动摄像机的时间.</value>
		public float setShakeTime = 0.3f;

		/// <summary>
		/// Gets or sets震动摄像机的频率.
		/// </summary>
		/// <value>震动摄像机的频率.</value>
		public float shakeFps = 45;
		/// <summary>
		/// shakeTime is the shake time left in seconds; frameTime is the time since the last
		/// jitter.
		/// </summary>
		float shakeTime;
		float frameTime;
		
		//震动摄像机的时间间隔
		float shakeDelta = 0.005f;
		
		Camera selfCamera;
		/// <summary>
		/// Reused viewport rect. The shake writes only xMin and yMin, so xMax and yMax stay at 1.
		/// </summary>
		Rect changeRect;

		public RoateCameraController(CamEntity camera, ICamTargetEntiry targetEntity):base(camera,targetEntity){

			camera.mCameraCreatedDispatch.addEventHandle (null, onCamCreated);
			Ctx.mInstance.mGlobalDelegate.addMainChildChangedHandle (null, onTargetOrientPosChanged);
			// Listens for camera creation so onCamCreated can set up the camera; dispose removes
			// both handlers.
			onTargetOrientPosChanged (null, 0);
		}

		public void init ()
		{
			// -1 is Unity's SleepTimeout.NeverSleep, so the device screen does not dim while this
			// runs.
			Screen.sleepTimeout = - 1;
		}

		public override void dispose ()
		{
			mCamEntity.mCameraCreatedDispatch.removeEventHandle (null, onCamCreated);
			Ctx.mInstance.mGlobalDelegate.mMainChildChangedDispatch.removeEventHandle (null, onTargetOrientPosChanged);
			base.dispose ();
		}

		public override void onCamCreated (IDispatchObject dispObj, uint uniqueId)
		{
			base.onCamCreated (dispObj, 0);

			selfCamera = mCamera.GetComponent<Camera> ();
			changeRect = new Rect (0, 0, 1, 1);
			
			this.mCamera.GetComponent<Camera>().orthographicSize = 14;

			transform = mCamera.GetComponent<Transform>();
			onTargetOrientPosChanged (null, 0);
			// Every position write in this class uses z = -10.
			transform.position = new Vector3( 7.5f, 14, -10);
		}
		
		public void onTargetOrientPosChanged(IDispatchObject dispObj, uint uniqueId)
		{
		}
		
		public void setShake ()
		{
			// A running shake is not restarted or extended by repeated calls.
			if (!isshakeCamera) {
				shakeTime = setShakeTime;
				
				fps = shakeFps;
				// 0.03 is already above 1/45 ≈ 0.022, so the first ShakeCamera tick jitters at
				// once.
				frameTime = 0.03f;
				
				shakeDelta = 0.005f;
				isshakeCamera = true; 
			}
		}
		
		public void ShakeCamera (float delta)
		{
			// Called each frame with delta. With shakeLevel 3, each offset is 0.005 * (-1 + 3 *
			// rand), in the range [-0.005, 0.01). The default 0.3 s shake ends when shakeTime
			// drops to 0 or below.
			if ((isshakeCamera) && (shakeTime > 0)) {
				shakeTime -= delta;
				if (shakeTime <= 0) {
					// Setting xMin and yMin back to 0 restores the full-screen viewport (0,0,1,1).
					changeRect.xMin = 0;
					changeRect.yMin = 0;
					selfCamera.rect = changeRect;
					isshakeCamera = false; 
					shakeTime = setShakeTime;
					
					fps = shakeFps;
					frameTime = 0.03f;
					
					shakeDelta = 0.005f;
				} else {
					frameTime += delta;
					
					if (frameTime > 1.0 / fps) {
						frameTime = 0;
						changeRect.xMin = shakeDelta * (-1 + shakeLevel * UnityEngine.Random.value);
						changeRect.yMin = shakeDelta * (-1 + shakeLevel * UnityEngine.Random.value);
						selfCamera.rect = changeRect;
					}
				}
			}
		}
		
		#region 玩家死亡 摄像机变焦动画播放完后 把摄像机调整到正确位置

		/// <summary>
		/// 设置摄像机位置
		/// </summary>
		private void SetCameraPosition (bool isDispMove = false)
		{
			//如果摄像机 和 目标场景元素都存在，那么重新计算摄像机和屏幕的矩阵关系
			if ((null != transform) && null != mCamera) {
				PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero ();
				if (hero == null)
					return;
				
				if (hero.getIsDead ())
					return;
				
				float heroMaxLength = hero.mPlayerSplitMerge.getMaxCameraLength ();
				// Example: CameraDistance_Y 14, CameraChangeFactor_Y 0.5 and max length 4 give a
				// target size of 14 + 2 = 16.
				float factorCameraDis = heroMaxLength * ExcelManager.param_Common.CameraChangeFactor_Y;

				mCurSize = mCamera.GetComponent<Camera>().orthographicSize;
				mTargetSize = ExcelManager.param_Common.CameraDistance_Y + factorCameraDis;
				
				//camera increase and decrease 摄像机视野是增加或者减少
				if (mCurSize > mTargetSize) {
					mIsHigher = false;
				} else {
					mIsHigher = true;
				}

				Ctx.mInstance.mClipRect.setCam (mCamera.GetComponent<Camera> ());
				
				if (!isUseCameraFollow) {
					Vector3 m_Pos = hero.getPos ();
					m_Pos.z = -10;
					transform.position = m_Pos;
				}
				
				if (isDispMove) {
					Ctx.mInstance.mGlobalDelegate.mCameraOrientChangedDispatch.dispatchEvent (null);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// 自己家给camera，权限由自己 分裂合体
		/// </summary>
		/// <param name="delta">Delta.</param>
		public void addjustCenterPos (float delta)
		{	
			if (!isCameraStopMove) {
				if (null != transform && null != mCamera) {
					PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero ();
					if (hero == null)
						return;
					
					if (hero.getIsDead ())
						return;
					
					// Steps toward the existing mDestPos at the default speed of 1; the leftover
					// time that moveByDelta returns is ignored here.
					moveByDelta (delta);
					Ctx.mInstance.mGlobalDelegate.mCameraOrientChangedDispatch.dispatchEvent (null);
				}
			}
		}
		
		public void setIsStopMoveCamera (bool value)
		{
			if (!isUseCameraFollow)
				return;
			
			// Needs transform to be set, because resuming reads transform.position.
			isCameraStopMove = value;
			
			if (!isCameraStopMove) {
				PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero ();
				if (hero == null)
					return;
				
				if (hero.getIsDead ())
					return;
				
				Vector3 heroPos = hero.getPos ();
				float tmpDistance = 0;
				tmpDistance = Vector3.Distance (new Vector3 (heroPos.x, heroPos.y, 0), new Vector3 (transform.position.x, transform.position.y, 0));
				// If the camera is already within 0.005 of the hero in XY, it stays stopped.
				if (tmpDistance <= 0.005f) {
					isCameraStopMove = true;
				}
			} else {
				// Stopping discards every queued move.
				Ctx.mInstance.mCameraData.clearMovesItems ();
			}
		}

		/// <summary>
		/// 重新设置摄像机位置
		/// </summary>
		public void setCameraPos ()
		{
			if (!isUseCameraFollow)
				return;
		
			//如果摄像机 和 目标场景元素都存在，那么重新计算摄像机和屏幕的矩阵关系
			if ((null != transform) && null != mCamera) {
				PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero ();
				if (hero == null)
					return;
				
				if (hero.getIsDead ())
					return;
				
				Vector3 m_Pos = hero.getPos ();
				m_Pos.z = -10;
				
				transform.position = m_Pos;
				isCameraReachedDestPos = true;
				
				// Marking the move as reached and stopped means MoveUpdate does not carry on an
				// earlier move after the snap.
				isCameraStopMove = true;
			}
		}
		
		public void MoveUpdate (float dt)
		{
			if (!isUseCameraFollow)
				return;
			
			if (isCameraStopMove)
				return;
			
			// Below 30 queued items the camera animates. At 30 or more it drains the queue, keeps
			// only the last item and snaps to it.
			if (Ctx.mInstance.mCameraData.getMovesItemsCount () < 30) {
				float tmpDt = dt;
//				unit: s
				while (((!isCameraReachedDestPos) || (Ctx.mInstance.mCameraData.getMovesItemsCount () > 0)) && (dt > 0)) {
					if (isCameraReachedDestPos) {
						mCurMoveTeam = Ctx.mInstance.mCameraData.getMovesItem ();
						mDestPos = new Vector3 (mCurMoveTeam.x, mCurMoveTeam.y, 0);
					
						isCameraReachedDestPos = false;
					}
				
					if (!isCameraReachedDestPos) {
						// Arrival sets isCameraStopMove, so later MoveUpdate calls return early
						// until a partial step or setIsStopMoveCamera(false) clears it.
						tmpDt = moveByDelta (dt, mCurMoveTeam.z);
						Ctx.mInstance.mGlobalDelegate.mCameraOrientChangedDispatch.dispatchEvent (null);
						dt = tmpDt;
					}
				}
			} else {
				bool hasItem = false;
				while (Ctx.mInstance.mCameraData.getMovesItemsCount () > 0) {
					hasItem = true;
					mCurMoveTeam = Ctx.mInstance.mCameraData.getMovesItem ();
				}
			
				if (hasItem) {
					mDestPos = new Vector3 (mCurMoveTeam.x, mCurMoveTeam.y, -10);
					transform.position = mDestPos;
					isCameraReachedDestPos = true;
					isCameraStopMove = true;
					Ctx.mInstance.mGlobalDelegate.mCameraOrientChangedDispatch.dispatchEvent (null);
				}
			}
		}
		
		protected float moveByDelta (float delta, float movespeed = 1.0f)
		{
			float tmpDtReturn = 0;
			
			// Assigning to Vector2 drops z, so the direction is in XY only. Normalizing a zero
			// vector gives zero.
			Vector2 tmpVec2 = mDestPos - transform.position;
			tmpVec2.Normalize ();

			float tmpDistance = 0;
			tmpDistance = Vector3.Distance (new Vector3 (mDestPos.x, mDestPos.y, 0), new Vector3 (transform.position.x, transform.position.y, 0));
			
			// Speed in units per second times delta in seconds.
			float tmpNextDistance = movespeed * delta;
			if (tmpDistance >= tmpNextDistance) {
				Vector3 tmpMove = new Vector3 (tmpVec2.x * tmpNextDistance, tmpVec2.y * tmpNextDistance, 0);
				tmpMove += transform.position;
				tmpMove.z = -10;
				transform.position = tmpMove;
				isCameraReachedDestPos = false;
				
				isCameraStopMove = false;
			} else {
				Vector3 tmpMove = mDestPos;
				tmpMove.z = -10;
				transform.position = tmpMove;
				
				// The time left after arriving: delta minus the time the remaining distance needed
				// at this speed.
				tmpDtReturn = delta - (tmpDistance / movespeed);
				isCameraReachedDestPos = true;
				
				isCameraStopMove = true;
			}
			
			return tmpDtReturn;
		}
		
		private void drawPath (Vector3 move)
		{
			PlayerTarget playerTarget = null;
			// Builds a PlayerTarget with argument 2 and places it at the given position.
			playerTarget = new PlayerTarget (2);
			playerTarget.init ();
			playerTarget.setPos (move);
		}

		#region 分裂聚合 玩家死亡时候变动多个cell 相机视野变大
		public void refreshOrthographicSize (float delta)
		{
			float tmpOrthoraphicSize = mCamera.GetComponent<Camera>().orthographicSize;
			
			// The size moves a fixed 0.05 per call whatever the delta, for example 40 calls to go
			// from 14 to 16. It is clamped so it never overshoots mTargetSize.
			float tmpDeltaSize = 0.05f;
			if (UtilMath.isEqualFloat (tmpOrthoraphicSize, mTargetSize))
				return;
			
			// If mIsHigher does not match the side the size is on, neither branch changes it.
			if (mIsHigher) {
				if (tmpOrthoraphicSize < mTargetSize) {
					tmpOrthoraphicSize += tmpDeltaSize;
					if (tmpOrthoraphicSize > mTargetSize) {
						tmpOrthoraphicSize = mTargetSize;
					}
					mCamera.GetComponent<Camera>().orthographicSize = tmpOrthoraphicSize;
				} 
			} else {
				if (tmpOrthoraphicSize > mTargetSize) {
					tmpOrthoraphicSize -= tmpDeltaSize;
					if (tmpOrthoraphicSize < mTargetSize) {
						tmpOrthoraphicSize = mTargetSize;
					}
					mCamera.GetComponent<Camera>().orthographicSize = tmpOrthoraphicSize;
				}
			}
			
			Vector2 tmpPos = UtilApi.getOrthoCamSize (mCamera);
			
			float heighttemp = 2.56f;
			float widtgtemp = 5.12f;
			
			float HeightBackground = tmpPos.y / heighttemp;
			float WidthBackground = tmpPos.x / widtgtemp;
		}
		#endregion
		
		/// <summary>
		/// Refsets 正交相似大小.
		/// </summary>
		public void refsetOrthographicSize ()
		{
			// Resets the size to 14, the same value onCamCreated sets, but only once the camera
			// and param_Common both exist.
			if (null != mCamera && null != ExcelManager.param_Common) {
				mCamera.GetComponent<Camera>().orthographicSize = 14;
			}
		}
	}
}
