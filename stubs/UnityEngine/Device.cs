// Stands in for UnityEngine's device features the share helper uses: the clipboard and screen capture (no rendering: a blank image file).
using System.IO;

namespace UnityEngine
{
    public partial class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }

    public static partial class ScreenCapture
    {
        // A relative file name lands in persistentDataPath, as on a device.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), new byte[0]);
        }
    }
}
