/*
 * Empty linked-list node type deriving from GObject, with only a constructor.
 */
namespace SDK.Lib
{
		public class MLinkedListNode:GObject
		{
			public MLinkedListNode()
			{
			}
		}
}
