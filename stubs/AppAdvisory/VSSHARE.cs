// Stand-in for AppAdvisory's VSSHARE (screenshot and share): prints what it would do.
using UnityEngine;

namespace AppAdvisory.SharingSystem
{
    public class VSSHARE : MonoBehaviour
    {
        public static void DOTakeScreenShot() { Debug.Log("[VSSHARE] take a screenshot"); }
        public static void DOShare() { Debug.Log("[VSSHARE] share the screenshot"); }
        public static void DOOpenScreenshotButton() { Debug.Log("[VSSHARE] open the screenshot button"); }
        public static void DOOnclickedOnIconScreenshot() { Debug.Log("[VSSHARE] show the screenshot"); }
    }
}
