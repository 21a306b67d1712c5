using System;
using System.Collections.Generic;

/// <summary>
/// How and where one call saves or loads. It starts from ES2GlobalSettings, and the parameters of
/// its identifier override those defaults.
/// </summary>
public class ES2Settings
{
	public ES2.SaveLocation saveLocation = ES2GlobalSettings.defaultSaveLocation;
	public ES2.SaveMode saveMode = ES2GlobalSettings.defaultSaveMode;
	public ES2.OptimizeMode optimizeMode = ES2GlobalSettings.defaultOptimizeMode;
	public bool encrypt = false;
	public string password = ES2GlobalSettings.defaultPassword;
	public bool saveNormals = true;
	public bool saveUV = true;
	public bool saveUV2 = true;
	public bool saveTangents = true;
	public ES2FilenameData filenameData;
	
	public ES2Settings() : this(string.Empty){}
	
	public ES2Settings(string identifier)
	{
		SetIdentifier(identifier);
	}
	
	/// <summary>
	/// A copy of these settings for the identifier given; this object is left as it was.
	/// </summary>
	public ES2Settings Clone(string identifier)
	{
		ES2Settings copy = (ES2Settings)MemberwiseClone();
		copy.SetIdentifier(identifier);
		return copy;
	}
	
	private void SetIdentifier(string identifier)
	{
		filenameData = new ES2FilenameData(identifier);
		foreach(KeyValuePair<string, string> parameter in filenameData.parameters)
		{
			string value = parameter.Value;
			switch(parameter.Key)
			{
				case "savelocation": saveLocation = (ES2.SaveLocation)Enum.Parse(typeof(ES2.SaveLocation), value, true); break;
				case "savemode": saveMode = (ES2.SaveMode)Enum.Parse(typeof(ES2.SaveMode), value, true); break;
				case "encrypt": encrypt = bool.Parse(value); break;
				case "password": password = value; break;
				case "savenormals": saveNormals = bool.Parse(value); break;
				case "savetangents": saveTangents = bool.Parse(value); break;
				case "saveuv": saveUV = bool.Parse(value); break;
				case "saveuv2": saveUV2 = bool.Parse(value); break;
			}
		}
	}
}
