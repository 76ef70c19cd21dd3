/*
 * Hosts a guide overlay built on a HighlightMask. On ready, it attaches the mask to the root's
 * MaskPanel child, sized to the root rect and tinted half-transparent black. Callers then swap the
 * highlighted widget through the two change methods.
 */
using UnityEngine;
using SDK.Lib;

namespace Game.UI
{
    public class GuideHighlightMaskCV 
    {
        public static string MaskPanel = "MaskPanel";
    }

	public class UIGuideHighlightMask : Form 
	{
		public GameObject mMaskPanelActor = null;
		public HighlightMask mGuideHighlightMask = null;

        public UIGuideHighlightMask() 
        {
            
        }

        public override void onInit()
        {
            // Both settings are applied before base.onInit.
            setExitMode(false);
            setHideOnCreate(true);
            
            base.onInit();
        }

        public override void onShow()
        {
            base.onShow();
        }

        public override void onReady()
        {
            base.onReady();
            this.attachWidget();
        }

 		public override void onHide() 
		{
			base.onHide();
		}

		public override void onExit()
		{
            base.onExit();
		}

		protected void attachWidget()
		{
            mMaskPanelActor = UtilApi.TransFindChildByPObjAndPath(mGuiWin.mUiRoot, GuideHighlightMaskCV.MaskPanel);
			// Adds a new HighlightMask component each time this runs on the found child.
			mGuideHighlightMask = mMaskPanelActor.AddComponent<HighlightMask>();
            mGuideHighlightMask.setOuterWidget(UtilApi.GetComponent<RectTransform>(mGuiWin.mUiRoot));
            mGuideHighlightMask.setVertexColor( new Color(0.0f, 0.0f, 0.0f, 0.5f) );
		}

		public void changeInnerWidgetByGo( GameObject go )
		{
			// A null argument is ignored. mGuideHighlightMask is null until attachWidget runs in
			// onReady, so call this only after the form is ready.
			if ( null != go )
			{
                mGuideHighlightMask.setInnerWidget( UtilApi.GetComponent<RectTransform>(go) );
                mGuideHighlightMask.commitInvalidMesh(); 
			}
		}
		
		public void changeInnerWidgetByTrans( RectTransform trans )
		{
			if ( null != trans )
			{
                mGuideHighlightMask.setInnerWidget( trans );
                mGuideHighlightMask.commitInvalidMesh(); 
			}
		}

		
	}
}
