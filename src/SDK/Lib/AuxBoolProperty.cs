/*
 * Derives from AuxPropertyBase and overrides init and dispose with empty bodies, adding no
 * behavior.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib
{
    public class AuxBoolProperty:AuxPropertyBase
    {
        public  AuxBoolProperty() 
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
