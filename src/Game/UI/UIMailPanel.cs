/*
 * Drives the mail window: it lists the player's mails in a recycling scroll table, shows the
 * selected mail's title, body and up to five attachment icons, and sends list, read, extract and
 * delete actions to the mail data layer. Mail entries live in the shared mail manager reached
 * through Ctx; the panel itself keeps only cached widget references and the uid of the selected
 * mail. onInit subscribes to the add-new, open-one and delete mail dispatches, and onExit removes
 * those same handlers. onReady must look up all widgets before any refresh runs, and it requests
 * the mail list as its last step. Replies come back through the dispatches: an open-one reply
 * fills the message panel, and a delete reply clears that panel and rebuilds the list, while
 * onHide unbinds every row button and resets the manager.
 */
namespace Game.UI
{
    using UnityEngine;
    using System.Linq;
    using UnityEngine.UI;
    using SDK.Lib;


    // 邮件界面

    public class UIMailPanel : Form
    {
        /// <summary>
        /// Widget roots cached in onReady: BG is the window background under the UI root,
        /// Mail_Panel holds the list and its empty-state Blank_Image, and Message_Panel holds the
        /// selected mail's content; all of them stay null until onReady runs.
        /// </summary>
        private GameObject
			BG,
				Mail_Panel,
					Blank_Image,
                Message_Panel // 通用信息
                ;

        /// <summary>
        /// Recycling list of mail rows; its per-row callbacks are onItemRender and onItemDispear,
        /// and recordCount is set from the manager's mail count before each refresh.
        /// </summary>
        private ScrollRectTable scroll_rect_table; // 邮件列表滚动条

        /// <summary>
        /// Uid of the currently selected mail, with 0 meaning none; onItemBtnClk sets it, clear
        /// resets it, and the single-mail extract and delete buttons act on it.
        /// </summary>
        private uint old_click_uid;

        /// <summary>
        /// Icon wrappers for attachment slots one to five; refreshMailGifts re-points each one to
        /// the slot image of whichever layout is active, and onExit disposes all five.
        /// </summary>
        private AuxImage MailGift_1 = new AuxImage();
        private AuxImage MailGift_2 = new AuxImage();
        private AuxImage MailGift_3 = new AuxImage();
        private AuxImage MailGift_4 = new AuxImage();
        private AuxImage MailGift_5 = new AuxImage();

        public UIMailPanel()
        {
            mExitMode = false;                        
        }

        public override void onInit()
        {
            base.onInit();

			//刷新邮件界面
			SDK.Lib.Ctx.mInstance.mGlobalDelegate.mAddNewMailDispatch.addEventHandle(null, updateMailUIDataState,0,null,null,0);

			// Each subscription here is matched by a removeEventHandle call with the same
			// arguments in onExit, and each handler starts with an isReady check because the
			// widget fields it writes are only set in onReady.
			SDK.Lib.Ctx.mInstance.mGlobalDelegate.mOpenOneMailDispatch.addEventHandle(null, ShowMailMsg, 0, null, null, 0);

			SDK.Lib.Ctx.mInstance.mGlobalDelegate.mDeleteMailDispatch.addEventHandle(null, DeleteMail, 0, null, null, 0);

        }

        public override void onReady()
        {
            base.onReady();

            // Order matters in this method: list widgets are found before update and message
            // widgets before HideMsg, since both read those fields, and Gift_Panel must be set
            // before addEventHandle binds its button.
            BG = UtilApi.TransFindChildByPObjAndPath(mGuiWin.mUiRoot, "Bg");

            on_scrollview_loaded();// 收到物品列表滚动条载入成功的事件后必须调用update更新回调

            update();//show(不是被动的)

            setMessagePanelCom();// 设置内容panel上的组件

			HideMsg ();

            // This Gift_Panel is the code-entry area directly under BG, a separate object from
            // Mail_Gift_Panel inside Message_Panel, which shows attachments.
            Gift_Panel = UtilApi.TransFindChildByPObjAndPath(BG, "Gift_Panel");
            CodeInput = UtilApi.getComByP<InputField>(Gift_Panel, "InputName");

            addEventHandle();	//事件设置

            // The list request goes out last, so the update call above works on whatever the
            // manager already holds.
            SDK.Lib.Ctx.mInstance.mPlayerData.mMailData.ReqMailList();
        }

        private void setMessagePanelCom()
        {
            // Resolves the message-panel widgets that HideMsg, ShowMailMsg and refreshMailGifts
            // write to; the two buttons found here share names with the list-level buttons under
            // Mail_Panel but are separate objects.
            Message_Panel = UtilApi.TransFindChildByPObjAndPath(BG, "Message_Panel");
            Mail_Gift_Panel = UtilApi.TransFindChildByPObjAndPath(Message_Panel, "Gift_Panel");

            MailTitle = UtilApi.getComByP<Text>(Message_Panel, "Title_Text");

            GameObject ContentPanel = UtilApi.TransFindChildByPObjAndPath(Message_Panel, "ContentPanel");

            MailContent = UtilApi.getComByP<Text>(ContentPanel, "MsgText");
            Mail_GetBtn = UtilApi.TransFindChildByPObjAndPath(Message_Panel, "Extract_Btn");
            Mail_DeleteBtn = UtilApi.TransFindChildByPObjAndPath(Message_Panel, "Delete_Btn");
        }

        // 载入物品滚动条成功
        private void on_scrollview_loaded()
        {
            // Finds the list widgets; the table component sits on the Content child under
            // ScrollRect/Viewport.
            Mail_Panel = UtilApi.TransFindChildByPObjAndPath(BG, "Mail_Panel");
            Blank_Image = UtilApi.TransFindChildByPObjAndPath(Mail_Panel, "Blank_Image");
            GameObject ScrollRect = UtilApi.TransFindChildByPObjAndPath(Mail_Panel, "ScrollRect");
            GameObject Viewport = UtilApi.TransFindChildByPObjAndPath(ScrollRect, "Viewport");

            scroll_rect_table = UtilApi.getComByP<ScrollRectTable>(Viewport, "Content");

            // The row callbacks must be attached before the first Refresh, otherwise rows would be
            // shown without being bound to a mail.
            scroll_rect_table.onItemRender_CS = onItemRender;
            scroll_rect_table.onItemDispear_CS = onItemDispear;
        }

        /// <summary>
        /// Binds one visible row to a mail: the mail's button wrapper gets the row object, the
        /// click is hooked with the mail uid as its argument, the selected row is greyed out, and
        /// title, sender, remaining time and the unread dot are filled in.
        /// </summary>
        private void onItemRender(ScrollRectItem scroll_rect_item, int index)
        {
            // With no mails the row is left untouched, so emptying the list relies on the Clear
            // path in the update methods.
            if (Ctx.mInstance.mMailManager.getMailNum() == 0)
            {
                return;
            }

            // The table's index is one above the manager's, so table index 1 renders mail 0;
            // onItemDispear applies the same shift.
            index --;

            scroll_rect_item.gameObject.SetActive(true);
            scroll_rect_item.name = "Item " + index;

            // The button wrapper is created once per mail and kept on the mail entry, while its
            // game object is re-pointed to whichever recycled row currently shows that mail.
            if (Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn == null)
            {
                Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn = new AuxButton(null);
            }
            Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn.selfGo = scroll_rect_item.gameObject;
            // 手指点击物品图标添加的回调
			Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn.addClickEventHandle(null, onItemBtnClk, Ctx.mInstance.mMailManager.getItemByIndex(index).getUid(),null, null, 0);	


            // The selected mail's button is disabled, which is how the current selection appears
            // in the list; isClicked is only read here, so a change to it shows on the row's next
            // render.
            if (Ctx.mInstance.mMailManager.getItemByIndex(index).isClicked)
            {
                Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn.disable();
            }
            else
            {
                Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn.enable();
            }

			GameObject ItemMail_Tile = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "Taskname_Image");
			GameObject Text = UtilApi.TransFindChildByPObjAndPath(ItemMail_Tile, "Text");
			UnityEngine.UI.Text title = Text.GetComponent<UnityEngine.UI.Text>();
			title.text = Ctx.mInstance.mMailManager.getItemByIndex(index).name;

			GameObject ItemMail_Text = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "Text");
			UnityEngine.UI.Text from = ItemMail_Text.GetComponent<UnityEngine.UI.Text>();// 邮件来源
			from.text = Ctx.mInstance.mMailManager.getItemByIndex(index).from;
              
			GameObject ItemMail_Termofvalidity = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "Termofvalidity");
			UnityEngine.UI.Text ItemMail_deadline = ItemMail_Termofvalidity.GetComponent<UnityEngine.UI.Text>();// 邮件有效期
			// The remaining-time text produced by getDeadLineStr is prefixed with 剩余.
			string deadline = "剩余:" + getDeadLineStr(Ctx.mInstance.mMailManager.getItemByIndex(index).deadline);
			ItemMail_deadline.text = deadline;

			GameObject ItemMail_Text_hongdian = UtilApi.TransFindChildByPObjAndPath(scroll_rect_item.gameObject, "hongdian");
			// The red dot is visible only while the mail is unread.
			if(Ctx.mInstance.mMailManager.getItemByIndex(index).isReaded == false)
			{
				ItemMail_Text_hongdian.SetActive(true);
			}
			else
			{
				ItemMail_Text_hongdian.SetActive(false);
			}

			
        }

        // 返回邮件失效的字符串
        private string getDeadLineStr(uint mins)
        {
			// The incoming value is divided by 60 first, then split into whole days, hours and
			// leftover minutes with integer division; e.g. 90061 becomes 1501, which gives 1 day,
			// 1 hour and 1 minute and the text 1天1小时1分. Zero units are dropped only from the
			// front, so 3660 gives 1小时1分 and any value under 60 gives 0分.
			mins = mins / 60;
            string retStr = string.Empty;
			uint days = mins / (24 * 60);
			uint hours = (mins - days * 24 * 60) / 60;
			uint minus = mins - days * 24 * 60 - hours * 60;
			if (days > 0)
			{
				retStr = days + "天" + hours + "小时" + minus + "分";
			}

			else if (hours > 0)
			{
				retStr = hours + "小时" + minus + "分";
			}

			else
			{
				retStr = minus + "分";
			}
            return retStr ;
        }

        // 当点击某个icon时响应
        protected void onItemBtnClk(IDispatchObject disObj, uint uid = 0)
        {
			// Handles a row click with the uid bound in onItemRender: it moves the selection flag
			// from the previous mail to this one, blanks the message panel, marks the mail read in
			// the manager and asks the mail data layer to read it; the content is filled in by
			// ShowMailMsg when the open-one dispatch fires. The click sound plays even when the
			// uid matches no mail.
			MailCotentManager pItem = Ctx.mInstance.mMailManager.getItemByKey(uid);
            
            //把上一个图标状态置为灰色
            if (pItem != null)
            {
                // The previously selected mail may already be gone, so its lookup is null-checked
                // before its flag is cleared.
                if (old_click_uid != 0 && Ctx.mInstance.mMailManager.getMailNum() > 0)
                {
                    MailCotentManager old_click_item = Ctx.mInstance.mMailManager.getItemByKey(old_click_uid);
                    if (old_click_item != null)
                    {
                        old_click_item.isClicked = false;//把上一个设为false;
                    }

                }

                //把新的设置新的color
                pItem.isClicked = true;
                old_click_uid = uid;

                //设置邮件内容
                HideMsg();

                Ctx.mInstance.mMailManager.readOneMail(pItem.getUid());

                Ctx.mInstance.mPlayerData.mMailData.ReadMail(pItem.getUid());
                
            }
			//声音
			Ctx.mInstance.mSoundMgr.play(0, "Sound/Music/click.wav", 0.6f, (uint)ESoundType.SoundEffect, false, false);
        }

        // 隐藏
        public void HideMsg()
        {
            // Returns early when the form isn't ready, because these widgets are only looked up in
            // onReady. Clears both texts and hides the attachment panel and both per-mail buttons;
            // refreshMailGifts later shows one of the buttons again.
            if (!isReady())
            {
                return;
            }
            MailTitle.text = string.Empty;//邮件标题
            MailContent.text =string.Empty;//邮件内容
			Mail_Gift_Panel.SetActive(false); //隐藏附件panl
			Mail_DeleteBtn.SetActive(false);  //隐藏删除按钮
			Mail_GetBtn.SetActive(false); // 隐藏领取按钮
        }
        
        //收到delete mail后的回调函数   隐藏相关内容(附件 邮件标题 邮件内容  刷新列表)
        public void DeleteMail(IDispatchObject dispObj = null, uint mailid = 0)
        {
            // Runs on the delete-mail dispatch: it blanks the shown mail and rebuilds the list,
            // then sets isGetNewMail so that the next update that sees unread mail below the list
            // limit disposes the manager and requests a fresh list.
            if (!isReady())
            {
                return;
            }

			HideMsg ();

            updateMailUIData();
            Ctx.mInstance.mMailManager.isGetNewMail = true;
        }

        //收到read Mail后的回调
        public void ShowMailMsg(IDispatchObject dispObj = null, uint mailid = 0)
        {
            if (!isReady())
            {
                return;
            }
			// The dispatch object carries the mail uid and whether its attachments were already
			// taken; the mail is shown only if that uid is the manager's current read mail, so a
			// reply for any other mail is ignored.
			MailCotentManager.MailParam pram = dispObj as MailCotentManager.MailParam;

            if (Ctx.mInstance.mMailManager.getNowReadMail() != null && pram != null && Ctx.mInstance.mMailManager.getNowReadMail().getUid() == pram.UID)
            {
                MailCotentManager pItem = Ctx.mInstance.mMailManager.getItemByKey(pram.UID);
                if (pItem != null)
                {
                    MailTitle.text = pItem.name;
                    MailContent.text = pItem.mail.msg;//邮件内容  

                    //判断是否领取过附件
					if (pram.IsAreadyGet == true)
                    {
						
                        // Both branches refresh the attachments, so the delete or extract button
                        // is set either way; the already-taken flag only decides whether the
                        // attachment icons are visible.
                        Mail_Gift_Panel.SetActive(false);//隐藏附件panl
                        refreshMailGifts(pram.UID);
                    }
                    else
                    {
                        Mail_Gift_Panel.SetActive(true);//显示附件panl
                        refreshMailGifts(pram.UID);
                    }
                }
               
            }
        }
        /*默认一条邮件最多包含5个附件  默认最多包含4个整数型附件外加一个自定义结构体*/
        // 更新邮件附件
        private void refreshMailGifts(uint mailid = 0)
        {
            // Chooses buttons and icon layout from the mail's attachment count: with no
            // attachments only delete is shown, and with 1 to 5 the extract button and the
            // matching layout panel are shown, with slots named Gift1_Image and then Gift1_Image
            // (1) up to (4). A count above five shows extract but leaves the layout panels as they
            // were.
            MailCotentManager pItem = Ctx.mInstance.mMailManager.getItemByKey(mailid);
            if (pItem != null)
            {
				// Count() here is the LINQ extension from System.Linq.
				int num = pItem.mail.gifts.Count();

				if (num == 0)
                {
                    Mail_DeleteBtn.SetActive(true);
                    Mail_GetBtn.SetActive(false); // 隐藏领取按钮
                    return;
                }
                else
                {
                    Mail_DeleteBtn.SetActive(false);
                    Mail_GetBtn.SetActive(true); // 显示领取按钮
                }

                // Both strings are reused for every slot: getAtlasAndImageByObjid writes the atlas
                // and sprite name for an object id into them, and setSpritePath then reads them.
                string tempAtlasPath = string.Empty;
                string tempImageName = string.Empty;
                GameObject g1 = UtilApi.TransFindChildByPObjAndPath(Mail_Gift_Panel, "1Gift_Panel");
                GameObject g2 = UtilApi.TransFindChildByPObjAndPath(Mail_Gift_Panel, "2Gift_Panel");
                GameObject g3 = UtilApi.TransFindChildByPObjAndPath(Mail_Gift_Panel, "3Gift_Panel");
                GameObject g4 = UtilApi.TransFindChildByPObjAndPath(Mail_Gift_Panel, "4Gift_Panel");
                GameObject g5 = UtilApi.TransFindChildByPObjAndPath(Mail_Gift_Panel, "5Gift_Panel");
                
                // Exactly one of the five layout objects is made active; e.g. three attachments
                // activate 3Gift_Panel and fill gifts[0] to gifts[2] into its first three slots.
                if (num == 1)
                {
                    g1.SetActive(true);
                    g2.SetActive(false);
                    g3.SetActive(false);
                    g4.SetActive(false);
                    g5.SetActive(false);

                    GameObject Gift1_Image = UtilApi.TransFindChildByPObjAndPath(g1, "Gift1_Image");
                    GameObject img1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Image");
                    GameObject count1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Text");
                    Text text1 = count1.GetComponent<Text>();

                    // The shared icon wrapper is rebound to this layout's slot image, so each
                    // wrapper drives only the layout of the most recently shown mail.
                    MailGift_1.selfGo = img1;

                    UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[0].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_1.setSpritePath(tempAtlasPath, tempImageName);
					// The count text shows the attachment's num field converted to a string.
					text1.text = System.Convert.ToString(pItem.mail.gifts[0].num);

                }

                else if (num == 2)
                {
                    g1.SetActive(false);
                    g2.SetActive(true);
                    g3.SetActive(false);
                    g4.SetActive(false);
                    g5.SetActive(false);

                    GameObject Gift1_Image = UtilApi.TransFindChildByPObjAndPath(g2, "Gift1_Image");
                    GameObject img1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Image");
                    GameObject count1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Text");
                    Text text1 = count1.GetComponent<Text>();

                    MailGift_1.selfGo = img1;
                    UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[0].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_1.setSpritePath(tempAtlasPath, tempImageName);
					text1.text = System.Convert.ToString(pItem.mail.gifts[0].num);


                    GameObject Gift2_Image = UtilApi.TransFindChildByPObjAndPath(g2, "Gift1_Image (1)");
                    GameObject img2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Image");
                    GameObject count2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Text");
                    Text text2 = count2.GetComponent<Text>();

                    MailGift_2.selfGo = img2;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[1].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_2.setSpritePath(tempAtlasPath, tempImageName);

					text2.text = System.Convert.ToString(pItem.mail.gifts[1].num);
                }
                else if (num == 3)
                {

                    g1.SetActive(false);
                    g2.SetActive(false);
                    g3.SetActive(true);
                    g4.SetActive(false);
                    g5.SetActive(false);

                    GameObject Gift1_Image = UtilApi.TransFindChildByPObjAndPath(g3, "Gift1_Image");
                    GameObject img1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Image");
                    GameObject count1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Text");
                    Text text1 = count1.GetComponent<Text>();

                    MailGift_1.selfGo = img1;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[0].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_1.setSpritePath(tempAtlasPath, tempImageName);
					text1.text = System.Convert.ToString(pItem.mail.gifts[0].num);


                    GameObject Gift2_Image = UtilApi.TransFindChildByPObjAndPath(g3, "Gift1_Image (1)");
                    GameObject img2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Image");
                    GameObject count2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Text");
                    Text text2 = count2.GetComponent<Text>();

                    MailGift_2.selfGo = img2;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[1].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_2.setSpritePath(tempAtlasPath, tempImageName);
					text2.text = System.Convert.ToString(pItem.mail.gifts[1].num);

                    GameObject Gift3_Image = UtilApi.TransFindChildByPObjAndPath(g3, "Gift1_Image (2)");
                    GameObject img3 = UtilApi.TransFindChildByPObjAndPath(Gift3_Image, "Image");
                    GameObject count3 = UtilApi.TransFindChildByPObjAndPath(Gift3_Image, "Text");
                    Text text3 = count3.GetComponent<Text>();

                    MailGift_3.selfGo = img3;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[2].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_3.setSpritePath(tempAtlasPath, tempImageName);
					text3.text = System.Convert.ToString(pItem.mail.gifts[2].num);

                }
                else if (num == 4)
                {
                    g1.SetActive(false);
                    g2.SetActive(false);
                    g3.SetActive(false);
                    g4.SetActive(true);
                    g5.SetActive(false);

                    GameObject Gift1_Image = UtilApi.TransFindChildByPObjAndPath(g4, "Gift1_Image");
                    GameObject img1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Image");
                    GameObject count1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Text");
                    Text text1 = count1.GetComponent<Text>();

                    MailGift_1.selfGo = img1;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[0].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_1.setSpritePath(tempAtlasPath, tempImageName);
					text1.text = System.Convert.ToString(pItem.mail.gifts[0].num);


                    GameObject Gift2_Image = UtilApi.TransFindChildByPObjAndPath(g4, "Gift1_Image (1)");
                    GameObject img2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Image");
                    GameObject count2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Text");
                    Text text2 = count2.GetComponent<Text>();

                    MailGift_2.selfGo = img2;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[1].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_2.setSpritePath(tempAtlasPath, tempImageName);
					text2.text = System.Convert.ToString(pItem.mail.gifts[1].num);

                    GameObject Gift3_Image = UtilApi.TransFindChildByPObjAndPath(g4, "Gift1_Image (2)");
                    GameObject img3 = UtilApi.TransFindChildByPObjAndPath(Gift3_Image, "Image");
                    GameObject count3 = UtilApi.TransFindChildByPObjAndPath(Gift3_Image, "Text");
                    Text text3 = count3.GetComponent<Text>();

                    MailGift_3.selfGo = img3;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[2].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_3.setSpritePath(tempAtlasPath, tempImageName);
					text3.text = System.Convert.ToString(pItem.mail.gifts[2].num);

                    GameObject Gift4_Image = UtilApi.TransFindChildByPObjAndPath(g4, "Gift1_Image (3)");
                    GameObject img4 = UtilApi.TransFindChildByPObjAndPath(Gift4_Image, "Image");
                    GameObject count4 = UtilApi.TransFindChildByPObjAndPath(Gift4_Image, "Text");
                    Text text4 = count4.GetComponent<Text>();

                    MailGift_4.selfGo = img4;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[3].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_4.setSpritePath(tempAtlasPath, tempImageName);
					text4.text = System.Convert.ToString(pItem.mail.gifts[3].num);

                }
                else if (num == 5)
                {
                    g1.SetActive(false);
                    g2.SetActive(false);
                    g3.SetActive(false);
                    g4.SetActive(false);
                    g5.SetActive(true);

                    GameObject Gift1_Image = UtilApi.TransFindChildByPObjAndPath(g5, "Gift1_Image");
                    GameObject img1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Image");
                    GameObject count1 = UtilApi.TransFindChildByPObjAndPath(Gift1_Image, "Text");
                    Text text1 = count1.GetComponent<Text>();

                    MailGift_1.selfGo = img1;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[0].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_1.setSpritePath(tempAtlasPath, tempImageName);
					text1.text = System.Convert.ToString(pItem.mail.gifts[0].num);


                    GameObject Gift2_Image = UtilApi.TransFindChildByPObjAndPath(g5, "Gift1_Image (1)");
                    GameObject img2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Image");
                    GameObject count2 = UtilApi.TransFindChildByPObjAndPath(Gift2_Image, "Text");
                    Text text2 = count2.GetComponent<Text>();

                    MailGift_2.selfGo = img2;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[1].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_2.setSpritePath(tempAtlasPath, tempImageName);
					text2.text = System.Convert.ToString(pItem.mail.gifts[1].num);

                    GameObject Gift3_Image = UtilApi.TransFindChildByPObjAndPath(g5, "Gift1_Image (2)");
                    GameObject img3 = UtilApi.TransFindChildByPObjAndPath(Gift3_Image, "Image");
                    GameObject count3 = UtilApi.TransFindChildByPObjAndPath(Gift3_Image, "Text");
                    Text text3 = count3.GetComponent<Text>();

                    MailGift_3.selfGo = img3;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[2].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_3.setSpritePath(tempAtlasPath, tempImageName);
					text3.text = System.Convert.ToString(pItem.mail.gifts[2].num);

                    GameObject Gift4_Image = UtilApi.TransFindChildByPObjAndPath(g5, "Gift1_Image (3)");
                    GameObject img4 = UtilApi.TransFindChildByPObjAndPath(Gift4_Image, "Image");
                    GameObject count4 = UtilApi.TransFindChildByPObjAndPath(Gift4_Image, "Text");
                    Text text4 = count4.GetComponent<Text>();

                    MailGift_4.selfGo = img4;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[3].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_4.setSpritePath(tempAtlasPath, tempImageName);
					text4.text = System.Convert.ToString(pItem.mail.gifts[3].num);

                    GameObject Gift5_Image = UtilApi.TransFindChildByPObjAndPath(g5, "Gift1_Image (4)");
                    GameObject img5 = UtilApi.TransFindChildByPObjAndPath(Gift5_Image, "Image");
                    GameObject count5 = UtilApi.TransFindChildByPObjAndPath(Gift5_Image, "Text");
                    Text text5 = count5.GetComponent<Text>();

                    MailGift_5.selfGo = img5;
					UtilLogic.getAtlasAndImageByObjid(pItem.mail.gifts[4].objid, ref tempAtlasPath, ref tempImageName);
                    MailGift_5.setSpritePath(tempAtlasPath, tempImageName);
					text5.text = System.Convert.ToString(pItem.mail.gifts[4].num);

                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Row recycle callback with the same minus-one shift as onItemRender: it removes the
        /// uid-bound click handler and unbinds the row object, so a reused row no longer triggers
        /// this mail.
        /// </summary>
        private void onItemDispear(int index)
        {
            index -- ;
            if (Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn != null)
            {
				Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn.removeClickEventHandle(null, onItemBtnClk,Ctx.mInstance.mMailManager.getItemByIndex(index).getUid(),null,null,0);
                Ctx.mInstance.mMailManager.getItemByIndex(index).mItemBtn.selfGo = null;
            }
        }

        /// <summary>
        /// Rebuilds the list from the top: it sets recordCount to the mail count and re-inits the
        /// table, or clears it when there are none. Unlike updateMailUIDataState it neither keeps
        /// the scroll position nor toggles Blank_Image.
        /// </summary>
        public void updateMailUIData(IDispatchObject dispObj = null, uint uid = 0)
        {
            if (!isReady())
            {
                return;
            }
            if (Ctx.mInstance.mMailManager.getMailNum() > 0)
            {
                scroll_rect_table.recordCount = Ctx.mInstance.mMailManager.getMailNum();//这里是设置列表的有效长度
				scroll_rect_table.init ();
                scroll_rect_table.Refresh(-1, -1);
            }
            else
            {
                scroll_rect_table.recordCount = 0;
                scroll_rect_table.Clear();
            }
        }

		/// <summary>
		/// Add-new-mail handler: it toggles the empty-state image and refreshes the table while
		/// keeping the scroll position. A first visible index of 0 takes the full init path;
		/// otherwise the table is updated and refreshed starting from that index, e.g. 7, instead
		/// of being re-initialised.
		/// </summary>
		public void updateMailUIDataState(IDispatchObject dispObj = null, uint uid = 0)
		{
			if (!isReady())
			{
				return;
			}
			
            //当邮件为空的时候弹出窗口图片
			if (Ctx.mInstance.mMailManager.getMailNum() > 0)
			{
				Blank_Image.SetActive(false);
			}
			else
			{
				Blank_Image.SetActive(true);
			}
			if (Ctx.mInstance.mMailManager.getMailNum() > 0)
			{
				scroll_rect_table.recordCount = Ctx.mInstance.mMailManager.getMailNum();//这里是设置列表的有效长度
				int currFirstIndex = scroll_rect_table.currFirstIndex;
				if(currFirstIndex==0)
				{
					scroll_rect_table.init ();
					scroll_rect_table.Refresh(-1, -1);
				}
				else
				{
					scroll_rect_table.update();
					scroll_rect_table.Refresh(currFirstIndex, -1);
				}
			}
			else
			{
				scroll_rect_table.recordCount = 0;
				scroll_rect_table.Clear();
			}
		}
        /// <summary>
        /// Each show redraws the list and blanks the message panel, since clear in onHide has
        /// already reset the selection.
        /// </summary>
        public override void onShow()
        {
            base.onShow();
            update();
            HideMsg();
        }

        /// <summary>
        /// When there is unread mail, fewer mails than mail_list_max_num, and a delete has set
        /// isGetNewMail, the manager is disposed and the list re-requested instead of redrawn; in
        /// every other case the list is redrawn from the manager's current data. The flag is
        /// cleared after the request, so the re-request happens once until the flag is set again.
        /// </summary>
        public void update()
        {//根据是否收到新邮件状态判定是否有邮件,判定买了哪些道具然后显示那些道具
            
            if (!isReady())
            {
                return;
            }
            //当邮件为空的时候界面显示图片
            if (Ctx.mInstance.mMailManager.getMailNum() > 0)
            {
                Blank_Image.SetActive(false);
            }
            else
            {
                Blank_Image.SetActive(true);
            }

            //数量判定
            if (Ctx.mInstance.mMailManager.isHaveUnReadMail &&
                Ctx.mInstance.mMailManager.getMailNum() < ExcelManager.param_Common.mail_list_max_num) //如果有新邮件,就不刷新(获取新邮件),只在打开邮件界面的时候刷新
            {
                //判断是否有获取新邮件
                if (Ctx.mInstance.mMailManager.isGetNewMail)
                {
                    Ctx.mInstance.mMailManager.dispose();
                    Ctx.mInstance.mPlayerData.mMailData.ReqMailList();
                    Ctx.mInstance.mMailManager.isGetNewMail = false;
                }
                else
                {
                    updateMailUIData();//更新列表//每次有新邮件的时候都会主动打开
                }
            }
            else
            {
                updateMailUIData();//更新列表//每次有新邮件的时候都会主动打开
            }
        }

        private void clear()
        {
            // Teardown on hide: detaches the click handler from every mail's button and unbinds
            // its row, clears the selection flag and uid, then resets the manager and marks the
            // mail dialog closed.
            for (int i = 0, counter = Ctx.mInstance.mMailManager.getMailNum(); i < counter; i++)
            {
                if (Ctx.mInstance.mMailManager.getItemByIndex(i).mItemBtn != null)
                {
                    Ctx.mInstance.mMailManager.getItemByIndex(i).mItemBtn.removeClickEventHandle(null, onItemBtnClk, Ctx.mInstance.mMailManager.getItemByIndex(i).getUid(),null,null,0);
                    Ctx.mInstance.mMailManager.getItemByIndex(i).mItemBtn.selfGo = null;
                }
            }

            if (old_click_uid != 0 && Ctx.mInstance.mMailManager.getMailNum() > 0)
            {
                MailCotentManager old_click_item = Ctx.mInstance.mMailManager.getItemByKey(old_click_uid);
                if (old_click_item != null)
                {
                    old_click_item.isClicked = false;//把上一个设为false;
                }
                old_click_uid = 0;
            }

            Ctx.mInstance.mMailManager.reset();
            
            Ctx.mInstance.mMailManager.setIsOpenMailDlg(false);
        }

        public override void onHide()
        {
            clear();
            base.onHide();
        }

        /// <summary>
        /// Disposes the five icon wrappers and removes the three dispatch handlers added in onInit,
        /// using the same arguments that were used to add them.
        /// </summary>
        public override void onExit()
        {
            MailGift_1.dispose();
            MailGift_2.dispose();
            MailGift_3.dispose();
            MailGift_4.dispose();
            MailGift_5.dispose();

            //刷新邮件界面
            SDK.Lib.Ctx.mInstance.mGlobalDelegate.mAddNewMailDispatch.removeEventHandle(null, updateMailUIDataState, 0, null, null, 0);

            SDK.Lib.Ctx.mInstance.mGlobalDelegate.mOpenOneMailDispatch.removeEventHandle(null, ShowMailMsg, 0, null, null, 0);

            SDK.Lib.Ctx.mInstance.mGlobalDelegate.mDeleteMailDispatch.removeEventHandle(null, DeleteMail, 0, null, null, 0);

            base.onExit();
        }

        //  所有事件监听的地方
        protected void addEventHandle()
        {
            // Clicking the background itself and clicking the back button both close the window;
            // Mail_Panel's buttons act on the whole list, while Message_Panel's same-named buttons
            // act on the selected mail.
            UtilApi.addEventHandle(BG, onCloseBtnClk);
            UtilApi.addEventHandle(BG, "BackGame_BtnTouch", onCloseBtnClk);
            UtilApi.addEventHandle(Gift_Panel, "Button", onSendBtnClk);

			UtilApi.addEventHandle(Mail_Panel, "Delete_Btn", onDeleteAllBtnClk);

			UtilApi.addEventHandle(Mail_Panel, "Extract_Btn", onGetAllBtnClk);

            // 内容添加事件
            UtilApi.addEventHandle(Message_Panel, "Extract_Btn", onGetOneBtnClk);
            UtilApi.addEventHandle(Message_Panel, "Delete_Btn", onDeleteOneBtnClk);

		}

        protected void onCloseBtnClk()
        {
            exit();
        }

        protected void onDeleteAllBtnClk()
        {
            // Bulk delete is passed to the Lua side under the message name DeleteEmail, and only
            // when the list isn't empty.
            if (Ctx.mInstance.mMailManager.getMailNum() > 0)
            {
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE ("DeleteEmail",null);
            }
        }

        // 当用户点击领取附件的时候
        protected void onGetAllBtnClk()
        {
            // Bulk extract is requested only when at least one mail is listed.
            if (Ctx.mInstance.mMailManager.getMailNum() > 0)
            {
                Ctx.mInstance.mPlayerData.mMailData.AllExtract();
            }
        }

        protected void onDeleteOneBtnClk()
        {
            // Acts on the selected mail; nothing is sent when the lookup finds no mail for
            // old_click_uid, e.g. after the selected mail was deleted.
            MailCotentManager pItem = Ctx.mInstance.mMailManager.getItemByKey(old_click_uid);
            if (pItem != null)
            {
                Ctx.mInstance.mPlayerData.mMailData.DelMail(pItem.getUid());
            }
        }

        protected void onGetOneBtnClk()
        {
            // Same selection rule as single delete: the extract request goes out only if the
            // selected uid still matches a mail.
            MailCotentManager pItem = Ctx.mInstance.mMailManager.getItemByKey(old_click_uid);
            if (pItem != null)
            {
                Ctx.mInstance.mPlayerData.mMailData.ExtractMail(pItem.getUid());
            }
        }

        protected void onSendBtnClk()
        {
            // Sends the code-input text through sendGMcmd unchanged, skipping null or empty input.
            string str = CodeInput.text;
            if (!string.IsNullOrEmpty(str))// 如果有字符
            {
                Ctx.mInstance.mShareData.sendGMcmd(str);
            }
        }

        /// <summary>
        /// Title and body texts of the message panel, set by ShowMailMsg and blanked by HideMsg.
        /// </summary>
        private Text MailTitle;
        private Text MailContent;//邮件内容 有滚动条

        /// <summary>
        /// Per-mail widgets under Message_Panel; HideMsg hides all three, and refreshMailGifts then
        /// shows either delete (no attachments) or extract (one or more).
        /// </summary>
        private GameObject Mail_Gift_Panel; // 附件panel
        private GameObject Mail_GetBtn; // 领取按钮
        private GameObject Mail_DeleteBtn; // 删除按钮

		/// <summary>
		/// Code-entry area under BG and its InputField, whose text onSendBtnClk sends.
		/// </summary>
		private GameObject Gift_Panel;
		private InputField CodeInput; // 兑换码输入
    }
}
