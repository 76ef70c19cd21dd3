/*
 * One chat message row. init takes a GameObject from the chat user manager's own-side or
 * other-side pool, or instantiates the prefab if that pool is empty, then parents it under the
 * content transform. updatedata fills in the name and message and sizes the row to the message
 * height. setActive(false) moves the object under the cache transform and hands this item back to
 * the matching pool.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib
{
	public class TalkItem
	{
		public GameObject m_go;
		public bool isMyself = false;
		public bool isInPool = false;
		
		private Transform CacheRect;

		private EmojiText _text;
		public TalkItem(){
			
		}

		public void init(bool _ismyself, GameObject _Prefab, Transform _Content,Transform _CacheRect,string _name,string _msg)
		{
			CacheRect = _CacheRect;

			isMyself = _ismyself;
			if (isMyself) {
				// Own and others' messages draw from separate pools, one per prefab side.
				if (Ctx.mInstance.mChatUserManger.getLeftMyTalkItemNum () > 0) {
					TalkItem pooledItem = Ctx.mInstance.mChatUserManger.getMyTalkItem ();
					// Only the pooled item's GameObject is taken over; the old wrapper is just
					// marked as out of the pool.
					pooledItem.isInPool = false;
					m_go = pooledItem.m_go;
				} else {
					m_go = UtilApi.Instantiate (_Prefab) as GameObject;
					m_go.name = "TalkItem me";
				}
				
				UtilApi.SetParent (m_go.transform, _Content, true);
				m_go.transform.localScale = new Vector3 (1f, 1f, 1f);
			} else {
				if (Ctx.mInstance.mChatUserManger.getLeftOtherTalkItemNum () > 0) {
					TalkItem pooledItem = Ctx.mInstance.mChatUserManger.getOtherTalkItem ();
					pooledItem.isInPool = false;
					m_go = pooledItem.m_go;
				} else {
					m_go = UtilApi.Instantiate (_Prefab) as GameObject;
					m_go.name = "TalkItem other";
				}
				
				UtilApi.SetParent (m_go.transform, _Content, true);
				m_go.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
			
			updatedata(_name ,_msg);
		}


		public void updatedata(string _name,string _msg)
		{
			// The object stays hidden while its texts and sizes change and is shown again at the
			// end.
			m_go.SetActive (false);
			
			GameObject name_go = UtilApi.TransFindChildByPObjAndPath (m_go, "Text");
			Text name_text = name_go.GetComponent<Text>();
			name_text.text = _name;

			GameObject bg_go = UtilApi.TransFindChildByPObjAndPath (m_go, "Image");
			GameObject msg_go = UtilApi.TransFindChildByPObjAndPath (bg_go, "Text");
			Text msg_text = msg_go.GetComponent<Text>();
			_text = msg_go.GetComponent<EmojiText>();
			// A reused GameObject still holds the previous item's listener, so listeners are
			// cleared before this item's handler is added.
			_text.OnHrefClick.RemoveAllListeners();
			
			_text.OnHrefClick.AddListener(OnHrefClick);
			msg_text.text = _msg;
			float preferredHeight = msg_text.preferredHeight;
			Vector2 sizeDelta = msg_go.GetComponent<RectTransform>().sizeDelta;
			float setwidth = 488.5f;
			float setpadding = 40f;
			// For example, preferredHeight 50 gives a 488.5 x 90 background and a 507 x 120 row.
			bg_go.GetComponent<RectTransform>().sizeDelta = new Vector2 (setwidth, preferredHeight + setpadding);
			m_go.GetComponent<RectTransform>().sizeDelta = new Vector2 (setwidth + 18.5f, preferredHeight + setpadding + 30f);
			
			float minheight = 18f;
			// Message text taller than 18 is left-aligned; shorter text is right-aligned.
			if(preferredHeight > minheight)
			{
				msg_text.alignment = TextAnchor.MiddleLeft;
			}
			else
			{
				msg_text.alignment = TextAnchor.MiddleRight;
			}
			
			m_go.SetActive (true);
		}

		public void setActive(bool value)
		{
			if (null != m_go) {
				// Showing needs no pool work; only hiding returns the item.
				if (value) {
				} else {
					// isInPool keeps repeated hides from adding the item to the pool list twice.
					if (!isInPool) {
						isInPool = true;
						UtilApi.SetParent (m_go.transform, CacheRect, true);
						if (isMyself) {
							Ctx.mInstance.mChatUserManger.putInMyChatItemList (this);
						} else {
							Ctx.mInstance.mChatUserManger.putInOtherChatItemList (this);
						}
					}
				}
				
				m_go.SetActive (value);
			}
		}

		void OnHrefClick(string hrefName,int id)
		{ 
			UtilApi.printTimeInfoLog ("点击了 " + hrefName + "  id:" + id);
		}

		public void dispose()
		{
			// _text is set only by updatedata, so this expects init or updatedata to have run.
			_text.OnHrefClick.RemoveListener(OnHrefClick);
			UtilApi.Destroy (m_go);
		}
	}
}
