/*
 * Maps effect ids to UI particle effects shown over a raw image. There are two effect types, each
 * in its own keyed list, and `isUsePlane1` decides which list every method uses.
 * `setRawImageAndCamera` must register an id before `playUIEffect` can play it. `stopUIEffect`
 * stops every registered effect and empties the list, so ids have to be registered again
 * afterwards.
 */
using System;
using System.Linq;
using UnityEngine;

namespace SDK.Lib
{
    public class UI3DEffectMgr
    {
        private MKeyIndexList<int, UIShurikenEffect> m_UIEffect_1_List                  = new MKeyIndexList<int, UIShurikenEffect>();
        private MKeyIndexList<int, UIShurikenEffectUseCamera> m_UIEffect_2_List         = new MKeyIndexList<int, UIShurikenEffectUseCamera>();
        
        /// <summary>
        /// Selects the `UIShurikenEffect` list when true and the camera-based list when false;
        /// nothing in this class changes it from true.
        /// </summary>
        private bool isUsePlane1 = true;
        public UI3DEffectMgr()
        {
        }

        public void setRawImageAndCamera(GameObject rawgo,int effectid)
        {
            if(isUsePlane1)
            {
                // Creates the effect the first time an id is seen; later calls reuse it and only
                // reapply the raw image, placement and layer.
                if (!m_UIEffect_1_List.ContainsKey(effectid))
                {
                    UIShurikenEffect uiEffect = new UIShurikenEffect();
                    m_UIEffect_1_List.add(effectid, uiEffect);
                }
                // Places the effect at local position zero with scale 400 by 400 by 1 on the "UI"
                // layer.
                m_UIEffect_1_List.value(effectid).setRawImageAndCamera(rawgo, new Vector3(0, 0, 0), new Vector3(400, 400, 1), "UI");
            }
            else
            {
                if (!m_UIEffect_2_List.ContainsKey(effectid))
                {
                    UIShurikenEffectUseCamera uiEffect = new UIShurikenEffectUseCamera();
                    m_UIEffect_2_List.add(effectid, uiEffect);
                }
                m_UIEffect_2_List.value(effectid).setRawImageAndCamera(rawgo, new Vector3(-60, 60, 0), new Vector3(0, 0, 0.5f), new Vector3(1, 1, 1), "UI3D", 26,true, 1, 0.8f, 60);

            }
        }

        public void playUIEffect(int effectid)
        {
            if (isUsePlane1)
            {
                // Ids not registered through `setRawImageAndCamera` are silently ignored.
                if (m_UIEffect_1_List.ContainsKey(effectid))
                {
                    m_UIEffect_1_List.value(effectid).play(effectid);
                }
            }
            else
            {
                if (m_UIEffect_2_List.ContainsKey(effectid))
                {
                    m_UIEffect_2_List.value(effectid).play(effectid);
                }
            }
        }

        public void stopUIEffect()
        {
            if (isUsePlane1)
            {
                // Walks the list by position, from index 0 to the count taken before the loop, and
                // stops each effect.
                for (int i = m_UIEffect_1_List.Count(), c = 0; c < i; c++)
                {
                    m_UIEffect_1_List.get(c).stop();
                }
                // Clearing drops every id, so a later play needs a new `setRawImageAndCamera` for
                // that id.
                m_UIEffect_1_List.clear();
            }
            else
            {
                for (int i = m_UIEffect_2_List.Count(), c = 0; c < i; c++)
                {
                    m_UIEffect_2_List.get(c).stop();
                }
                m_UIEffect_2_List.clear();
            }
        }
    }

}
