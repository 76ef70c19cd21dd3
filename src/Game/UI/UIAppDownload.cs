/*
 * A form asking the player to download the app: when ready it finds the BG child under the window
 * root and hooks its Confirm_Btn and Cancel_Btn. Confirm opens the configured download URL on
 * Android or the Apple store bridge on iOS, then exits. Cancel reports the update as ended to the
 * auto-update system, then exits.
 */
using UnityEngine;
using SDK.Lib;

namespace Game.UI
{
	public class UIAppDownload : Form
	{
		private GameObject BG;
		public UIAppDownload () : base()
		{
		}

		public override void onInit ()
		{
			base.onInit ();
		}

		public override void onReady()
		{
			base.onReady();

			BG = UtilApi.TransFindChildByPObjAndPath(mGuiWin.mUiRoot, "BG");

			// Runs after the BG lookup, because both buttons are searched for under BG.
			addEventHandle();
		}

		public override void onShow()
		{
			base.onShow();
		}

		public override void onHide ()
		{
			base.onHide ();
		}

		public override void onExit ()
		{
			base.onExit ();
		}

		protected void addEventHandle()
		{
			UtilApi.addEventHandle(BG,"Confirm_Btn",new UnityEngine.Events.UnityAction(this.onOKBtnClk));
			UtilApi.addEventHandle(BG,"Cancel_Btn",new UnityEngine.Events.UnityAction(this.onCancelBtnClk));
		}

		protected void onOKBtnClk()
		{
			if (UtilApi.isAndroidPlatform())
			{	
				UtilApi.openURL(Ctx.mInstance.mConfig.mDownloadCommonURL);
			}
			else if(UtilApi.isIOSPlatform())
			{
				ObjectCBridge.openAppleStoreURLCS();
			}
			exit ();
		}

		protected void onCancelBtnClk()
		{
			Ctx.mInstance.mAutoUpdateSys.onUpdateEnd();
			exit ();
		}
	}

}
