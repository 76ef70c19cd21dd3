/*
 * An actor owns one 2D transform and a list of components, linking each component back to itself
 * on add and clearing that link on remove. Position is stored as a Vector2, so 3D positions lose z
 * going in and come back with z = 0. Components are looked up by a linear scan of the list, by
 * type id string or by runtime type, returning the first match or all matches in list order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SDK.Lib
{
	public class MActorBase : GObject
	{
		protected MTransformBase mTransform;
		protected MList<MComponentBase> mComponentList;

		//构造函数
		public MActorBase()
		{
			mTransform = new MTransformBase();
			mComponentList = new MList<MComponentBase>();
			mComponentList.setIsSpeedUpFind( true );
		}

		public MTransformBase transform
		{
			get{ return mTransform; }
		}

		public void setPos(Vector3 pos)
		{
			// The cast drops z: setPos((1,2,3)) stores (1,2), and getPos then returns (1,2,0).
			mTransform.pos = (Vector2)pos;
		}

		public Vector3 getPos()
		{
			return (Vector3) mTransform.pos;
		}

		public virtual void addDeltaPos(Vector2 deltaPos)
		{
			mTransform.pos = mTransform.pos + deltaPos;
		}

	//组件操作----

		public void addComponent(MComponentBase component)
		{
			// Adding a component already in the list is ignored, so its actor is not reassigned.
			if (!mComponentList.Contains(component))
			{
				component.actor = this;
				mComponentList.Add(component);
			}
		}

		public void removeComponent(MComponentBase component)
		{
			if (mComponentList.Contains(component))
			{
				component.actor = null;
				mComponentList.Remove(component);
			}
		}

		public MComponentBase getComponentById(string typeId)
		{
			MComponentBase target = null;

			for( int i = 0, c = mComponentList.Count(); i < c; ++i ) {
				if( mComponentList.get( i ).getTypeId() == typeId ) {
					target = mComponentList.get( i );
					break;
				}
			}

			return target;
		}

		/// <summary>
		/// 获取第一个类型为T的组件，如果没有返回null
		/// </summary>
		/// <typeparam name="T">组件类型</typeparam>
		public MComponentBase getComponent<T>() where T:MComponentBase 
		{
			MComponentBase target = null;

			for( int i = 0, c = mComponentList.Count(); i < c; ++i ) {
				if( mComponentList.get( i ) is T ) {
					target = mComponentList.get( i );
					break;
				}
			}

			return target;
		}
		
		/// <summary>
		/// 获取所有类型为T的组件
		/// </summary>
		public T[] getComponents<T>() where T:MComponentBase 
		{
			MList<T> list = new MList<T>();

			for( int i = 0, c = mComponentList.Count(); i < c; ++i ) {
				if( mComponentList.get( i ) is T ) {
					list.Add ( mComponentList.get( i ) as T );
				}
			}
			
			return list.list().ToArray();
		}

	}
}
