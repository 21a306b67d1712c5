using System.Collections.Generic;

public class GaldarenRoutine
{
	// The URLs that have been downloaded. Nothing in this project downloads, so it stays empty
	// until a downloader records one.
	public static HashSet<string> downloadedURLs = new HashSet<string>();
	
	public static bool IsDownloaded(string url)
	{
		return downloadedURLs.Contains(url);
	}
}
