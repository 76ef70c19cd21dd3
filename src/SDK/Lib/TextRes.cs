/*
 * Text resource whose constructor only sets its resource type.
 */
using UnityEngine;
using LuaInterface;

namespace SDK.Lib
{
    public class TextRes : TextResBase
    {
        public TextRes() : base()
        {
            mInsResType = InsResType.eTextRes;
        }
    }
}
