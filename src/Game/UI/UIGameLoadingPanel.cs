/*
 * Drives a loading screen whose progress bar runs around a rounded rectangle in nine segments,
 * with a key marker and a percent label following the bar's tip. Progress comes from the
 * auto-update file group's progress events, from the update-end event (which forces 100), or from
 * a test timer or button. Every path goes through setProcess, which stores the value in a static
 * field and redraws only once onReady has cached the child widgets. When the game box and
 * resources are both flagged loaded and the percent is 100, a two-second fade-out timer runs and
 * then exits the form. onExit unregisters the handlers and starts the login calls.
 */
using UnityEngine;
using UnityEngine.UI;
using SDK.Lib;
using Game.Login;
namespace Game.UI
{
	public class UIGameLoadingPanel:Form
	{
        /// <summary>
        /// Static, so the value is shared by all instances and survives a panel being recreated;
        /// onReady redraws from it and checkAllEndAndExit compares it with 100.
        /// </summary>
        private static int percent = 0;
        
        /// <summary>
        /// Cumulative segment boundaries built in onInit: 0, 11, 20, 29, 38, 61, 70, 79, 88, 100.
        /// Segment i covers (percents[i], percents[i+1]], except that segment 0 also includes 0,
        /// giving nine segments.
        /// </summary>
        private float[] percents;

        private GameObject loadingPanel;
        private Image BG;

        private AuxLabel inner_errormsg = new AuxLabel(LabelStyleID.eLSID_None);
        /// <summary>
        /// Eight images that only fideout touches, fading them with the rest of the panel.
        /// </summary>
        private Image[] o_1_1_image = new Image[8];

        /// <summary>
        /// Allocated in onInit rather than at declaration, so onInit must run before onReady fills
        /// it through SetO_3_1_Rect.
        /// </summary>
        private RectTransform[] o_3_1 = null;
        private Image[] o_3_1_image = new Image[9];
        private RectTransform inner_Rect;
        private Image inner_Image;
        private Image inner_logo_Image;
        private GameObject inner_warning_Text;

        /// <summary>
        /// For each segment, o_2_1_M holds the mask parent and o_2_1 the bar image inside it. The
        /// straight segments scale the parent and inversely scale the child, and the corners rotate
        /// them in opposite directions. o_2_1_M_go is used to hide finished segments.
        /// </summary>
        private GameObject[] o_2_1_M_go = new GameObject[9];
        private RectTransform[] o_2_1_M = new RectTransform[9];
        private RectTransform[] o_2_1 = new RectTransform[9];
        private Image key_Image;
        private RectTransform key_Rect;
        protected AuxLabel key_process = new AuxLabel(LabelStyleID.eLSID_None);
        private RectTransform key_process_Rect;

        /// <summary>
        /// Key marker positions for the four corner arcs, one entry per whole percent of a 9-point
        /// corner segment; setCircleProcess reads entry curpercent - 1.
        /// </summary>
        private Vector2[] right_bottom_pos = new Vector2[9];
        private Vector2[] right_top_pos = new Vector2[9];
        private Vector2[] left_top_pos = new Vector2[9];
        private Vector2[] left_bottom_pos = new Vector2[9];

        /// <summary>
        /// Fade-out timer started by checkAllEndAndExit; stopFadeOutTimer sets the field to null.
        /// </summary>
        private DaoJiShiTimer timer = new DaoJiShiTimer();
        private DaoJiShiTimer process_test_timer = new DaoJiShiTimer();

        /// <summary>
        /// Subscribes at construction, before onInit and onReady, so events can arrive before the
        /// widgets exist; setProcess guards against that with isReady. onExit removes exactly these
        /// three handlers.
        /// </summary>
        public UIGameLoadingPanel()
        {
            Ctx.mInstance.mGlobalDelegate.mGameBoxLoadedDispatch.addEventHandle(null, this.onGameBoxLoaded, 0, null, null, 0);//增加游戏包加载本地包成功后的回调
            Ctx.mInstance.mAutoUpdateSys.getUpdateEndDispatch().addEventHandle(null, onAutoUpdateEnd, 0, null, null, 0);//增加游戏热更新结束的回调

            Ctx.mInstance.mAutoUpdateSys.getFileGroup().addProgressHandle(null, this.onProgressHandle);
            key_process.setText("0M/0M");
        }

        public override void onInit()
        {
            base.onInit();
            o_3_1 = new RectTransform[9];

            // The widths 11+9+9+9+23+9+9+9+12 sum to 100, so percents[9] is 100 and every percent
            // from 0 to 100 falls in exactly one segment.
            percents = new float[10];
            percents[0] = 0;
            percents[1] = percents[0] + 11.0f;
            percents[2] = percents[1] + 9.0f;
            percents[3] = percents[2] + 9.0f;
            percents[4] = percents[3] + 9.0f;
            percents[5] = percents[4] + 23.0f;
            percents[6] = percents[5] + 9.0f;
            percents[7] = percents[6] + 9.0f;
            percents[8] = percents[7] + 9.0f;
            percents[9] = percents[8] + 12.0f;

            //位置坐标
            right_bottom_pos[0] = new Vector2(467.0f, -300.0f);
            right_bottom_pos[1] = new Vector2(500.0f, -296.0f);
            right_bottom_pos[2] = new Vector2(524.0f, -285.0f);
            right_bottom_pos[3] = new Vector2(548.0f, -270.0f);
            right_bottom_pos[4] = new Vector2(565.0f, -249.0f);
            right_bottom_pos[5] = new Vector2(577.0f, -222.0f);
            right_bottom_pos[6] = new Vector2(580.0f, -194.0f);
            right_bottom_pos[7] = new Vector2(579.0f, -165.0f);
            right_bottom_pos[8] = new Vector2(580.0f, -141.0f);

            right_top_pos[0] = new Vector2(580.0f, 199.0f);
            right_top_pos[1] = new Vector2(579.0f, 218.0f);
            right_top_pos[2] = new Vector2(563.0f, 252.0f);
            right_top_pos[3] = new Vector2(544.0f, 273.0f);
            right_top_pos[4] = new Vector2(524.0f, 289.0f);
            right_top_pos[5] = new Vector2(495.0f, 299.0f);
            right_top_pos[6] = new Vector2(467.0f, 305.0f);
            right_top_pos[7] = new Vector2(442.0f, 303.0f);
            right_top_pos[8] = new Vector2(421.0f, 301.0f);

            left_top_pos[0] = new Vector2(-473.0f, 301.0f);
            left_top_pos[1] = new Vector2(-497.0f, 298.0f);
            left_top_pos[2] = new Vector2(-526.0f, 287.0f);
            left_top_pos[3] = new Vector2(-546.0f, 271.0f);
            left_top_pos[4] = new Vector2(-560.0f, 254.0f);
            left_top_pos[5] = new Vector2(-574.0f, 224.0f);
            left_top_pos[6] = new Vector2(-579.0f, 196.0f);
            left_top_pos[7] = new Vector2(-579.0f, 164.0f);
            left_top_pos[8] = new Vector2(-577.0f, 140.0f);

            left_bottom_pos[0] = new Vector2(-574.0f, -197.0f);
            left_bottom_pos[1] = new Vector2(-573.0f, -224.0f);
            left_bottom_pos[2] = new Vector2(-563.0f, -248.0f);
            left_bottom_pos[3] = new Vector2(-544.0f, -271.0f);
            left_bottom_pos[4] = new Vector2(-523.0f, -289.0f);
            left_bottom_pos[5] = new Vector2(-497.0f, -300.0f);
            left_bottom_pos[6] = new Vector2(-470.0f, -303.0f);
            left_bottom_pos[7] = new Vector2(-447.0f, -303.0f);
            left_bottom_pos[8] = new Vector2(-418.0f, -301.0f);
        }

        public override void onShow()
        {
            base.onShow();
        }

        public override void onReady()
        {
            base.onReady();
            // loadingPanel must be found first, because the three SetO_* helpers and the inner and
            // key lookups all search beneath it.
            loadingPanel = UtilApi.TransFindChildByPObjAndPath(mGuiWin.mUiRoot, "LoadingPanel");
            
            SetO_1_1_Image();            
            SetO_3_1_Rect();
            SetO_2_1_Rect();

            BG = mGuiWin.mUiRoot.GetComponent<Image>();
            GameObject innergo = UtilApi.TransFindChildByPObjAndPath(loadingPanel, "inner");
            inner_Rect = innergo.GetComponent<RectTransform>();
            inner_Image = innergo.GetComponent<Image>();
            inner_logo_Image = UtilApi.TransFindChildByPObjAndPath(innergo, "Logo").GetComponent<Image>();
            inner_warning_Text = UtilApi.TransFindChildByPObjAndPath(innergo, "Text");
            inner_errormsg.setSelfGo(innergo, "errormsg");

            GameObject keygo = UtilApi.TransFindChildByPObjAndPath(loadingPanel, "key");
            key_Image = keygo.GetComponent<Image>();
            key_Rect = keygo.GetComponent<RectTransform>();
            key_process.setSelfGo(keygo, "process_text");
            key_process_Rect = UtilApi.TransFindChildByPObjAndPath(keygo, "process_text").GetComponent<RectTransform>();


            // Redraws the stored static percent, catching up on progress received before the
            // widgets were cached.
            setProcess(percent);
        }

        /// <summary>
        /// Drives the bar from 0 to 100 over five seconds with 0.1-second ticks, without real
        /// download data.
        /// </summary>
        protected void startProgressTimer()
        {
            process_test_timer.setTotalTime(5.0f);
            process_test_timer.mInternal = 0.1f;
            process_test_timer.setFuncObject(OnPrecessTestTick);
            process_test_timer.startTimer();
        }

        protected void stopProgressTimer()
        {
            // The field is set to null after stopping, so a second call does nothing.
            if (null != process_test_timer)
            {
                process_test_timer.stopTimer();
                process_test_timer = null;
            }
        }

        protected void startFadeOutTimer()
        {
            // The two-second total matches the divisor in fideout, so alpha runs from 1 down to 0.
            timer.setTotalTime(2.0f);
            timer.mInternal = 0.1f;
            timer.setFuncObject(OnTick);
            timer.startTimer();
        }
        protected void stopFadeOutTimer()
        {
            if (null != timer)
            {
                timer.stopTimer();
                timer = null;
            }
        }
    /// <summary>
    /// fideout treats all eight images alike, so the slot order here has no visual effect.
    /// </summary>
    void SetO_1_1_Image()
    {
        GameObject o_1_1_go = UtilApi.TransFindChildByPObjAndPath(loadingPanel, "O_1_1");
        o_1_1_image[0] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_6").GetComponent<Image>();
        o_1_1_image[1] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_5").GetComponent<Image>();
        o_1_1_image[2] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_4").GetComponent<Image>();
        o_1_1_image[3] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_3").GetComponent<Image>();
        o_1_1_image[4] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_2").GetComponent<Image>();
        o_1_1_image[5] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_1").GetComponent<Image>();
        o_1_1_image[6] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_8").GetComponent<Image>();
        o_1_1_image[7] = UtilApi.TransFindChildByPObjAndPath(o_1_1_go, "o_1_7").GetComponent<Image>();
    }
    /// <summary>
    /// Fills slot i with both the RectTransform and the Image of the same child, in the same child
    /// order that SetO_2_1_Rect uses (the _R child first, the _L child last).
    /// </summary>
    void SetO_3_1_Rect()
    {
        GameObject o_3_1_go = UtilApi.TransFindChildByPObjAndPath(loadingPanel, "O_3_1");
        o_3_1[0] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_6_R").GetComponent<RectTransform>();
        o_3_1_image[0] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_6_R").GetComponent<Image>();
        o_3_1[1] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_5").GetComponent<RectTransform>();
        o_3_1_image[1] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_5").GetComponent<Image>();
        o_3_1[2] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_4").GetComponent<RectTransform>();
        o_3_1_image[2] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_4").GetComponent<Image>();
        o_3_1[3] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_3").GetComponent<RectTransform>();
        o_3_1_image[3] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_3").GetComponent<Image>();
        o_3_1[4] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_2").GetComponent<RectTransform>();
        o_3_1_image[4] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_2").GetComponent<Image>();
        o_3_1[5] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_1").GetComponent<RectTransform>();
        o_3_1_image[5] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_1").GetComponent<Image>();
        o_3_1[6] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_8").GetComponent<RectTransform>();
        o_3_1_image[6] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_8").GetComponent<Image>();
        o_3_1[7] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_7").GetComponent<RectTransform>();
        o_3_1_image[7] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_7").GetComponent<Image>();
        o_3_1[8] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_6_L").GetComponent<RectTransform>();
        o_3_1_image[8] = UtilApi.TransFindChildByPObjAndPath(o_3_1_go, "o_3_6_L").GetComponent<Image>();

    }
    /// <summary>
    /// For each slot, stores the ..._M object and its rect, plus the bar child under it. The slot
    /// must equal the percents segment index, because setCurentProcess addresses all three arrays
    /// by that index.
    /// </summary>
    void SetO_2_1_Rect()
    {
        GameObject o_2_1_go = UtilApi.TransFindChildByPObjAndPath(loadingPanel, "O_2_1");

        GameObject o_2_1_M_0 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_6_R_M");
        o_2_1_M_go[0] = o_2_1_M_0;
        o_2_1_M[0] = o_2_1_M_0.GetComponent<RectTransform>();
        o_2_1[0] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_0, "o_2_6_R").GetComponent<RectTransform>();

        GameObject o_2_1_M_1 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_5_M");
        o_2_1_M_go[1] = o_2_1_M_1;
        o_2_1_M[1] = o_2_1_M_1.GetComponent<RectTransform>();
        o_2_1[1] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_1, "o_2_5").GetComponent<RectTransform>();

        GameObject o_2_1_M_2 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_4_M");
        o_2_1_M_go[2] = o_2_1_M_2;
        o_2_1_M[2] = o_2_1_M_2.GetComponent<RectTransform>();
        o_2_1[2] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_2, "o_2_4").GetComponent<RectTransform>();

        GameObject o_2_1_M_3 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_3_M");
        o_2_1_M_go[3] = o_2_1_M_3;
        o_2_1_M[3] = o_2_1_M_3.GetComponent<RectTransform>();
        o_2_1[3] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_3, "o_2_3").GetComponent<RectTransform>();

        GameObject o_2_1_M_4 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_2_M");
        o_2_1_M_go[4] = o_2_1_M_4;
        o_2_1_M[4] = o_2_1_M_4.GetComponent<RectTransform>();
        o_2_1[4] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_4, "o_2_2").GetComponent<RectTransform>();

        GameObject o_2_1_M_5 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_1_M");
        o_2_1_M_go[5] = o_2_1_M_5;
        o_2_1_M[5] = o_2_1_M_5.GetComponent<RectTransform>();
        o_2_1[5] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_5, "o_2_1").GetComponent<RectTransform>();

        GameObject o_2_1_M_6 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_8_M");
        o_2_1_M_go[6] = o_2_1_M_6;
        o_2_1_M[6] = o_2_1_M_6.GetComponent<RectTransform>();
        o_2_1[6] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_6, "o_2_8").GetComponent<RectTransform>();

        GameObject o_2_1_M_7 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_7_M");
        o_2_1_M_go[7] = o_2_1_M_7;
        o_2_1_M[7] = o_2_1_M_7.GetComponent<RectTransform>();
        o_2_1[7] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_7, "o_2_7").GetComponent<RectTransform>();

        GameObject o_2_1_M_8 = UtilApi.TransFindChildByPObjAndPath(o_2_1_go, "o_2_6_L_M");
        o_2_1_M_go[8] = o_2_1_M_8;
        o_2_1_M[8] = o_2_1_M_8.GetComponent<RectTransform>();
        o_2_1[8] = UtilApi.TransFindChildByPObjAndPath(o_2_1_M_8, "o_2_6_L").GetComponent<RectTransform>();

    }
    /// <summary>
    /// Clamps values above 100 and stores the result in the static field even when not ready; only
    /// the drawing waits for isReady. Values below 0 are not clamped, and getCurentPerIndex maps
    /// them to segment 0.
    /// </summary>
    void setProcess(int percent)
    {
        if (percent > 100)
            percent = 100;
        UIGameLoadingPanel.percent = percent;
        if (isReady())
        {
            int index = getCurentPerIndex(percent);
            setCurentProcess(index, percent);
        }
    }

    /// <summary>
    /// Linear search over the boundaries. Example: 11 gives index 0, 12 gives index 1 and 100 gives
    /// index 8. A value outside 0..100 matches no branch and returns 0.
    /// </summary>
    int getCurentPerIndex(int percent)
    {
        int index = 0;
        if (percent >= percents[0] && percent <= percents[1])
        {
            index = 0;
        }
        else if (percent > percents[1] && percent <= percents[2])
        {
            index = 1;
        }
        else if (percent > percents[2] && percent <= percents[3])
        {
            index = 2;
        }
        else if (percent > percents[3] && percent <= percents[4])
        {
            index = 3;
        }
        else if (percent > percents[4] && percent <= percents[5])
        {
            index = 4;
        }
        else if (percent > percents[5] && percent <= percents[6])
        {
            index = 5;
        }
        else if (percent > percents[6] && percent <= percents[7])
        {
            index = 6;
        }
        else if (percent > percents[7] && percent <= percents[8])
        {
            index = 7;
        }
        else if (percent > percents[8] && percent <= percents[9])
        {
            index = 8;
        }
        return index;
    }

    void setCurentProcess(int index, int percent)
    {
        // Hides the mask objects of all earlier segments. Nothing here shows them again, so a
        // lower value after a higher one does not restore them.
        for (int i = 0; i < index; ++i)
        {
            o_2_1_M_go[i].SetActive(false);
        }
        // Segments 0, 4 and 8 are the bottom and top edges, 2 and 6 the right and left sides, and
        // 1, 3, 5 and 7 the corner arcs.
        if (index == 0 || index == 4 || index == 8)
        {
            setHorProcess(index, percent);
        }
        else if (index == 2 || index == 6)
        {
            setVerProcess(index, percent);
        }
        else
        {
            setCircleProcess(index, percent);
        }
        setPercentText(index, percent);

        // Reaching 100 hides the warning text; this happens only when ready, because setProcess
        // skips this method otherwise.
        if (percent >= 100)
            loadSucceed();
    }

    void setHorProcess(int index, int percent)
    {
        // Example: percent 5 in segment 0 gives length 11, ratio 0.4545, mask scale 0.5455 and bar
        // scale 1.833, so the child's combined scale stays 1 while the mask shrinks. Below a 0.05
        // mask ratio, the bar is scaled to 0 instead of to a very large inverse.
        float length = percents[index + 1] - percents[index];
        float curpercent = percent - percents[index];
        float ratio = curpercent / length;
        float mask_bar_ratio = 1.0f - ratio;
        float img_scale = 10.0f;
        if (mask_bar_ratio < 0.05f)
        {
            img_scale = 0.0f;
        }
        else
        {
            img_scale = 1.0f / mask_bar_ratio;
        }
        o_2_1_M[index].localScale = new Vector3(mask_bar_ratio, 1, 1);
        o_2_1[index].localScale = new Vector3(img_scale, 1, 1);
        // Segment 0 moves the key along the bottom from x 0 to 431, and segment 8 moves it from
        // -432 to 0. Segment 4 moves it along the top from 431 to -432, turned 180 degrees.
        if (index == 0)
        {
            float x = ratio * 431.0f;
            key_Rect.localPosition = new Vector3(x, -300.0f, 0);
            key_Rect.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else if (index == 8)
        {
            float x = -432.0f + ratio * 432.0f;//底部左侧加上这个坐标
            key_Rect.localPosition = new Vector3(x, -300.0f, 0);
            key_Rect.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            float x = ratio * 863.0f;
            x = 431.0f - x;
            key_Rect.localPosition = new Vector3(x, 300.0f, 0);
            key_Rect.localRotation = Quaternion.Euler(0, 0, 180);
        }
    }

    void setVerProcess(int index, int percent)
    {
        float length = percents[index + 1] - percents[index];
        float curpercent = percent - percents[index];
        float ratio = curpercent / length;
        float mask_bar_ratio = 1.0f - ratio;
        float img_scale = 10.0f;
        if (mask_bar_ratio < 0.05f)
        {
            img_scale = 0.0f;
        }
        else
        {
            img_scale = 1.0f / mask_bar_ratio;
        }
        // Uses the same inverse-scale scheme as setHorProcess, but on the y axis.
        o_2_1_M[index].localScale = new Vector3(1, mask_bar_ratio, 1);
        o_2_1[index].localScale = new Vector3(1, img_scale, 1);

        // Each side is 311 units long and centred at 0. On the right (segment 2) the key climbs
        // from y -155.5 to 155.5 at x 576; on the left (segment 6) it descends from 155.5 to
        // -155.5 at x -576.
        if (index == 2)
        {
            float y = ratio * 311.0f;
            float halfEdgeLength = 311 * 0.5f;
            y = y - halfEdgeLength;
            key_Rect.localPosition = new Vector3(576, y, 0.0f);
            key_Rect.localRotation = Quaternion.Euler(0, 0, 90);
        }
        else
        {
            float y = ratio * 311.0f;
            float halfEdgeLength = 311 * 0.5f;
            y = y - halfEdgeLength;
            y = -y;
            key_Rect.localPosition = new Vector3(-576, y, 0.0f);
            key_Rect.localRotation = Quaternion.Euler(0, 0, 270);
        }
    }

    void setCircleProcess(int index, int percent)
    {
        float length = percents[index + 1] - percents[index];
        float curpercent = percent - percents[index];

        // Each corner sweeps 90 degrees over its 9-point segment; for example, percent 15 in
        // segment 1 gives curpercent 4 and angle 40. The child turns by -angle, so the bar image
        // keeps its orientation while the mask turns.
        float ratio = 90.0f / length;
        float angle = ratio * curpercent;
        o_2_1_M[index].localRotation = Quaternion.Euler(0, 0, angle);
        o_2_1[index].localRotation = Quaternion.Euler(0, 0, -angle);
        float x = 0;
        float y = 0;

        // Percent is an integer strictly above the segment's lower bound, so curpercent is 1..9
        // and key is 0..8, inside the 9-entry position tables; percent 15 reads
        // right_bottom_pos[3].
        int key = (int)(curpercent - 1);
        // Corners add offsets of 0, 90, 180 and 270 degrees, joining the straight segments' fixed
        // rotations of 0, 90, 180 and 270. The key therefore turns steadily from 0 to 360 degrees
        // around the track.
        if (index == 1)
        {
            angle = angle % 360;
            x = right_bottom_pos[key].x;
            y = right_bottom_pos[key].y;
        }
        if (index == 3)
        {
            angle = angle % 360 + 90;
            x = right_top_pos[key].x;
            y = right_top_pos[key].y;
        }
        if (index == 5)
        {
            angle = angle % 360 + 180;
            x = left_top_pos[key].x;
            y = left_top_pos[key].y;
        }
        if (index == 7)
        {
            angle = angle % 360 + 270;
            x = left_bottom_pos[key].x;
            y = left_bottom_pos[key].y;
        }
        key_Rect.localRotation = Quaternion.Euler(0, 0, angle);
        key_Rect.localPosition = new Vector3(x, y, 0);

    }

    void setPercentText(int index, int percent)
    {
        // Segments 3 to 6 get a 180-degree label rotation inside the key, which itself is turned
        // between 90 and 270 degrees there.
        if (index >= 3 && index <= 6)
        {
            //底部右侧以下都要倒立文字
            key_process_Rect.localRotation = Quaternion.Euler(0, 0, 180); ;
        }
        else
        { 
            key_process_Rect.localRotation = Quaternion.Euler(0, 0, 0); ;
        }
        // onProgressHandle may overwrite this text right away with the file group's description.
        key_process.setText(percent + "%");
    }

    void loadSucceed()
    {
        inner_warning_Text.SetActive(false);
    } 


        private void OnTick( TimerItemBase e, uint uniqueId )
        {
            float lefttime = timer.getLeftRunTime();
            float runtime = timer.getRunTime();
            // Fades before checking the end, so the final tick applies an alpha of 0 or below and
            // then exits.
            fideout(lefttime);

            if (lefttime <= 0.0f)
            {
                exit();
            }
        }

        private void fideout(float lefttime)
        {
            if (isReady())
            {
                // Example: 1.0 second left gives alpha 0.5.
                float alpha = lefttime / 2.0f;
                BG.color = new Color(1.0f, 1.0f, 1.0f, alpha);
                inner_Image.color = new Color(1.0f, 1.0f, 1.0f, alpha);
                key_Image.color = new Color(1.0f, 1.0f, 1.0f, alpha);
                inner_logo_Image.color = new Color(1.0f, 1.0f, 1.0f, alpha);
                // The loop bounds match the array sizes of 9 and 8.
                for (int i = 0; i < 9; ++i)
                {
                    o_3_1_image[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
                }
                for (int i = 0; i < 8; ++i)
                {
                    o_1_1_image[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
                }
            }
        }

        private void roateinner(float runtime)
        {
            float angle = 4.5f;//每秒转动角度
            // Works out to 45 degrees per second of runtime about both the X and Y axes; for
            // example, runtime 2 gives 90.
            angle = angle * runtime * 10;
            inner_Rect.localRotation = Quaternion.Euler(angle, angle, 0);
        }


        public override void onHide()
		{
			base.onHide();
		}

        
        /// <summary>
        /// Records that the game box loaded, then tries to finish. If the resource flag or the 100
        /// percent is still pending, nothing happens until a later event.
        /// </summary>
        protected void onGameBoxLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            if (MacroDef.ENABLE_LOG)
                Ctx.mInstance.mLogSys.log(string.Format("UIGameLoadingPanel::onGameBoxLoaded, this.isGameBoxLoaded = {0}, this.isProcessDone = {1}", Ctx.mInstance.mCommonData.isResourceLoaded(), true), LogTypeId.eLogAutoUpdate);

            Ctx.mInstance.mCommonData.setGameBoxLoaded(true);
            checkAllEndAndExit();
        }


        protected void onAutoUpdateEnd(IDispatchObject dispObj, uint uniqueId)
        {
            if (MacroDef.ENABLE_LOG)
                Ctx.mInstance.mLogSys.log(string.Format("UIGameLoadingPanel::onAutoUpdateEnd, this.isGameBoxLoaded = {0}, this.isProcessDone = {1}", Ctx.mInstance.mCommonData.isGameBoxLoaded(), true), LogTypeId.eLogAutoUpdate);

            // Marks resources done and forces the bar to 100 whatever the error code, so a failed
            // update still completes the bar and can start the fade-out.
            Ctx.mInstance.mCommonData.setResourceLoaded(true);

            AutoUpdateErrorCode errorCode = Ctx.mInstance.mAutoUpdateSys.getAutoUpdateErrorCode();
            setProcess(100);

            string text = string.Empty;

            // Only two codes produce a message; the mini-version failure and every other code
            // clear the error label with an empty string.
            switch (errorCode)
            {
                case AutoUpdateErrorCode.eErrorDownloadWebResFailed:
                    //下载资源文件失败。
                    text = "下载 [资源文件] 失败";
                    break;
                case AutoUpdateErrorCode.eErrorDownloadWebVersionMiniFailed:
                    text = string.Empty;
                    break;
                case AutoUpdateErrorCode.eErrorDownloadWebVersionPFailed:
                    //下载版本信息文件失败。
                    text = "下载 [Version_P.txt] 失败";
                    break;
                default:
                    text = string.Empty;
                    break;
            }

            showerrormsg(text);
            checkAllEndAndExit();
        }

        private void showerrormsg(string msg)
        {
            inner_errormsg.setText(msg);
        }

		/// <summary>
		/// Stops both timers, then removes exactly the three handlers the constructor added before
		/// handing off to the login module.
		/// </summary>
		public override void onExit()
		{
            timer.stopTimer();            
            process_test_timer.stopTimer();
            Ctx.mInstance.mGlobalDelegate.mGameBoxLoadedDispatch.removeEventHandle(null, this.onGameBoxLoaded, 0, null, null, 0);
            Ctx.mInstance.mAutoUpdateSys.getUpdateEndDispatch().removeEventHandle(null, onAutoUpdateEnd, 0, null, null, 0);
            Ctx.mInstance.mAutoUpdateSys.getFileGroup().removeProgressHandle(null, this.onProgressHandle);
            // The login calls run only when the login module and its net notify both exist;
            // otherwise only a log line is written.
            if (null != Ctx.mInstance.mLoginModule &&
                null != ((LoginModule)Ctx.mInstance.mLoginModule).mLoginNetNotify)
            {
                if (MacroDef.ENABLE_LOG)
                    Ctx.mInstance.mLogSys.log("UIGameLoadingPanel::onExit, success", LogTypeId.eLogReconnection);

                ((LoginModule)Ctx.mInstance.mLoginModule).mLoginNetNotify.init_GB();

                ((LoginModule)Ctx.mInstance.mLoginModule).mLoginNetNotify.loginGiant();
            }
            else
            {
                if (MacroDef.ENABLE_LOG)
                    Ctx.mInstance.mLogSys.log("UIGameLoadingPanel::onExit, error", LogTypeId.eLogReconnection);
            }

            // These stop the timers again and set both timer fields to null.
            stopProgressTimer();
            stopFadeOutTimer();
            base.onExit();
		}

        /// <summary>
        /// Applies the current value before computing the next one from elapsed time, so the
        /// display lags by one tick; for example, runtime 2.5 gives 50 for the next tick. Once the
        /// time runs out, the value is forced to 100 first.
        /// </summary>
        private void OnPrecessTestTick(TimerItemBase e, uint uniqueId)
        {
            float lefttime = process_test_timer.getLeftRunTime();
            float runtime = process_test_timer.getRunTime();
            if (lefttime <= 0.0f)
                percent = 100;
            setProcess(percent);
            percent = (int)(runtime / 5.0f * 100);
        }

        /// <summary>
        /// Order matters here: setProcess writes "N%" into the label, and then the file group's
        /// description overwrites it.
        /// </summary>
        public void onProgressHandle(IDispatchObject dispObj, uint eventId)
        {                       
            setProcess(Ctx.mInstance.mAutoUpdateSys.getFileGroup().getProgress());//整个游戏的总进度
            key_process.setText(Ctx.mInstance.mAutoUpdateSys.getFileGroup().getProgressDesc());  //单个资源或者集合的进度文本显示

            checkAllEndAndExit();
        }

        /// <summary>
        /// All three conditions must hold: game box loaded, resources loaded, and the static
        /// percent exactly 100. Each caller starts the fade-out timer again whenever they do.
        /// </summary>
        protected void checkAllEndAndExit()
        {
            if (Ctx.mInstance.mCommonData.isGameBoxLoaded() && Ctx.mInstance.mCommonData.isResourceLoaded() && percent == 100)
            {
                startFadeOutTimer(); 
            }
        }

        #region 测试
        /// <summary>
        /// Binds Test_Button under loadingPanel, so onReady must already have run.
        /// </summary>
        protected void addEventHandle()
        {
            UtilApi.addEventHandle(this.loadingPanel, "Test_Button", onTestBtnClk);
        }

        protected void onTestBtnClk()
        {
            // Each click adds one percent, and setProcess caps the value at 100.
            ++percent;
            setProcess(percent);
        }
        #endregion
    }
}
