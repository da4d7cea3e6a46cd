/*
 * On click, sets a custom share text, requests a screenshot, then shares it natively when the
 * screenshot-taken event fires.
 */
using AppAdvisory.SharingSystem;
using UnityEngine;

public class TakeAndSendScreenshotFromScript : MonoBehaviour {
    public void OnClicked() {
        VSSHARE.self.useCustomShareText = true;
        VSSHARE.customShareText = "YOUR TEXT HERE";
        VSSHARE.DOTakeScreenShot();     //taking screenshot to texture 
        // Removing before adding keeps repeated clicks from registering the handler twice.
        VSSHARE.OnScreenshotTaken -= AppAdvisory_SharingSystem_VSSHARE_OnScreenshotTaken;
        VSSHARE.OnScreenshotTaken += AppAdvisory_SharingSystem_VSSHARE_OnScreenshotTaken;
    }
    void AppAdvisory_SharingSystem_VSSHARE_OnScreenshotTaken(Texture2D tex) {
        // Detaches itself, so later screenshots trigger no share until the next click.
        VSSHARE.OnScreenshotTaken -= AppAdvisory_SharingSystem_VSSHARE_OnScreenshotTaken;
        VSSHARE.DOShareScreenshot(VSSHARE.customShareText, ShareType.Native);
    }
}
