// Stand-in for the device-gallery screenshot plug-in: no device or renderer here, so the picture is an empty file.
using System;
using System.Collections;
using System.IO;

public static class ScreenshotManager {
	public static event Action ScreenshotFinishedSaving;

	public static IEnumerator Save(string fileName, string albumName, bool callback)
	{
		yield return null;
		string dir = Path.Combine(AppContext.BaseDirectory, albumName);
		Directory.CreateDirectory(dir);
		File.WriteAllBytes(Path.Combine(dir, fileName + ".png"), new byte[0]);
		if(callback && ScreenshotFinishedSaving != null) ScreenshotFinishedSaving();
	}
}
