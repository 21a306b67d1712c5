/*
 * Opens a BinaryReader over the file at the settings' file path, chosen by optimize mode.
 */
using System.IO;
using UnityEngine;

public class GaldarenFileReader : GaldarenReader
{
	public GaldarenFileReader(ES2Settings settings)
	{		
		this.settings = settings;
        reader = new BinaryReader(CreateStream());        
	}
	
	private Stream CreateStream()
	{
		// Fast loads every byte into memory up front; otherwise the reader reads the file on disk
		// directly.
		if(settings.optimizeMode == ES2.OptimizeMode.Fast)
			return new MemoryStream(File.ReadAllBytes(settings.filenameData.filePath));		
		else
            return new FileStream(settings.filenameData.filePath, FileMode.Open);
	}
}
