/*
 * Empty linked-list type deriving from GObject, with only a constructor.
 */
using UnityEngine;


namespace SDK.Lib
{
    public class MLinkedList : GObject
	{
		public MLinkedList ()
			{

			}
    }

}
