/*
 * Registers and unregisters LoadProgressItem objects with the inherited tick manager through
 * addObject and removeObject, adding no logic of its own.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class LoadProgressMgr : TickObjectNoPriorityMgr, INoOrPriorityObject
    {
        public LoadProgressMgr() : base()
        {

        }

        public void addProgress(LoadProgressItem item)
        {
            addObject(item);
        }

        public void removeProgress(LoadProgressItem item)
        {
            removeObject(item);
        }
    }
}
