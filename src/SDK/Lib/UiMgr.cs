/*
 * Builds a tree of canvases and layers under one root with an orthographic camera, then loads
 * forms by id. A form first gets a script object, found by its registered type name, and is stored
 * at once; its view then loads sync or async through a per-form loader. The load callback parents
 * the view into the form's canvas and layer and shows it or keeps it hidden. Three dictionaries
 * keyed by form id hold the attributes, the live forms and their loaders. init must run before any
 * load, since it creates the layers and the attribute table.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 界面管理：按 UIFormId 加载界面的视图，用 mScriptDynLoad 创建它的脚本，挂到画布的层下，驱动界面的生命周期
    /// </summary>
    public class UiMgr
    {
        /// <summary>
        /// Filled only by addAttr; a form with no entry here is never loaded.
        /// </summary>
        protected MDictionary<UIFormId, UIAttrItem> mId2AttrDic;
        /// <summary>
        /// A form is put here before its view has loaded, so being in this table does not mean
        /// being ready.
        /// </summary>
        protected MDictionary<UIFormId, Form> mId2FormDic;
        /// <summary>
        /// Holds the loader that is current for each form; the load callback compares against it to
        /// drop results that are no longer wanted.
        /// </summary>
        protected MDictionary<UIFormId, AuxUIPrefabLoader> mId2LoaderDic;
        protected GameObject mUiRootGo;
        protected GameObject[] mCanvasGoArr;
        /// <summary>
        /// Indexed [canvas, layer]; both enum values cast to int must be below eCanvas_Total and
        /// eMaxLayer.
        /// </summary>
        protected GameObject[,] mLayerGoArr;

        public UiMgr()
        {
            mId2AttrDic = new MDictionary<UIFormId, UIAttrItem>();
            mId2FormDic = new MDictionary<UIFormId, Form>();
            mId2LoaderDic = new MDictionary<UIFormId, AuxUIPrefabLoader>();
        }

        public void init()
        {
            // 三个画布，每个画布六层
            mUiRootGo = new GameObject("UIRoot");
            mCanvasGoArr = new GameObject[(int)UICanvasId.eCanvas_Total];
            mLayerGoArr = new GameObject[(int)UICanvasId.eCanvas_Total, (int)UILayerId.eMaxLayer];

            for (int canvasIdx = 0; canvasIdx < (int)UICanvasId.eCanvas_Total; ++canvasIdx)
            {
                // 画布同屏幕大小，中心在屏幕中心，世界坐标即屏幕坐标
                GameObject canvasGo = new GameObject(((UICanvasId)canvasIdx).ToString());
                RectTransform canvasTrans = canvasGo.AddComponent<RectTransform>();
                // The size is read from the screen once, here; getCanvasSize later returns this
                // stored size, e.g. 1920 x 1080.
                canvasTrans.sizeDelta = new Vector2(Screen.width, Screen.height);
                // Half the screen size puts the centre of a 1920 x 1080 canvas at (960, 540), so
                // the canvas's local coordinates match screen pixels.
                canvasTrans.localPosition = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0.0f);
                // enableCanvasBlockRaycast later reads this CanvasGroup, so every canvas must have
                // one.
                canvasGo.AddComponent<CanvasGroup>();
                UtilApi.SetParent(canvasGo, mUiRootGo, false);
                mCanvasGoArr[canvasIdx] = canvasGo;

                for (int layerIdx = 0; layerIdx < (int)UILayerId.eMaxLayer; ++layerIdx)
                {
                    GameObject layerGo = new GameObject(((UILayerId)layerIdx).ToString());
                    UtilApi.SetParent(layerGo, canvasGo, false);
                    // Each layer fills its canvas; a layer created later draws above the earlier
                    // ones because it is a later sibling.
                    stretch(layerGo);
                    mLayerGoArr[canvasIdx, layerIdx] = layerGo;
                }
            }

            // 界面相机
            GameObject cameraGo = new GameObject("UICamera");
            Camera uiCamera = cameraGo.AddComponent<Camera>();
            uiCamera.orthographic = true;
            // Only the depth buffer is cleared, so the UI draws over whatever other cameras have
            // already drawn.
            uiCamera.clearFlags = CameraClearFlags.Depth;
            UtilApi.SetParent(cameraGo, mUiRootGo, false);
            Ctx.mInstance.mCamSys.setUGuiCamera(uiCamera);

            addAttr(UIFormId.eUIJoyStick, "UI/UIJoyStick/UIJoyStick.prefab", "Game.UI.UIJoyStick", UICanvasId.eFirstCanvas, UILayerId.eBtmLayer);
            addAttr(UIFormId.eUIChatPanel, "UI/UIChatPanel/UIChatPanel.prefab", "Game.UI.UIChatPanel", UICanvasId.eFirstCanvas, UILayerId.eSecondLayer);
            addAttr(UIFormId.eUIMailPanel, "UI/UIMailPanel/UIMailPanel.prefab", "Game.UI.UIMailPanel", UICanvasId.eFirstCanvas, UILayerId.eSecondLayer);
            addAttr(UIFormId.eUIAppDownload, "UI/UIAppDownload/UIAppDownload.prefab", "Game.UI.UIAppDownload", UICanvasId.eFirstCanvas, UILayerId.eTopLayer);
            addAttr(UIFormId.eUIGameLoadingPanel, "UI/UIGameLoadingPanel/UIGameLoadingPanel.prefab", "Game.UI.UIGameLoadingPanel", UICanvasId.eFirstCanvas, UILayerId.eForthLayer);
            addAttr(UIFormId.eUIGuideHighlightMask, "UI/UIGuideHighlightMask/UIGuideHighlightMask.prefab", "Game.UI.UIGuideHighlightMask", UICanvasId.eFirstCanvas, UILayerId.eThirdLayer);
            addAttr(UIFormId.eUIProfilerInfo, "UI/UIProfilerInfo/UIProfilerInfo.prefab", "Game.UI.UIProfilerInfo", UICanvasId.eSecondCanvas, UILayerId.eTopLayer);
            // The type names passed to addAttr must match these registrations, or getScriptObject
            // cannot create the script.
            registerScriptTypes();
        }

        // 框架自己的界面的脚本
        protected void registerScriptTypes()
        {
            Ctx.mInstance.mScriptDynLoad.registerScriptType("Game.UI.UIJoyStick", typeof(Game.UI.UIJoyStick));
            Ctx.mInstance.mScriptDynLoad.registerScriptType("Game.UI.UIAppDownload", typeof(Game.UI.UIAppDownload));
            Ctx.mInstance.mScriptDynLoad.registerScriptType("Game.UI.UIGameLoadingPanel", typeof(Game.UI.UIGameLoadingPanel));
            Ctx.mInstance.mScriptDynLoad.registerScriptType("Game.UI.UIGuideHighlightMask", typeof(Game.UI.UIGuideHighlightMask));
            Ctx.mInstance.mScriptDynLoad.registerScriptType("Game.UI.UIProfilerInfo", typeof(Game.UI.UIProfilerInfo));
        }

        protected void addAttr(UIFormId formId, string prefabPath, string scriptTypeName, UICanvasId canvasId, UILayerId layerId)
        {
            // Setting the same id again replaces the earlier attributes.
            mId2AttrDic[formId] = new UIAttrItem(prefabPath, scriptTypeName, canvasId, layerId);
        }

        // 铺满父对象
        protected void stretch(GameObject go)
        {
            // A new empty GameObject has only a Transform, so a RectTransform is added when none
            // is there.
            RectTransform rectTrans = go.GetComponent<RectTransform>() ?? go.AddComponent<RectTransform>();
            rectTrans.anchorMin = Vector2.zero;
            rectTrans.anchorMax = Vector2.one;
            rectTrans.sizeDelta = Vector2.zero;
            // Anchors from 0 to 1 with zero size delta and zero offset make the rect the same size
            // and place as its parent.
            rectTrans.anchoredPosition = Vector2.zero;
        }

        public Form getForm(UIFormId formId)
        {
            // loadAndShow and loadForm treat a null result from this lookup as a form that is not
            // loaded.
            return mId2FormDic[formId];
        }

        // 没加载就加载后显示，加载过就显示
        public void loadAndShow(UIFormId formId, bool isSyncLoad)
        {
            // A form whose view is still loading is already in the table, so a repeat call goes to
            // showForm, which acts only once the form reports isReady.
            if (null == mId2FormDic[formId])
            {
                loadForm(formId, isSyncLoad);
            }
            else
            {
                showForm(formId);
            }
        }

        public void loadForm(UIFormId formId, bool isSyncLoad)
        {
            UIAttrItem attrItem = mId2AttrDic[formId];
            Form form = null;

            // An id that is already in the table creates no new script, so a repeat call starts no
            // second load.
            if (null != attrItem && null == mId2FormDic[formId])
            {
                form = Ctx.mInstance.mScriptDynLoad.getScriptObject(attrItem.mScriptTypeName) as Form;
            }

            if (null != form)
            {
                form.mId = formId;
                // The form is stored before its view loads so that repeat calls see it, and so
                // that the callback can find it by id.
                mId2FormDic[formId] = form;
                form.onInit();

                AuxUIPrefabLoader loader = new AuxUIPrefabLoader();
                loader.setFormId(formId);
                // Replacing the loader entry makes the callback of any older loader for this id
                // fail its check in onFormPrefabLoaded.
                mId2LoaderDic[formId] = loader;

                if (isSyncLoad)
                {
                    loader.syncLoad(attrItem.mPrefabPath, onFormPrefabLoaded);
                }
                else
                {
                    loader.asyncLoad(attrItem.mPrefabPath, onFormPrefabLoaded);
                }
            }
            else if (null == mId2FormDic[formId])
            {
                Ctx.mInstance.mLogSys.error(string.Format("UiMgr::loadForm, no script for form {0}", formId));
            }
        }

        protected void onFormPrefabLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            AuxUIPrefabLoader loader = dispObj as AuxUIPrefabLoader;
            UIFormId formId = loader.getFormId();
            Form form = mId2FormDic[formId];
            GameObject go = loader.getGameObject();

            // Drops the result if the form was exited or its loader was replaced while loading; in
            // both cases this loader is no longer the table's entry.
            if (null == form || mId2LoaderDic[formId] != loader)
            {
                return;
            }

            if (null == go)
            {
                // 视图加载失败，界面作废
                Ctx.mInstance.mLogSys.error(string.Format("UiMgr::onFormPrefabLoaded, view of form {0} failed to load", formId));
                // Removing both entries lets a later loadForm start over from the script; onExit
                // is not called for this form.
                mId2FormDic.remove(formId);
                mId2LoaderDic.remove(formId);
                loader.dispose();
                return;
            }

            UIAttrItem attrItem = mId2AttrDic[formId];
            // Passing false keeps the view's local values, and stretch then makes it fill the
            // target layer.
            UtilApi.SetParent(go, mLayerGoArr[(int)attrItem.mCanvasId, (int)attrItem.mLayerId], false);
            stretch(go);
            form.mGuiWin.mUiRoot = go;
            // The view root is set before onReady so that the form can reach its view there.
            form.onReady();

            if (form.isHideOnCreate())
            {
                // The form is ready but hidden; a later showForm turns it on.
                go.SetActive(false);
            }
            else
            {
                showForm(formId);
            }
        }

        public void showForm(UIFormId formId)
        {
            Form form = mId2FormDic[formId];

            // Does nothing while the view is still loading or when the form is already visible, so
            // onShow runs once for each time it is shown.
            if (null != form && form.isReady() && !form.IsVisible())
            {
                // The view is turned on before onShow so that the form's show code works on an
                // active hierarchy.
                form.mGuiWin.mUiRoot.SetActive(true);
                form.onShow();
            }
        }

        public void hideForm(UIFormId formId)
        {
            Form form = mId2FormDic[formId];

            if (null != form && form.IsVisible())
            {
                // onHide runs while the view is still active, before it is turned off.
                form.onHide();
                form.mGuiWin.mUiRoot.SetActive(false);
            }
        }

        // 界面 mExitMode 为 false 时只隐藏，isForce 为 true 时总是销毁
        public void exitForm(UIFormId formId, bool isForce = false)
        {
            Form form = mId2FormDic[formId];

            if (null != form)
            {
                if (!form.getExitMode() && !isForce)
                {
                    hideForm(formId);
                }
                else
                {
                    // Hiding first gives onHide its call before onExit.
                    hideForm(formId);
                    // The form is removed before onExit, so a lookup made from inside onExit
                    // already finds no form.
                    mId2FormDic.remove(formId);
                    form.onExit();

                    AuxUIPrefabLoader loader = mId2LoaderDic[formId];
                    mId2LoaderDic.remove(formId);
                    if (null != loader)
                    {
                        // Disposing the loader here stops a load that is still running from
                        // reaching this form, since the entry is gone as well.
                        loader.dispose();
                    }
                    if (null != form.mGuiWin.mUiRoot)
                    {
                        UtilApi.Destroy(form.mGuiWin.mUiRoot);
                        form.mGuiWin.mUiRoot = null;
                    }
                }
            }
        }

        public Vector2 getCanvasSize(UICanvasId canvasId)
        {
            // The canvas has centred default anchors, so its rect is its size delta, the screen
            // size taken in init.
            RectTransform rectTrans = mCanvasGoArr[(int)canvasId].GetComponent<RectTransform>();
            return new Vector2(rectTrans.rect.width, rectTrans.rect.height);
        }

        // false 时画布上的界面收不到点击
        public void enableCanvasBlockRaycast(UICanvasId canvasId, bool value)
        {
            // With false, no graphic on the canvas receives raycasts, including those on every
            // layer under it.
            mCanvasGoArr[(int)canvasId].GetComponent<CanvasGroup>().blocksRaycasts = value;
        }
    }
}
