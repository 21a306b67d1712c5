/*
 * Each save call turns its identifier into an ES2Settings: a new one from the global defaults, or
 * a copy of the settings passed in. It then picks a file or PlayerPrefs writer through
 * GaldarenWriter.Create, lets a delegate buffer the body, calls Save, and disposes the writer.
 * Load calls build settings the same way and hand them to GaldarenLoad, and Exists hands them to
 * GaldarenFile. Delete alone passes the identifier string through unparsed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The save and load calls. An identifier names a file or PlayerPrefs key, optionally a tag in it,
/// and parameters; a call given an ES2Settings applies the identifier to a copy of it.
/// </summary>
public class ES2
{
	public enum SaveLocation { File, PlayerPrefs }
	public enum SaveMode { Overwrite, Append }
	public enum OptimizeMode { Fast, LowMemory }
	// None is a single value.
	public enum CollectionType : byte { None, Array, List, Dictionary, Stack }
	
	/// <summary>
	/// The identifier alone decides where data goes: "player.txt?tag=pos" and "player.txt/pos" both
	/// give the file player.txt under Application.persistentDataPath with tag "pos", and adding
	/// "?savelocation=PlayerPrefs" switches to the PlayerPrefs writer.
	/// </summary>
	public static void Save<T>(T data, string identifier)
	{
		Save(new ES2Settings(identifier), writer => writer.Write(data));
	}
	
	public static void Save<T>(T data, string identifier, ES2Settings settings)
	{
		// Clone leaves the caller's settings unchanged, so parameters in this identifier, such as
		// encrypt=true, affect this call only.
		Save(settings.Clone(identifier), writer => writer.Write(data));
	}
	
	public static void Save<T>(T[] data, string identifier)
	{
		Save(new ES2Settings(identifier), writer => writer.WriteArray(data));
	}
	
	public static void Save<T>(T[] data, string identifier, ES2Settings settings)
	{
		Save(settings.Clone(identifier), writer => writer.WriteArray(data));
	}
	
	/// <summary>
	/// The dictionary, list and stack overloads take no ES2Settings, so only the defaults and the
	/// identifier's parameters apply.
	/// </summary>
	public static void Save<TKey, TValue>(Dictionary<TKey, TValue> data, string identifier)
	{
		Save(new ES2Settings(identifier), writer => writer.WriteDictionary(data));
	}
	
	public static void Save<T>(List<T> data, string identifier)
	{
		Save(new ES2Settings(identifier), writer => writer.WriteList(data));
	}
	
	public static void Save<T>(Stack<T> data, string identifier)
	{
		Save(new ES2Settings(identifier), writer => writer.WriteStack(data));
	}
	
	// Writes the bytes as they are, with no header: they must already be in the saved format.
	public static void SaveRaw(TextAsset data, string identifier)
	{
		using(GaldarenWriter writer = GaldarenWriter.Create(new ES2Settings(identifier)))
		{
			writer.WriteRaw(data.bytes);
			writer.SaveRaw();
		}
	}
	
	/// <summary>
	/// The delegate runs before Save so that the body is buffered first. If it throws, for instance
	/// because the type has no key in ES2Keys, Save is never called and the using block still
	/// closes the writer.
	/// </summary>
	private static void Save(ES2Settings settings, Action<GaldarenWriter> write)
	{
		using(GaldarenWriter writer = GaldarenWriter.Create(settings))
		{
			write(writer);
			writer.Save();
		}
	}
	
	public static T Load<T>(string identifier)
	{
		return GaldarenLoad.Load<T>(new ES2Settings(identifier));
	}
	
	public static void Load<T>(string identifier, T component) where T : Component
	{
		GaldarenLoad.Load<T>(new ES2Settings(identifier), component);
	}
	
	public static void Load<T>(string identifier, T component, ES2Settings settings) where T : Component
	{
		GaldarenLoad.Load<T>(settings.Clone(identifier), component);
	}
	
	public static T[] LoadArray<T>(string identifier)
	{
		return GaldarenLoad.LoadArray<T>(new ES2Settings(identifier));
	}
	
	public static void LoadArray<T>(string identifier, T[] components) where T : Component
	{
		GaldarenLoad.LoadArray<T>(new ES2Settings(identifier), components);
	}
	
	public static T[] LoadAll<T>(string identifier)
	{
		return GaldarenLoad.LoadAll<T>(new ES2Settings(identifier));
	}
	
	public static T[][] LoadAllArray<T>(string identifier)
	{
		return GaldarenLoad.LoadAllArray<T>(new ES2Settings(identifier));
	}
	
	public static Dictionary<TKey, TValue> LoadDictionary<TKey, TValue>(string identifier)
	{
		return GaldarenLoad.LoadDictionary<TKey, TValue>(new ES2Settings(identifier));
	}
	
	public static List<T> LoadList<T>(string identifier)
	{
		return GaldarenLoad.LoadList<T>(new ES2Settings(identifier));
	}
	
	public static Stack<T> LoadStack<T>(string identifier)
	{
		return GaldarenLoad.LoadStack<T>(new ES2Settings(identifier));
	}
	
	public static void Delete(string identifier)
	{
		// Unlike the other calls, no ES2Settings is built here, so the raw identifier, parameters
		// and all, reaches GaldarenFile.
		GaldarenFile.Delete(identifier);
	}
	
	public static bool Exists(string identifier)
	{
		return GaldarenFile.Exists(new ES2Settings(identifier));
	}
}
