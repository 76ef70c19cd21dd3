/*
 * Derives from AuxPropertyBase; its constructor, init and dispose all have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib
{
    public class AuxIntProperty:AuxPropertyBase
    {
        public AuxIntProperty() 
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
