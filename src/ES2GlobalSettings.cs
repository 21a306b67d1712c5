/// <summary>
/// The defaults that every new ES2Settings starts from.
/// </summary>
public class ES2GlobalSettings
{
	public static ES2.SaveLocation defaultSaveLocation = ES2.SaveLocation.File;
	public static ES2.SaveMode defaultSaveMode = ES2.SaveMode.Overwrite;
	public static ES2.OptimizeMode defaultOptimizeMode = ES2.OptimizeMode.Fast;
	public static string defaultPassword = "COJAvL5MWQQBNoN";
	// The size of the chunks that LowMemory mode copies to file.
	public static int defaultBufferSize = 4096;
}
