using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GaldarenLoad
{
	/// <summary>
	/// Reads every entry in order, each wrapped in a header and footer, so all entries must hold
	/// type T.
	/// </summary>
	public static T[] LoadAll<T>(ES2Settings settings)
	{
		using (GaldarenReader reader = GaldarenReader.Create(settings))
		{
			List<T> list = new List<T>();
			while(reader.Next())
			{
				// Read the header.
				reader.ReadHeader(ES2Keys.KeysFromType(typeof(T)));
				// Add it to the list.
				list.Add(reader.Read<T>());
				// Read the footer.
				reader.ReadFooter();
			}
			
			return list.ToArray();
		}
	}

	public static T Load<T>(ES2Settings settings)
	{
		using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			// Scan to our tag.
			reader.ScanToTag();
			// Read the header.
			reader.ReadHeader(ES2Keys.KeysFromType(typeof(T)));
			
			// On a type mismatch the header read is expected to throw before any value is read.
			return reader.Read<T>();
		}
	}
	
	/// <summary>
	/// Fills an existing component in place instead of creating a new one.
	/// </summary>
	public static void Load<T>(ES2Settings settings, T data)
		where T:UnityEngine.Component
	{
		using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			// Scan to our tag.
			reader.ScanToTag();
			
			// Read the header.
			reader.ReadHeader(ES2Keys.KeysFromType(typeof(T)));
			
			// Read the component.
			reader.Read<T>(data);
		}
	}
	
	public static T[] LoadArray<T>(ES2Settings settings)
	{
		using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			// Scan to our tag.
			reader.ScanToTag();
			
			// Read the header
			reader.ReadHeader((byte)ES2Keys.KeyFromType(typeof(T)), (byte)ES2.CollectionType.Array);
			
			// Read the array.
			return reader.ReadArray<T>();
		}
	}
		
	public static void LoadArray<T>(ES2Settings settings, T[] data)
		where T:UnityEngine.Component
	{
		using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			// Scan to our tag.
			reader.ScanToTag();
			
			// Read the header
			reader.ReadHeader((byte)ES2Keys.KeyFromType(typeof(T)), (byte)ES2.CollectionType.Array);
			
			// Copy the array so we don't lose any references.			
			T[] arrayCopy = new T[data.Length];
			for(int i=0; i<data.Length; ++i)
				arrayCopy[i] = data[i];
			
			// Read the array.
			reader.ReadArray<T>(arrayCopy);
		}
	}
	
	public static T[][] LoadAllArray<T>(ES2Settings settings)
	{
        using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			List<T[]> list = new List<T[]>();
			while(reader.Next())
			{
				// Read the header
				reader.ReadHeader((byte)ES2Keys.KeyFromType(typeof(T)), (byte)ES2.CollectionType.Array);
				// Add the array to our list.
				list.Add(reader.ReadArray<T>());
				// Read the footer.
				reader.ReadFooter();
			}
			
			return list.ToArray();
		}
	}

	public static Dictionary<TKey, TValue> LoadDictionary<TKey, TValue>(ES2Settings settings)
	{
        using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			// Scan to our tag.
			reader.ScanToTag();
			// Read the header.
			reader.ReadHeader((byte)ES2Keys.KeyMaskType.IValue, (byte)ES2.CollectionType.Dictionary);
			// Read the dictionary.
			return reader.ReadDictionary<TKey, TValue>();
		}
	}
	
	public static List<T> LoadList<T>(ES2Settings settings)
	{
		using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			// Scan to our tag.
			reader.ScanToTag();
			// Read the header.
			reader.ReadHeader((byte)ES2Keys.KeyFromType(typeof(T)), (byte)ES2.CollectionType.List);
			// Read the list.
			return reader.ReadList<T>();
		}
	}
	
	public static Stack<T> LoadStack<T>(ES2Settings settings)
	{
		using (GaldarenReader reader = GaldarenReader.Create(settings))
        {
			// Scan to our tag.
			reader.ScanToTag();
			// Read the header.
			reader.ReadHeader((byte)ES2Keys.KeyFromType(typeof(T)), (byte)ES2.CollectionType.Stack);
			// Read the stack.
			return reader.ReadStack<T>();
		}
	}
}
