/*
 * Dispatch callback that receives an event argument together with a uint unique id.
 */
namespace SDK.Lib
{
	public delegate void MEventDispatchAction<T>(T arg1, uint uniqueId);
}
