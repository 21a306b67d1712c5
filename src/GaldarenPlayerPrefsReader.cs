/*
 * Decodes the Base64 string stored at the settings' PlayerPrefs path into a memory stream, with
 * trailing zero bytes trimmed off.
 */
using System;
using System.IO;
using UnityEngine;

public class GaldarenPlayerPrefsReader : GaldarenReader
{
	public GaldarenPlayerPrefsReader(ES2Settings settings)
	{
		this.settings = settings;
		this.reader = new BinaryReader(CreateStream());
	}
	
	private Stream CreateStream()
	{
		// A missing key gives an empty string, so the stream is empty and the trim is skipped.
		MemoryStream s = new MemoryStream(Convert.FromBase64String(PlayerPrefs.GetString(settings.filenameData.playerPrefsPath)));
		// While the last byte is 0, trim it.
		if(s.Length > 0)
		{
			s.Position = s.Length-1;
			// Zeros are cut one at a time from the end; for example 5,0,0 becomes 5.
			while(s.ReadByte() == 0)			
			{			
				s.SetLength(s.Length-1);
				s.Position = s.Length-1;
			}		
		}
		return s;
	}
}
