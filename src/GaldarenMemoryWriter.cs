/*
 * Writes only into an in-memory stream; Save and SaveRaw do nothing, so the bytes stay there.
 */
using System.IO;

public class GaldarenMemoryWriter : GaldarenWriter
{
	public GaldarenMemoryWriter()
	{
        writer = new BinaryWriter(new MemoryStream());
		settings = new ES2Settings(string.Empty);
	}
	
	public override void Save()
	{
		// Nothing, used internally.
	}
	
	public override void SaveRaw()
	{
		// Nothing, used internally.
	}
}
