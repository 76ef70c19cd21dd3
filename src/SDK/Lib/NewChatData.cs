/*
 * ChatData opens or refreshes the chat panel and sends chat requests to the server.
 * ChatHistoryManager holds one chat partner's profile and a capped message list, and announces
 * each added message with the partner's id. ChatUserManager keeps the partners in an ordered,
 * capped, keyed list. Server notifications go through addOneChatUser and addOneChatUserMsg, which
 * move the active partner to the front, or to second place while a conversation is open, and then
 * broadcast a list change. It also pools TalkItem objects for the panel's own-side and other-side
 * message rows.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using plane;
using rpc;
using UnityEngine;
using Game.UI;

namespace SDK.Lib
{
    /// <summary>
    /// 聊天数据
    /// </summary>
    public class ChatData
    {
        public ChatData()
        {
        }

        public void init()
        {
        }

        public void dispose()
        {
        }
        
        //打开聊天对话框
        public void openChatDlg()
        {
            // If the form is not loaded yet it is loaded and shown; otherwise a visible form is
            // refreshed, a hidden one is shown, and either is raised to the top.
            UIChatPanel frm_ChatPanel = (Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIChatPanel) as UIChatPanel);
            if (null == frm_ChatPanel)
            {
                Ctx.mInstance.mUiMgr.loadAndShow(SDK.Lib.UIFormId.eUIChatPanel, true);
            }
            else
            {
                if (frm_ChatPanel.IsVisible())
                {
                    frm_ChatPanel.update();
                }
                else
                {
                    frm_ChatPanel.show();
                }
                frm_ChatPanel.moveToTop();
            }
            // The open flag is set on every path, even when the form was only just requested.
            Ctx.mInstance.mChatUserManger.setIsOpenChatDlg(true);
        }        

        //请求与一个用户聊天
        public void ReqChat(uint uid)
        {
            UidMsg msg = new UidMsg();
            msg.uid = uid;
            // Chat calls go through mProxyPull_GB[(int)eGbItem.Social], as does MailData.SendCode.
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ReqChat", msg);
        }
        //向一个用户发送私聊信息
        public void SendChat(uint uid, string text)
        {
            SendChatMsg msg = new SendChatMsg();
            msg.uid = uid;
            msg.msg = text;
            // Same proxy slot as ReqChat; the text goes unchanged in the msg field.
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("SendChat", msg);
        }
        public void reqUserInfo(uint uid)
        {
           
        }

    }

    //********************************
    /// <summary>
    /// 聊天历史
    /// </summary>
    //--------------------------------
    public class ChatHistoryManager
    {
        /// <summary>
        /// Key of this conversation, fixed at construction; it is the id sent in MsgParam, not the
        /// sender of a message.
        /// </summary>
        private uint uId;
        public uint sex;
        public uint avatarid;
        public AuxImage mAvatarImage; 
        public AuxButton mAvatarBtn; 
        public AuxButton mItemBtn;
        public AuxImage mSexImage;
        /// <summary>
        /// Starts as read; ChatUserManager marks it unread when a message arrives outside the open
        /// conversation, and read again in chatWithOneUser.
        /// </summary>
        public bool isReaded = true;
        public bool isClicked = false;
        public string name = string.Empty;
        private MList<MsgContent> msgList = new MList<MsgContent>();

        //构造函数
        public ChatHistoryManager(uint _uid, uint _avatarid = 0, string _name = "", uint _sex = 0)
        {
            this.uId = _uid;
            this.avatarid = _avatarid;
            this.name = _name;
            this.sex = _sex;
        }

        //初始化
        public void init()
        {}

        //添加新的信息
        public void setdata(uint _avatarid = 0, string _name = "", uint _sex = 0)
        {
            // Omitted arguments fall back to their defaults, so setdata(5) sets the avatar to 5
            // and also resets the name to empty and the sex to 0.
            this.avatarid = _avatarid;
            this.name = _name;
            this.sex = _sex;
        }

        public void addMsg(uint uid, string msg, uint time, string name)
        {
            int num = msgList.Count();
            MsgContent newMsg = new MsgContent(uid, msg, time, name);
            // Keeps at most message_list_max_num entries by dropping the oldest; with a cap of 50
            // and 50 stored, index 0 goes and the new message is appended, leaving 50.
            if (num < ExcelManager.param_Common.message_list_max_num)
            {
                msgList.add(newMsg);
            }
            else
            {
                msgList.removeAt(0);
                msgList.add(newMsg);
            }
            MsgParam param = new MsgParam();
            // The event names the conversation owner, not the sender, so listeners can tell which
            // history changed.
            param.UID = uId;
            Ctx.mInstance.mGlobalDelegate.mAddChatMsgDispatch.dispatchEvent(param);
            // The new-message flag is raised only while a game is in progress.
            if(Ctx.mInstance.mShareData.isInGameing)
            {
                Ctx.mInstance.mShareData.isGetNewMsg = true;
            }
        }

        //得到Uid
        public uint getUid()
        {
            return this.uId;
        }

        //得到消息列表
        public MList<MsgContent> getMsgList()
        {
            // Returns the stored list itself, so changes made by the caller affect this history.
            return msgList;
        }

        //重置
        public void reset()
        {}

        //资源回收
        public void dispose()
        {
            msgList.clear();
        }

        /// <summary>
        /// One message; uid and name are the sender's id and account.
        /// </summary>
        public sealed class MsgContent
        {
            public uint uid;
            public string msg;
            public uint time;
            public string name;
            public MsgContent(uint _uid = 0, string _msg = "", uint _time = 0 , string _name = "")
            {
                this.uid = _uid;
                this.msg = _msg ;
                this.time = _time;
                this.name = _name;
            }
        }

        public class MsgParam : IDispatchObject
        {
            private uint uid;
            public MsgParam()
            { }
            public uint UID
            {
                set;
                get;
            }
        }

    }

    /// <summary>
    /// 聊天用户管理
    /// </summary>
    public class ChatUserManager
    {
        private bool isOpenChatDlg = false;
        /// <summary>
        /// While true, partners added or bumped by incoming traffic go to second place, so the
        /// conversation opened by chatWithOneUser keeps first place.
        /// </summary>
        private bool isOneUserChating = false;
        /// <summary>
        /// Every TalkItem shown in the panel; setAllChatItemsHide and clearItemList empty it.
        /// </summary>
        private MList<TalkItem> m_TalkItemList = new MList<TalkItem>();
        /// <summary>
        /// Queues of ready items for own-side and other-side rows, handed out from the front by
        /// getMyTalkItem and getOtherTalkItem.
        /// </summary>
        private MList<TalkItem> m_MyTalkItemList = new MList<TalkItem>();
        private MList<TalkItem> m_OtherTalkItemList = new MList<TalkItem>();
        //用户列表
        private MKeyIndexList<uint, ChatHistoryManager> chatlist = new MKeyIndexList<uint, ChatHistoryManager>();
        /// <summary>
        /// The open conversation; set by chatWithOneUser and cleared by reset and dispose.
        /// </summary>
        private ChatHistoryManager m_NowChatUser = null;
        public bool isOpenChat = false;
        public uint chatUid;

        //构造函数
        public ChatUserManager()
        { }

        //初始化
        public void init()
        {
            Ctx.mInstance.mScriptDynLoad.registerScriptType("Game.UI.UIChatPanel", typeof(Game.UI.UIChatPanel));
        }

        public void NotifyReqChatResponse(ReqChatResponseMsg msg)
        {
            // Adds or bumps the partner, remembers the id and opens the chat panel through
            // ChatData.
            addOneChatUser(msg.data.uid, msg.data.header_imgid, msg.data.account, msg.data.sex);
            //如果点击聊天记录Item，则为uid为msg.data.uid
            //如果点击玩家列表Item，则uid为0
            chatUid = msg.data.uid;
            isOpenChat = true;
            Ctx.mInstance.mPlayerData.mChatData.openChatDlg();
        }
        public void NotifyOnePrivateChat(PrivateChatMsg msg)
        {
            uint uid;
            //如果自己请求别人的聊天记录，则设rid为目标消息的key
            if (Ctx.mInstance.mPlayerData.mHeroData.isMyself(msg.sender.uid))
            {
                uid = msg.rid;
            }
            else//如果别人想自己发数据，uid为发送者的key
            {
                uid = msg.sender.uid;
            }
            // Either way the key is the other party; the sender info still supplies the author
            // fields of the stored message.
            addOneChatUserMsg(uid, msg.msg, msg.sender, msg.ts);
        }

        public void addOneChatUserMsg(uint uid, string msg, plane.ChatUserInfoMsg sender, uint time)
        {
            // Fast path for the open conversation: the message is added without marking it unread
            // or reordering, and the return skips mAddChatUserDispatch.
            if (isOneUserChating && uid == m_NowChatUser.getUid())
            { m_NowChatUser.addMsg(sender.uid, msg, time, sender.account); return; }
            else
            {
                if (chatlist.ContainsKey(uid))
                {
                    ChatHistoryManager chatUser = chatlist.value(uid);
                    chatUser.addMsg(sender.uid, msg, time, sender.account);
                    chatUser.isReaded = false;
                    // Index 0 exists because the list contains uid.
                    uint firstRKey = chatlist.get(0).getUid();
                    if (firstRKey != uid)
                    {
                        // Example: list [A, B, C] with A open and a message from C gives [A, C,
                        // B]; with nothing open it gives [C, A, B].
                        chatlist.Remove(uid);
                        if (isOneUserChating)//正在打开一个聊天记录
                        {
                            chatlist.addToSecond(uid, chatUser);
                        }
                        else//不在打开一个聊天记录
                        {
                            chatlist.addToFirst(uid, chatUser);
                        }
                    }
                }
                else
                {
                    // An unknown partner is registered under uid, and the message is stored
                    // only if that key exists afterwards.
                    addOneChatUser(uid, sender.header_imgid, sender.account, sender.sex);
                    if (chatlist.ContainsKey(uid))
                    {
                        ChatHistoryManager chatUser1 = chatlist.value(uid);
                        chatUser1.addMsg(sender.uid, msg, time, sender.account);
                        chatUser1.isReaded = false;
                    }
                }
            }
            // Sent after both slower branches, even when the order did not change.
            Ctx.mInstance.mGlobalDelegate.mAddChatUserDispatch.dispatchEvent(null);
        }

        public void addOneChatUser(uint uid, uint avatarid, string name, uint sex)
        {
            //当前聊天记录中没有这个人
            if (!chatlist.ContainsKey(uid))
            {
                //如果人数达到上限，删除队尾成员
                if (chatlist.Count() == ExcelManager.param_Common.player_list_max_num)
                {
                    // Eviction runs only when the count equals the cap exactly; with a cap of 20
                    // and 20 partners, the entry at index 19, the last one, is dropped before the
                    // new one is added.
                    uint lastkey = chatlist.get(ExcelManager.param_Common.player_list_max_num - 1).getUid();
                    removeOneChatUser(lastkey);
                }
                //添加新的聊天记录
                ChatHistoryManager newChatRecord = new ChatHistoryManager(uid, avatarid, name, sex);
                if (isOneUserChating)//正在打开一个聊天记录
                {
                    chatlist.addToSecond(uid, newChatRecord);
                }
                else//不在打开一个聊天记录
                {
                    chatlist.addToFirst(uid, newChatRecord);
                }
            }
            else//当前聊天记录中已经有了这个人
            {
                uint firstKey = chatlist.get(0).getUid();
                //不在第一个位置把这个用户移到第一个
                if (firstKey != uid)
                {
                    // Same reordering rule as in addOneChatUserMsg, but the history is not marked
                    // unread.
                    ChatHistoryManager chatUser = chatlist.value(uid);
                    chatlist.Remove(uid);
                    if (isOneUserChating)//正在打开一个聊天记录
                    {
                        chatlist.addToSecond(uid, chatUser);
                    }
                    else//不在打开一个聊天记录
                    {
                        chatlist.addToFirst(uid, chatUser);
                    }
                }
            }
            // Broadcast on every call, including when the partner was already first.
            Ctx.mInstance.mGlobalDelegate.mAddChatUserDispatch.dispatchEvent(null);
        }
        private void removeOneChatUser(uint uid)
        {
            // Missing ids are ignored.
            if (chatlist.ContainsKey(uid))
                chatlist.remove(uid);
        }

        public void chatWithOneUser(uint uid)
        {
            // The flag is set before the lookup; uid must be in chatlist, as the result is used at
            // once.
            isOneUserChating = true;
            m_NowChatUser = chatlist.value(uid);
            m_NowChatUser.isReaded = true;
            //将选中的用户提前，使其在聊天列表中前置
            chatlist.Remove(uid);
            // Placed first directly, regardless of the flag, so the open conversation heads the
            // list.
            chatlist.addToFirst(uid, m_NowChatUser);
            Ctx.mInstance.mGlobalDelegate.mAddChatUserDispatch.dispatchEvent(null);
        }

        public ChatHistoryManager getNowChatUser()
        {
            return this.m_NowChatUser;
        }

        public bool getIsOpenChatDlg()
        {
            return this.isOpenChatDlg;
        }
        public void setIsOpenChatDlg(bool value)
        {
            this.isOpenChatDlg = value;
        }


        public int getUserNum()
        {
            return this.chatlist.Count();
        }
        public ChatHistoryManager getItemByIndex(int index)
        {
            return this.chatlist.get(index);
        }
        public ChatHistoryManager getItemByKey(uint key)
        {
            return this.chatlist.value(key);
        }
        public void putInChatItemList(TalkItem item)
        {
            m_TalkItemList.add(item);
        }
        public void putInMyChatItemList(TalkItem item)
        {
            m_MyTalkItemList.add(item);
        }

        public void putInOtherChatItemList(TalkItem item)
        {
            m_OtherTalkItemList.add(item);
        }

        public void setAllChatItemsHide()
        {
            int num = m_TalkItemList.Count();
            for (int i = 0; i < num; ++i)
            {
                // Items are only deactivated and dropped from the list, not disposed.
                m_TalkItemList[i].setActive(false);
            }
            m_TalkItemList.clear();
        }

        public void clearItemList()
        {
            // The two queues are emptied without disposing their items; only shown items are
            // disposed.
            m_MyTalkItemList.clear();
            m_OtherTalkItemList.clear();
            int num = m_TalkItemList.Count();
            for (int i = 0; i < num; ++i)
            {
                m_TalkItemList[i].dispose();
            }
            m_TalkItemList.clear();
        }

        public TalkItem getMyTalkItem()
        {
            // Takes from the front; call only when getLeftMyTalkItemNum() is above zero.
            TalkItem item = m_MyTalkItemList[0];
            m_MyTalkItemList.removeAt(0);
            return item;
        }
        public int getLeftMyTalkItemNum()
        {
            return m_MyTalkItemList.Count();
        }

        public TalkItem getOtherTalkItem()
        {
            // Same as getMyTalkItem for the other-side queue; check getLeftOtherTalkItemNum()
            // first.
            TalkItem item = m_OtherTalkItemList[0];
            m_OtherTalkItemList.removeAt(0);
            return item;
        }
        public int getLeftOtherTalkItemNum()
        {
            return m_OtherTalkItemList.Count();
        }
        //重置
        public void reset()
        {
            // Ends the open conversation but keeps the partner list, so later arrivals go to the
            // front again.
            isOneUserChating = false;
            m_NowChatUser = null;
        }

        //资源回收
        public void dispose()
        {
            // Empties the partner list and the open state; the TalkItem lists are left as they
            // are.
            if (this.chatlist != null)
            {
                this.chatlist.clear();
                isOneUserChating = false;
                m_NowChatUser = null;
            }
        }

    }
}
