/*
 * Runs a chat window that lists chat partners from the shared chat user manager in a scrolling
 * table and shows the selected partner's messages as talk bubbles made from two loaded templates.
 * onInit subscribes to the user-added and message-added dispatches and starts loading the
 * own-message and other-message templates. onReady looks up the UI objects, runs update and then
 * wires the buttons. Selecting a row hides the old bubbles, marks that row and replays its
 * history, and each new message for the open partner adds one bubble. Hiding releases the row
 * buttons and resets the manager's state, and exit removes the handlers and disposes the
 * templates.
 */
using UnityEngine;
using SDK.Lib;
using UnityEngine.UI;

namespace Game.UI
{
    public class UIChatPanel : SDK.Lib.Form
    {
        private GameObject BG;
        private ScrollRectTable scroll_rect_table;
        /// <summary>
        /// Uid of the selected partner, with 0 meaning none is selected. onSendBtnClk sends nothing
        /// while it is 0, and otherwise uses it to find the recipient.
        /// </summary>
        private uint old_click_uid = 0;
        private GameObject Message_Panel;
        private GameObject ChatScrollRect;
        private Transform ChatContent;
        private Transform CacheContent;

        private GameObject Mail_Panel;
        private GameObject ChooseFriendBtn;

        /// <summary>
        /// Loader for the bubble template used for the player's own messages. onMytalkPrefabLoaded
        /// sets the flag and template below, and onAddChatMsg makes no own bubble until the flag is
        /// true.
        /// </summary>
        private AuxPrefabLoader m_MyTalkPrefab = new AuxPrefabLoader();
        private GameObject m_MyTalkPrefabGo = null;
        private bool b_MyTalkPrefabLoaded = false;

        /// <summary>
        /// Same as the own-message loader, but for messages from the other side;
        /// onOthertalkPrefabLoaded fills it.
        /// </summary>
        private AuxPrefabLoader m_OtherTalkPrefab = new AuxPrefabLoader();
        private GameObject m_OtherTalkPrefabGo = null;
        private bool b_OtherTalkPrefabLoaded = false;

        private GameObject Chat_Panel;
        private InputField ChatInput;

        public UIChatPanel()
        {
            mExitMode = false;
        }

        public override void onInit()
        {
            base.onInit();
            // Both handlers are added with a null owner and removed the same way in onExit. They
            // can fire before the window is ready, so each one checks isReady first.
            Ctx.mInstance.mGlobalDelegate.mAddChatUserDispatch.addEventHandle(null, updateTalkUIData);
            Ctx.mInstance.mGlobalDelegate.mAddChatMsgDispatch.addEventHandle(null, updateMsgUIData);
            // Only the template is taken from each loader through getPrefabTmpl. Every TalkItem
            // receives that template in its init call.
            m_MyTalkPrefab.setIsNeedInsRes(false);
            m_OtherTalkPrefab.setIsNeedInsRes(false);
            m_MyTalkPrefab.syncLoad("UI/UIChatPanel/Mytalk.prefab", onMytalkPrefabLoaded);
            m_OtherTalkPrefab.syncLoad("UI/UIChatPanel/Othertalk.prefab", onOthertalkPrefabLoaded);
        }

        private void onMytalkPrefabLoaded(IDispatchObject dispObj, uint uid = 0)
        {
            b_MyTalkPrefabLoaded = true;
            m_MyTalkPrefabGo = m_MyTalkPrefab.getPrefabTmpl();
        }

        private void onOthertalkPrefabLoaded(IDispatchObject dispObj, uint uid = 0)
        {
            b_OtherTalkPrefabLoaded = true;
            m_OtherTalkPrefabGo = m_OtherTalkPrefab.getPrefabTmpl();
        }

        public override void onReady()
        {
            base.onReady();

            // Every later lookup is relative to Bg, so renaming a child in the prefab breaks the
            // matching path string here or in on_scrollview_loaded.
            BG = UtilApi.TransFindChildByPObjAndPath(mGuiWin.mUiRoot, "Bg");

            Message_Panel = UtilApi.TransFindChildByPObjAndPath(BG, "Message_Panel");
            ChatScrollRect = UtilApi.TransFindChildByPObjAndPath(Message_Panel, "ScrollRect");
            var ChatScrollRect_Viewport = UtilApi.TransFindChildByPObjAndPath(ChatScrollRect, "Viewport");
            // ChatContent is the parent for visible bubbles. CacheContent is passed with it to
            // every TalkItem.
            ChatContent = UtilApi.getComByP<Transform>(ChatScrollRect_Viewport, "Content");
            CacheContent = UtilApi.getComByP<Transform>(Message_Panel, "CacheRect");

            Chat_Panel = UtilApi.TransFindChildByPObjAndPath(BG, "Chat_Panel");
            var ChatInput_bg = UtilApi.TransFindChildByPObjAndPath(Chat_Panel, "ChatBG");
            ChatInput = UtilApi.getComByP<InputField>(ChatInput_bg, "Chat");

            // update runs after the chat objects are looked up, so history bubbles it adds find
            // their parents.
            update();

            // Mail_Panel is set only by on_scrollview_loaded, which update reaches, so this wiring
            // must stay after update.
            addEventHandle();
        }

        /// <summary>
        /// Runs on every update. It looks up the partner table again, shows the choose-friend
        /// button only when the manager has no users, and rebinds the table's render and disappear
        /// callbacks.
        /// </summary>
        void on_scrollview_loaded(GameObject BG)
        {
            Mail_Panel = UtilApi.TransFindChildByPObjAndPath(BG, "Mail_Panel");
            var ChooseFriendPanel = UtilApi.TransFindChildByPObjAndPath(Mail_Panel, "ScrollRect");
            var Viewport = UtilApi.TransFindChildByPObjAndPath(ChooseFriendPanel, "Viewport");
            ChooseFriendBtn = UtilApi.TransFindChildByPObjAndPath(Mail_Panel, "Button");

            // With 0 users the button is shown. Its click calls onChooseBtnClk, which asks Lua to
            // open the friend list.
            if (Ctx.mInstance.mChatUserManger.getUserNum() > 0)
            {
                ChooseFriendBtn.SetActive(false);
            }
            else
            {
                ChooseFriendBtn.SetActive(true);
            }

            scroll_rect_table = UtilApi.getComByP<ScrollRectTable>(Viewport, "Content");
            scroll_rect_table.onItemRender_CS = onItemRender;
            scroll_rect_table.onItemDispear_CS = onItemDispear;
        }

        /// <summary>
        /// The table passes a one-based row index, so row 1 shows list item 0. Row objects are
        /// reused, so the item keeps its AuxButton and AuxImage wrappers, creates them only on
        /// first render, and points them at whichever row object now shows it. The click handlers
        /// are tagged with the item's uid, so one handler serves every row.
        /// </summary>
        void onItemRender(ScrollRectItem scroll_rect_item, int index)
        {
            index -= 1;
            scroll_rect_item.gameObject.SetActive(true);
            scroll_rect_item.name = "Item " + index;

            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn == null)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn = new AuxButton(null);
            }
            Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn.selfGo = scroll_rect_item.gameObject;
            Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn.addClickEventHandle(null, onItemBtnClk, Ctx.mInstance.mChatUserManger.getItemByIndex(index).getUid());
            // The selected row's button is disabled, so clicking the open conversation again does
            // not replay its history.
            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).isClicked)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn.disable();
            }
            else
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn.enable();
            }

            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarImage == null)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarImage = new AuxImage();
            }
            var Player_Image = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "Player_Image");
            Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarImage.selfGo = Player_Image;
            // The avatar sprite is looked up in the atlas by avatarid converted to a string.
            Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarImage.setSpritePath("Atlas/DefaultSkin/Avatar.asset", System.Convert.ToString(Ctx.mInstance.mChatUserManger.getItemByIndex(index).avatarid));
            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarBtn == null)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarBtn = new AuxButton(null);
            }
            Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarBtn.selfGo = Player_Image;
            Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarBtn.addClickEventHandle(null, onItemAvatarBtnClk, Ctx.mInstance.mChatUserManger.getItemByIndex(index).getUid());

            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).mSexImage == null)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mSexImage = new AuxImage();
            }
            var Sex_Image = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "Sex_Image");
            Ctx.mInstance.mChatUserManger.getItemByIndex(index).mSexImage.selfGo = Sex_Image;
            // A sex value of 0 gets the "man" sprite, and any other value gets "woman".
            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).sex == 0)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mSexImage.setSpritePath("Atlas/DefaultSkin/CommonSkinDyn.asset", "man");
            }
            else
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mSexImage.setSpritePath("Atlas/DefaultSkin/CommonSkinDyn.asset", "woman");
            }

            var Player_Name_Go = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "name");
            Text Player_Name_text = Player_Name_Go.GetComponent<Text>();
            Player_Name_text.text = Ctx.mInstance.mChatUserManger.getItemByIndex(index).name;

            int Msg_num = Ctx.mInstance.mChatUserManger.getItemByIndex(index).getMsgList().Count();

            var Time_Text = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "Time_Text");
            Text Time_Text_text = Time_Text.GetComponent<Text>();
            string timeText = string.Empty;
            // A message time is read as seconds since the Unix epoch in UTC and shown in local
            // time as HH:mm; for example, 90 becomes 00:01 UTC before conversion. A partner with
            // no messages gets empty time and preview texts.
            if (Msg_num > 0)
            {
                var start = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
                var d = start.AddSeconds(Ctx.mInstance.mChatUserManger.getItemByIndex(index).getMsgList()[Msg_num - 1].time).ToLocalTime();
                timeText = d.ToString("HH:mm");
            }
            Time_Text_text.text = timeText;

            var Message_Image = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "Image");
            var Message_Text = UtilApi.TransFindChildByPObjAndPath(Message_Image, "Text");
            Text Message_Text_Text = Message_Text.GetComponent<Text>();
            string msgText = string.Empty;
            if (Msg_num > 0)
            {
                msgText = Ctx.mInstance.mChatUserManger.getItemByIndex(index).getMsgList()[Msg_num - 1].msg;
            }
            Message_Text_Text.text = msgText;

            // The red dot shows while the item's isReaded flag is false.
            var Not_been_read_red_dot = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "hogndian");
            if (!Ctx.mInstance.mChatUserManger.getItemByIndex(index).isReaded)
            {
                Not_been_read_red_dot.SetActive(true);
            }
            else
            {
                Not_been_read_red_dot.SetActive(false);
            }
        }
        /// <summary>
        /// For an unknown uid nothing is selected, but the click sound still plays. For a known uid
        /// the old bubbles are hidden first so the replayed history replaces them. The uid is then
        /// kept in old_click_uid as the send target and made the current partner.
        /// </summary>
        protected void onItemBtnClk(IDispatchObject disObj, uint uid = 0)
        {
            var chatHistory = Ctx.mInstance.mChatUserManger.getItemByKey(uid);
            if (chatHistory != null)
            {
                Ctx.mInstance.mChatUserManger.setAllChatItemsHide();
                if (old_click_uid != 0)
                {
                    Ctx.mInstance.mChatUserManger.getItemByIndex(0).isClicked = false;
                }
                chatHistory.isClicked = true;
                old_click_uid = uid;
                // updateMsgUIData adds live bubbles only for messages whose UID matches
                // getNowChatUser, so this call decides which incoming messages appear.
                Ctx.mInstance.mChatUserManger.chatWithOneUser(chatHistory.getUid());
                addHistoryMsg(uid);
            }
            Ctx.mInstance.mSoundMgr.play(0, "Sound/Music/click.wav");
        }

        /// <summary>
        /// Hands the clicked partner's uid and name to Lua to open their account panel. An unknown
        /// uid does nothing.
        /// </summary>
        protected void onItemAvatarBtnClk(IDispatchObject disObj, uint uid = 0)
        {
            var chatHistory = Ctx.mInstance.mChatUserManger.getItemByKey(uid);
            if (chatHistory != null)
            {
                var entityName = chatHistory.name;
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OpenAccountPanelInChat", uid, entityName);
            }
        }
        /// <summary>
        /// Replays every stored message in list order through onAddChatMsg. It expects uid to exist
        /// in the manager; onItemBtnClk calls it only after getItemByKey returned an item.
        /// </summary>
        private void addHistoryMsg(uint uid)
        {
            var chatHistory = Ctx.mInstance.mChatUserManger.getItemByKey(uid);

            int HistoryMsg_num = chatHistory.getMsgList().Count();
            if (HistoryMsg_num > 0)
            {
                for (int i = 0; i < HistoryMsg_num; ++i)
                {
                    var msg = chatHistory.getMsgList()[i];
                    onAddChatMsg(msg.uid, msg.name, msg.msg);
                }
            }
        }
        /// <summary>
        /// Called when a row leaves view, with the same one-based index as onItemRender. It removes
        /// the click handlers with the uid tag used when they were added, and clears selfGo so the
        /// wrapper stops pointing at the reused row object.
        /// </summary>
        void onItemDispear(int index)
        {
            index -= 1;

            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn != null)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn.removeClickEventHandle(null, onItemBtnClk, Ctx.mInstance.mChatUserManger.getItemByIndex(index).getUid());
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mItemBtn.selfGo = null;
            }

            if (Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarBtn != null)
            {
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarBtn.removeClickEventHandle(null, onItemAvatarBtnClk, Ctx.mInstance.mChatUserManger.getItemByIndex(index).getUid());
                Ctx.mInstance.mChatUserManger.getItemByIndex(index).mAvatarBtn.selfGo = null;
            }
        }

        /// <summary>
        /// Does nothing before ready or with zero users, so the table keeps its rows and the button
        /// state set by on_scrollview_loaded. Otherwise it sets the row count to the user count and
        /// rebuilds the table; with 3 users, onItemRender shifts each row index down to list items
        /// 0 to 2.
        /// </summary>
        public void updateTalkUIData(IDispatchObject dispObj = null, uint uid = 0)
        {
            if (isReady() && Ctx.mInstance.mChatUserManger.getUserNum() > 0)
            {
                ChooseFriendBtn.SetActive(false);
                scroll_rect_table.recordCount = Ctx.mInstance.mChatUserManger.getUserNum();
                scroll_rect_table.init();
                scroll_rect_table.Refresh();
            }
        }

        /// <summary>
        /// The partner list is refreshed first so previews and times update for any sender. A
        /// bubble is added only when dispObj is a MsgParam for the open partner, and then only for
        /// that partner's last stored message.
        /// </summary>
        public void updateMsgUIData(IDispatchObject dispObj = null, uint uid = 0)
        {
            if (!isReady())
            {
                return;
            }
            updateTalkUIData();
            var msgData = dispObj as ChatHistoryManager.MsgParam;
            if (Ctx.mInstance.mChatUserManger.getNowChatUser() != null && msgData != null && Ctx.mInstance.mChatUserManger.getNowChatUser().getUid() == msgData.UID)
            {
                int msgCount = Ctx.mInstance.mChatUserManger.getItemByKey(msgData.UID).getMsgList().Count();
                if (msgCount > 0)
                {
                    var msg = Ctx.mInstance.mChatUserManger.getItemByKey(msgData.UID).getMsgList()[msgCount - 1];
                    onAddChatMsg(msg.uid, msg.name, msg.msg);
                }
            }
        }

        /// <summary>
        /// Picks the template by whether uid is the player's own. If that template has not loaded
        /// yet, no bubble is made. Created items go to the manager, whose setAllChatItemsHide runs
        /// before each new selection.
        /// </summary>
        void onAddChatMsg (uint uid, string name, string msg)
        {
            bool ismyself = Ctx.mInstance.mPlayerData.mHeroData.isMyself(uid);
            if (ismyself)
            {
                if (b_MyTalkPrefabLoaded)
                {
                    TalkItem talkitem = new TalkItem();
                    talkitem.init(ismyself, m_MyTalkPrefabGo, ChatContent, CacheContent, name, msg);
                    Ctx.mInstance.mChatUserManger.putInChatItemList(talkitem);
                }
            }
            else
            {
                if (b_OtherTalkPrefabLoaded)
                {
                    TalkItem talkitem = new TalkItem();
                    talkitem.init(ismyself, m_OtherTalkPrefabGo, ChatContent, CacheContent, name, msg);
                    Ctx.mInstance.mChatUserManger.putInChatItemList(talkitem);
                }
            }
        }

        /// <summary>
        /// Rerunning update here rebinds the table and opens any conversation requested while the
        /// window was hidden.
        /// </summary>
        public override void onShow()
        {
            base.onShow();
            update();
        }

        public void update()
        {
            if (isReady())
            {
                on_scrollview_loaded(BG);
                updateTalkUIData();
                // isOpenChat and chatUid let other code open the window straight into one
                // conversation. Both are reset after use so later updates do not reselect that
                // partner.
                if (Ctx.mInstance.mChatUserManger.isOpenChat)
                {
                    onItemBtnClk(null, Ctx.mInstance.mChatUserManger.chatUid);
                    Ctx.mInstance.mChatUserManger.chatUid = 0;
                    Ctx.mInstance.mChatUserManger.isOpenChat = false;
                }
            }
        }

        /// <summary>
        /// Each item is released as onItemDispear releases a row, so items whose row was never
        /// rendered, and have no buttons yet, are skipped.
        /// </summary>
        void clear()
        {
            int item_num = Ctx.mInstance.mChatUserManger.getUserNum();
            for (int i = 0; i < item_num; ++i)
            {
                // onItemDispear takes the table's row index, one above the list position.
                onItemDispear(i + 1);
            }

            // The list is already empty when the chat data was dropped first (account switch).
            if (old_click_uid != 0)
            {
                if (item_num > 0)
                {
                    Ctx.mInstance.mChatUserManger.getItemByIndex(0).isClicked = false;
                }
                old_click_uid = 0;
            }

            // Clears the pending open request and resets the manager, so the next show starts with
            // no selection and no bubbles.
            Ctx.mInstance.mChatUserManger.isOpenChat = false;
            Ctx.mInstance.mChatUserManger.chatUid = 0;
            Ctx.mInstance.mChatUserManger.setAllChatItemsHide();
            Ctx.mInstance.mChatUserManger.reset();
            Ctx.mInstance.mChatUserManger.setIsOpenChatDlg(false);
        }

        public override void onHide()
        {
            clear();
            base.onHide();
        }

        /// <summary>
        /// The dispatch handlers added and the talk templates loaded in onInit are released here;
        /// they stay while the window is only hidden.
        /// </summary>
        public override void onExit()
        {
            // The manager's bubble items are cleared before the dispatch handlers are removed.
            Ctx.mInstance.mChatUserManger.clearItemList();
            Ctx.mInstance.mGlobalDelegate.mAddChatUserDispatch.removeEventHandle(null, updateTalkUIData);
            Ctx.mInstance.mGlobalDelegate.mAddChatMsgDispatch.removeEventHandle(null, updateMsgUIData);
            m_MyTalkPrefab.dispose();
            m_OtherTalkPrefab.dispose();
            base.onExit();
        }

        protected void addEventHandle()
        {
            // Tapping the background itself or the back-game button closes the window through
            // exit.
            UtilApi.addEventHandle(this.BG, onCloseBtnClk);
            UtilApi.addEventHandle(this.BG, "BackGame_BtnTouch", onCloseBtnClk);

            UtilApi.addEventHandle(this.Chat_Panel, "Send_Btn", onSendBtnClk);

            UtilApi.addEventHandle(this.Mail_Panel, "Button", onChooseBtnClk);
        }

        protected void onCloseBtnClk()
        {
            this.exit();
        }

        protected void onChooseBtnClk()
        {
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OpenFriendListInChat", null);
        }

        protected void onSendBtnClk()
        {
            // Sending needs non-empty text and a selected partner; otherwise the click does
            // nothing.
            string content = ChatInput.text;
            if (!string.IsNullOrEmpty(content) && old_click_uid != 0)
            {
                bool hit = Ctx.mInstance.mWordFilterManager.IsMatch(content);
                // When the word filter matches, Lua shows a notice and the input is kept so the
                // player can edit it.
                if (hit)
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", "聊天内容中含有敏感词，请重新输入");
                    return;
                }
                else
                {
                    // The recipient uid is read back from the manager's item for old_click_uid.
                    // The input is cleared only after SendChat is called.
                    uint uid = Ctx.mInstance.mChatUserManger.getItemByKey(old_click_uid).getUid();
                    Ctx.mInstance.mPlayerData.mChatData.SendChat(uid, content);
                    ChatInput.text = string.Empty;
                }
            }
        }
    }
}
