// Stand-in for the phone's share sheet (MobileNative): prints the text that it would share with the screenshot.
public static class MobileNative {
	public static void ShareScreenshot(string text) {
		UnityEngine.Debug.Log ("Share screenshot: " + text);
	}
}
