/*
 * Layers run bottom to top, zero to five; eMaxLayer, six, is their count.
 */
namespace SDK.Lib
{
	public enum UILayerId
	{
		eBtmLayer,

		eFirstLayer,
		eSecondLayer,
		eThirdLayer,

        eForthLayer,
		
		eTopLayer,

		eMaxLayer,
	}
}
