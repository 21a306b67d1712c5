using System;
using System.IO;
using System.Linq;
using UnityEngine;

public class GaldarenPlayerPrefsWriter : GaldarenWriter
{
	public GaldarenPlayerPrefsWriter(ES2Settings settings)
	{
        writer = new BinaryWriter(new MemoryStream());		
		this.settings = settings;
	}	
	
	/// <summary>
	/// Header and body are joined before encoding; Append joins them onto the stored bytes and
	/// encodes the whole again.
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
	/// Appends by joining the stored bytes and the new ones and encoding them once, so the key stays
	/// one Base64 string.
	/// </summary>
	public void AppendRaw(byte[] bytes)
	{
		if(PlayerPrefs.HasKey(settings.filenameData.playerPrefsPath))
		{
			SaveRaw(Convert.FromBase64String(PlayerPrefs.GetString(settings.filenameData.playerPrefsPath)).Concat(bytes).ToArray());
		}
		else
		{
			SaveRaw(bytes);
		}
	}
}
