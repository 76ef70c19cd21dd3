/*
 * Label helper that finds its self object by path under a parent and binds the Text component on
 * it. setText always stores the string. onSelfChanged writes the stored string into each newly
 * bound Text, so text set before a Text is found appears once one is.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib
{
    /// <summary>
    /// 文本：没有挂上 Text 前设置的文字，挂上时再显示
    /// </summary>
    public class AuxLabel : AuxWindow
    {
        protected Text mText;
        protected string mTextStr;

        public AuxLabel(LabelStyleID styleId)
            : base()
        {
            // Starts empty so onSelfChanged never writes null into a Text before setText is
            // called.
            mTextStr = string.Empty;
        }

        public AuxLabel(GameObject pntGo, string path, LabelStyleID styleId)
            : this(styleId)
        {
            setSelfGo(pntGo, path);
        }

        public void setSelfGo(GameObject pntGo, string path)
        {
            mPntGo = pntGo;
            selfGo = UtilApi.TransFindChildByPObjAndPath(pntGo, path);
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();
            mText = UtilApi.getComByP<Text>(mSelfGo);
            setText(mTextStr);
        }

        public void setText(string value)
        {
            mTextStr = value;
            if (null != mText)
            {
                mText.text = value;
            }
        }

        public override void dispose()
        {
            mText = null;
            // Clearing selfGo before base.dispose makes onSelfChanged run with no self object
            // before the placeholder is destroyed.
            selfGo = null;
            base.dispose();
        }
    }
}
