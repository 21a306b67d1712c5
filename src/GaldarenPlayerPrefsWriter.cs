using System;
using System.IO;
using UnityEngine;

public class GaldarenPlayerPrefsWriter : GaldarenWriter
{
	public GaldarenPlayerPrefsWriter(ES2Settings settings)
	{
        writer = new BinaryWriter(new MemoryStream());		
		this.settings = settings;
	}	
	
	/// <summary>
	/// Header and body are joined before encoding; Append concatenates Base64 text onto the stored
	/// string.
	/// </summary>
	public override void Save()
	{		
        byte[] newHeader = GenerateHeader();

        MemoryStream byteStream = writer.BaseStream as MemoryStream;
        // Deleting the old key applies only to tagged saves that already exist; otherwise the
        // entry is replaced whole.
        if (settings.saveMode == ES2.SaveMode.Overwrite && settings.filenameData.HasTag() && PlayerPrefs.HasKey(settings.filenameData.playerPrefsPath))
        {
            if (!Delete())
                settings.saveMode = ES2.SaveMode.Append;
        }

        MemoryStream headerStream = new MemoryStream();
        headerStream.Write(newHeader, 0, newHeader.Length);
        headerStream.Write(byteStream.ToArray(), 0, (int)byteStream.Position);        

        if (settings.saveMode == ES2.SaveMode.Append)
            AppendRaw(headerStream.ToArray());
        else
            SaveRaw(headerStream.ToArray());

        headerStream.Close();
    }
	
	public override void SaveRaw()
	{		
        SaveRaw((writer.BaseStream as MemoryStream).ToArray());
	}
	
	public void SaveRaw(byte[] bytes)
	{
		// Save the bytes.
		PlayerPrefs.SetString(settings.filenameData.playerPrefsPath, Convert.ToBase64String(bytes));	
	}
	
	public void SaveRaw(string bytes)
	{
		// Save the bytes.
		PlayerPrefs.SetString(settings.filenameData.playerPrefsPath, bytes);	
	}
	
	/// <summary>
	/// Appends by joining the Base64 strings, so earlier and new bytes stay in one entry.
	/// </summary>
	public void AppendRaw(byte[] bytes)
	{
		if(PlayerPrefs.HasKey(settings.filenameData.playerPrefsPath))
		{
			SaveRaw(PlayerPrefs.GetString(settings.filenameData.playerPrefsPath) + Convert.ToBase64String(bytes));
		}
		else
		{
			SaveRaw(bytes);
		}
	}
}
