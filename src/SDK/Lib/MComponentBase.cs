/*
 * A component attaches to an actor, and its transform and component lookups forward to that actor,
 * so they throw until addComponent has set actor.
 */
using UnityEngine;

namespace SDK.Lib
{
	public class MComponentBase : GObject
	{
		protected MActorBase mActor;
		protected bool mIsEnabled;

		protected MComponentBase()
		{
			// getComponentById compares against this string.
			mTypeId = "MComponentBase";
			mIsEnabled = true;
		}

		public MTransformBase transform
		{
			get{ return mActor.transform; }
		}

		public MActorBase actor
		{
			get{ return mActor; }
			set{ mActor = value; }
		}

		/// <summary>
		/// 组件的启用和关闭
		/// </summary>
		public bool enabled
		{
			get{ return mIsEnabled; }
			set{ mIsEnabled = value; }
		}

		/// <summary>
		/// 获取所有类型为T的组件
		/// </summary>
		public T[] GetComponents<T>() where T:MComponentBase 
		{
			return mActor.getComponents<T> ();
		}

		/// <summary>
		/// 获取第一个类型为T的组件，如果没有返回null
		/// </summary>
		/// <typeparam name="T">组件类型</typeparam>
		public T GetComponent<T>() where T : MComponentBase
		{
			return mActor.getComponent<T> () as T;
		}

		public void init()
		{
			// init only runs the onInit hook; nothing in these classes calls onEnable or
			// onDisable.
			onInit ();
		}

		protected virtual void onInit()
		{
		}

		protected virtual void onEnable()
		{
		}

		protected virtual void onDisable()
		{
		}
	}

}
