/*
 * MailCotentManager holds one mail's header and, after the mail is read, its text and attachment
 * list. MailData opens the mail panel and sends mail requests on proxy slot 7, apart from
 * SendCode, which goes through the social slot. MailManager keeps mails in an ordered, capped,
 * keyed list, placing new mail first, or second while a mail is being read. It also applies server
 * results for mail content and deletions, announcing changes through mAddNewMailDispatch,
 * mOpenOneMailDispatch and mDeleteMailDispatch.
 */
using System;
using ProtoBuf;
using plane;
using rpc;
using UnityEngine;
using Game.UI;

namespace SDK.Lib
{
    /// <summary>
    /// 邮件内容
    /// </summary>
    public class MailCotentManager
    {
        /// <summary>
        /// Mail id, fixed at construction and used as the key in MailManager and in MailParam.
        /// </summary>
        private uint uId;
        public uint deadline;
        /// <summary>
        /// Set from the server state when the mail is added, and set true once its content arrives.
        /// </summary>
        public bool isReaded = false;
        public MailContent mail;
        /// <summary>
        /// In this class it turns true only when SetMailCotent finds no attachments.
        /// </summary>
        public bool isAreadyGettedGifts = false;
        public AuxButton mItemBtn;
        public bool isClicked = false;
        public string name = string.Empty;
        public string from = string.Empty;

        public sealed class GiftInfo
        {
            public uint objid;
            public uint num;
            public GiftInfo()
            { }
        }

        public sealed class MailContent
        {
            public string msg;
            public MList<GiftInfo> gifts = new MList<GiftInfo>();
            public MailContent(string _msg = "")
            {
                this.msg = _msg;
            }
        }

        public MailCotentManager(uint _uid, string _name = "", string _from = "" , uint _deadline = 0)
        {
            this.uId = _uid;
            this.name = _name;
            this.from = _from;
            this.deadline = _deadline;
        }

        public void init()
        {
        }

        public void SetMailCotent(OneMailContentMsg _mail)
        {
            this.isReaded = true;
            // Each call builds a fresh body, so content received twice replaces the gifts instead
            // of appending them.
            this.mail = new MailContent(_mail.text);
            int gifts_num = _mail.objs.Count;
            // A mail with no attachments counts as already claimed; with attachments the flag
            // keeps its earlier value.
            if (gifts_num == 0)
            {
                isAreadyGettedGifts = true;
            }
            // Example: two objects in the message give two GiftInfo entries with their ids and
            // counts, in the same order.
            for (int i = 0; i < gifts_num; ++i)
            {
                GiftInfo info = new GiftInfo();
                info.objid = _mail.objs[i].id;
                info.num = _mail.objs[i].num;
                this.mail.gifts.add(info);
            }
            // Listeners first get the opened mail's id and claimed flag, then a general
            // list-change event with no payload.
            MailParam param = new MailParam();
            param.UID = uId;
            param.IsAreadyGet = isAreadyGettedGifts;
            Ctx.mInstance.mGlobalDelegate.mOpenOneMailDispatch.dispatchEvent(param);
            Ctx.mInstance.mGlobalDelegate.mAddNewMailDispatch.dispatchEvent(null);
        }

        //得到Uid
        public uint getUid()
        {
            return this.uId;
        }


        //重置
        public void reset()
        { }

        /// <summary>
        /// Event payload for opening and deleting mail; DeleteAllMail sends it with UID 0.
        /// </summary>
        public class MailParam : IDispatchObject
        {
            public MailParam()
            { }
            
            private uint uid;
            public uint UID
            {
                get { return uid; }
                set { uid = value; }
            }

            private bool isAreadyGet;
            public bool IsAreadyGet
            {
                get { return isAreadyGet; }
                set { isAreadyGet = value; }
            }
        }
    }

    /// <summary>
    /// 邮件系统数据
    /// </summary>
    public class MailData
    {
        public MailData()
        {           
        }

        public void init()
        {
        }

        public void dispose()
        {
        }
        
        //打开邮件列表
        public void openMailDlg()
        {
            // Same open-or-refresh rule as the chat panel: load if absent, refresh if visible,
            // show if hidden, then raise.
            UIMailPanel frm_MailPanel = (Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIMailPanel) as UIMailPanel);
            if (null == frm_MailPanel)
            {
                Ctx.mInstance.mUiMgr.loadAndShow(SDK.Lib.UIFormId.eUIMailPanel, true);
            }
            else
            {
                if (frm_MailPanel.IsVisible())
                {
                    frm_MailPanel.update();
                }
                else
                {
                    frm_MailPanel.show();
                }
                frm_MailPanel.moveToTop();
            }
            // The open flag is set on every path.
            Ctx.mInstance.mMailManager.setIsOpenMailDlg(true);
        }

        //请求所有邮件
        public void ReqMailList()
        {
            rpc.EmptyMsg dmsg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[7].Call("ReqMailList", dmsg);
        }

        //请求读取一个邮件
        public void ReadMail(uint mailid)
        {
            MailidMsg msg = new MailidMsg();
            msg.id = mailid;
            Ctx.mInstance.mProxyPull_GB[7].Call("ReadMail", msg);
        }

        //请求领取一个邮件附件
        public void ExtractMail(uint mailid)
        {
            MailidMsg msg = new MailidMsg();
            msg.id = mailid;
            Ctx.mInstance.mProxyPull_GB[7].Call("ExtractMail", msg);
        }

        //请求删除一个邮件
        public void DelMail(uint mailid)
        {
            MailidMsg msg = new MailidMsg();
            msg.id = mailid;
            Ctx.mInstance.mProxyPull_GB[7].Call("DelMail", msg);
        }

        //请求全部领取
        public void AllExtract()
        {
            MailidListMsg msg = new MailidListMsg();
            // i holds the mail count taken once at the start, and the id of every non-null mail is
            // added in list order, so three mails send three ids.
            for (int i = Ctx.mInstance.mMailManager.getMailNum() , j = 0 ; j < i ; ++j)
            {
                MailCotentManager mail = Ctx.mInstance.mMailManager.getItemByIndex(j);
                if(mail != null)
                {
                    msg.ids.Add( mail.getUid());
                }
            }
            Ctx.mInstance.mProxyPull_GB[7].Call("AllExtract", msg);
        }

        //请求全部删除
        public void AllDel()
        {
            // Unlike AllExtract, no ids are listed; the message is empty.
            rpc.EmptyMsg dmsg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[7].Call("AllDel", dmsg);
        }

        //向一个用户发送放假礼物短信
        public void SendCode(uint uid, string text)
        {
            // Reuses SendChatMsg and SendChat, which is on the social and chat proxy slot.
            SendChatMsg msg = new SendChatMsg();
            msg.uid = uid;
            msg.msg = text;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("SendChat", msg);
        }

    }

    //********************************
    /// <summary>
    /// 邮件管理器
    /// </summary>
    //--------------------------------
    public class MailManager
    {
        private bool isOpenMailDlg = false;
        /// <summary>
        /// While true, addOneNewMail inserts at second place instead of first.
        /// </summary>
        private bool isOneMailReading = false;
        //邮件列表
        private MKeyIndexList<uint, MailCotentManager> maillist = new MKeyIndexList<uint, MailCotentManager>();
        private MailCotentManager m_NowReadMail = null;
        public bool isGetNewMail = false;
        public bool isHaveUnReadMail = false;

        //构造函数
        public MailManager()
        { }

        //初始化
        public void init()
        {
            // Registers the panel class with the script loader under its full name.
            Ctx.mInstance.mScriptDynLoad.registerScriptType("Game.UI.UIMailPanel", typeof(Game.UI.UIMailPanel));
        }

        //收到一封新邮件
        public void addOneNewMail(uint uid, string name, string from, uint deadline, uint state)
        {
            // A uid already present is ignored, but the change event below is still sent.
            if (!maillist.ContainsKey(uid))
            {
                // With a cap of 30 and 30 mails, the entry at index 29, the last one, is removed
                // first; only an exact match with the cap triggers eviction.
                if (maillist.Count() == ExcelManager.param_Common.mail_list_max_num)
                {
                    uint lastkey = maillist.get(ExcelManager.param_Common.mail_list_max_num - 1).getUid();
                    removeOneMail(lastkey);
                }

                MailCotentManager newmail = new MailCotentManager(uid , name , from , deadline);
                // Only state 2 marks the mail read; any other value leaves it unread.
                newmail.isReaded = (state == 2);
                if (isOneMailReading)
                {
                    maillist.addToSecond(uid, newmail);
                }
                else
                {
                    maillist.addToFirst(uid, newmail);
                }
            }
            Ctx.mInstance.mGlobalDelegate.mAddNewMailDispatch.dispatchEvent(null);
        }
        private void removeOneMail(uint uid)
        {
            if (maillist.ContainsKey(uid))
                maillist.remove(uid);
        }

        //读取一封邮件
        public void readOneMail(uint uid)
        {
            // uid must be in maillist.
            isOneMailReading = true;
            m_NowReadMail = maillist.value(uid);
            // Signals a list change; the mail is not moved.
            Ctx.mInstance.mGlobalDelegate.mAddNewMailDispatch.dispatchEvent(null);
        }
        public MailCotentManager getNowReadMail()
        {
            return m_NowReadMail;
        }

        //读取邮件内容
        public void ReadMail(plane.OneMailContentMsg mail)
        {
            // Content for an id not in the list is dropped.
            if (maillist.ContainsKey(mail.id))
            {
                MailCotentManager _mail = maillist.value(mail.id);
                _mail.SetMailCotent(mail);
            }
        }

        //删除一封邮件
        public void DeleteMail(uint mailid)
        {
            if (maillist.ContainsKey(mailid))
            {
                maillist.remove(mailid);
                // Reading state is cleared for any deletion, not only for the mail being read.
                this.reset();
                MailCotentManager.MailParam param = new MailCotentManager.MailParam();
                param.UID = mailid;
                Ctx.mInstance.mGlobalDelegate.mDeleteMailDispatch.dispatchEvent(param);
            }
        }

        //删除所有邮件
        public void DeleteAllMail(plane.MailidListMsg msg)
        {
            // i holds the id count; ids not in the list are skipped.
            for (int i = msg.ids.Count, j = 0; j < i; ++j)
            {
                if (maillist.ContainsKey(msg.ids[j]))
                {
                    maillist.remove(msg.ids[j]);
                }
            }
            this.reset();
            MailCotentManager.MailParam param = new MailCotentManager.MailParam();
            // UID 0 is sent instead of any single id, and the event goes out even if nothing was
            // removed.
            param.UID = 0;
            Ctx.mInstance.mGlobalDelegate.mDeleteMailDispatch.dispatchEvent(param);
        }
        public bool getIsOpenMailDlg()
        {
            return this.isOpenMailDlg;
        }
        public void setIsOpenMailDlg(bool value)
        {
            this.isOpenMailDlg = value;
        }
        public int getMailNum()
        {
            return this.maillist.Count();
        }
        public MailCotentManager getItemByIndex(int index)
        {
            // index is a list position, so index 0 is the newest mail unless a mail was inserted
            // second while another was being read.
            return this.maillist.get(index);
        }
        public MailCotentManager getItemByKey(uint key)
        {
            return this.maillist.value(key);
        }

        //重置
        public void reset()
        {
            // Ends reading mode; the mail list is untouched.
            isOneMailReading = false;
            m_NowReadMail = null;
        }

        //资源回收
        public void dispose()
        {
            if (this.maillist != null)
            {
                // Clears the list and the reading state; isGetNewMail and isHaveUnReadMail are not
                // touched.
                this.maillist.clear();
                isOneMailReading = false;
                m_NowReadMail = null;
            }
        }

    }
}
