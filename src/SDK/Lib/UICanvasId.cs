/*
 * Three canvases valued zero to two; eCanvas_Total, three, counts them.
 */
namespace SDK.Lib
{
	public enum UICanvasId
	{
		eFirstCanvas = 0,
        eSecondCanvas,
        eHudCanvas,
		eCanvas_Total,
	}
}
