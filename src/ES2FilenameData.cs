using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// An identifier taken apart: "folder/name.ext?tag=t&amp;param=value", or "name.ext/tag". A path ending
/// in "/" is a folder; relative paths go under Application.persistentDataPath.
/// </summary>
public class ES2FilenameData
{
	public string fullString;
	public string tag = string.Empty;
	public string filePath;
	public string directoryPath;
	public string playerPrefsPath;
	// Parameter names in lower case, so that they are case-insensitive; values as given.
	public Dictionary<string, string> parameters = new Dictionary<string, string>();
	
	public ES2FilenameData(string identifier)
	{
		fullString = identifier;
		string path = identifier;
		int query = identifier.IndexOf('?');
		if(query >= 0)
		{
			path = identifier.Substring(0, query);
			foreach(string parameter in identifier.Substring(query + 1).Split('&'))
			{
				int equals = parameter.IndexOf('=');
				if(equals > 0)
					parameters[parameter.Substring(0, equals).ToLowerInvariant()] = parameter.Substring(equals + 1);
			}
		}
		
		// In "name.ext/tag" the part after a file name with an extension is a tag.
		int slash = path.LastIndexOf('/');
		if(!IsURL() && slash > 0 && slash < path.Length - 1 && Path.HasExtension(path.Substring(0, slash)) && !Path.HasExtension(path.Substring(slash + 1)))
		{
			tag = path.Substring(slash + 1);
			path = path.Substring(0, slash);
		}
		if(parameters.ContainsKey("tag"))
			tag = parameters["tag"];
		
		playerPrefsPath = path;
		filePath = Path.Combine(Application.persistentDataPath, path);
		directoryPath = IsFolder() ? filePath : Path.GetDirectoryName(filePath);
	}
	
	public bool HasTag()
	{
		return tag != string.Empty;
	}
	
	public bool IsFolder()
	{
		return playerPrefsPath.EndsWith("/");
	}
	
	public bool IsFile()
	{
		return playerPrefsPath != string.Empty && !IsFolder() && !IsURL();
	}
	
	public bool IsURL()
	{
		return fullString.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || fullString.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
	}
}
