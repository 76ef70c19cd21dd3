/*
 * Derives from AuxIntProperty and again overrides init and dispose with empty bodies, adding no
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib
{
    public class AuxRecordIntProperty:AuxIntProperty
    {
        public AuxRecordIntProperty() 
        {
        }

        public override void init()
        {
        }

        public override void dispose()
        {
        }
    }
}
