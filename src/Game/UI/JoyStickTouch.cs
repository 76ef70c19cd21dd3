/*
 * Turns drag events on the joystick into hero movement. Ending the drag stops the hero and clears
 * the sent-move flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SDK.Lib;

namespace Game.UI
{
    /// <summary>
    /// 摇杆上的拖动：主角朝拖动的方向走，松开时停下
    /// </summary>
    public class JoyStickTouch : MonoBehaviour, IDragHandler, IEndDragHandler
    {
        public void OnDrag(PointerEventData eventData)
        {
            // The direction is the pointer's offset from where the press started.
            Ctx.mInstance.mPlayerData.mHeroData.moveForwardByOrient(eventData.position - eventData.pressPosition);
        }

        // 停下后清掉已发移动的标记，下次拖动再发（同 ShareData.getIsUnlockedTeamGame）
        public void OnEndDrag(PointerEventData eventData)
        {
            Ctx.mInstance.mPlayerData.mHeroData.stopMove();
            Ctx.mInstance.mPlayerData.mHeroData.setIsSendMoveCmd(false);
        }
    }
}
