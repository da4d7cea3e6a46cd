// Stand-in for the screenshot-share sheet: the screen is read at the end of the frame, as on a phone,
// and what is shared is printed with its share type.
using System;
using UnityEngine;

namespace AppAdvisory.SharingSystem {
	public enum ShareType { Native }

	public class VSSHARE {
		public static VSSHARE self = new VSSHARE();
		public static string customShareText;
		public static bool haveScreenshotAvailable;
		public static event Action<Texture2D> OnScreenshotTaken;
		public bool useCustomShareText;
		static bool shotAsked;

		static VSSHARE() {
			Application.endOfFrame += () => {
				if (!shotAsked) return;
				shotAsked = false;
				haveScreenshotAvailable = true;
				Console.WriteLine("screenshot taken");
				if (OnScreenshotTaken != null) OnScreenshotTaken(new Texture2D());
			};
		}

		public static void DOTakeScreenShot() { shotAsked = true; }

		public static void DOHideScreenshotIcon() { }

		public static void DOOpenScreenshotButton() { Console.WriteLine("screenshot button shown"); }

		public static void DOShareScreenshot(string text, ShareType shareType) { Console.WriteLine("share " + shareType + ": " + text); }
	}
}
