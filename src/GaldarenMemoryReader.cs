/*
 * Reads from a supplied byte array, with settings built from an empty identifier.
 */
using System.IO;

public class GaldarenMemoryReader : GaldarenReader
{
	public GaldarenMemoryReader(byte[] bytes)
	{
        reader = new BinaryReader(new MemoryStream(bytes));
		settings = new ES2Settings(string.Empty);
	}
}
