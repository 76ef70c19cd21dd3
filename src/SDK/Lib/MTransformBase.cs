/*
 * Holds an actor's 2D position, rotation and scale; only the position can be set, and up and right
 * are the unit vectors turned by the rotation.
 */
using UnityEngine;

namespace SDK.Lib
{
	public class MTransformBase
	{
		protected Vector2 mPos;
		protected Quaternion mRotate;
		protected Vector2 mScale;

		//构造
		public MTransformBase()
		{
		}

		//get and set --

		public Vector2 pos
		{
			get{ return mPos; }
			set{ mPos = value; }
		}

		public Quaternion rotate
		{
			get{ return mRotate; }
		}

		public Vector2 scale
		{
			get{ return mScale; }
		}

		public Vector2 up
		{
			get{ return (Vector2) (mRotate * (Vector3) Vector2.up); }
			set{
			}
		}
		
		public Vector2 right
		{
			get{ return (Vector2) (mRotate * (Vector3) Vector2.right); }
			set{
			}
		}

	}
}
