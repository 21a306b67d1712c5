using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Walks the entries of a file or PlayerPrefs key (their format is described on GaldarenWriter) and
/// reads their values.
/// </summary>
public abstract class GaldarenReader : IDisposable
{
	protected ES2Settings settings;
	protected BinaryReader reader;
	// The reader over the whole file or key, set aside while an encrypted body is read from memory.
	private BinaryReader store;
	internal string entryTag;
	private long entryStart;
	private long entryEnd;
	
	public static GaldarenReader Create(ES2Settings settings)
	{
		if(settings.saveLocation == ES2.SaveLocation.PlayerPrefs)
			return new GaldarenPlayerPrefsReader(settings);
		return new GaldarenFileReader(settings);
	}
	
	/// <summary>
	/// Moves to the next entry and past its tag and length; false when there is none.
	/// </summary>
	public bool Next()
	{
		Restore();
		Stream stream = reader.BaseStream;
		stream.Position = entryEnd;
		if(stream.Position >= stream.Length)
			return false;
		entryStart = entryEnd;
		entryTag = reader.ReadString();
		int length = reader.ReadInt32();
		entryEnd = stream.Position + length;
		return true;
	}
	
	// Moves to the entry with the settings' tag (an untagged entry when there is none).
	public void ScanToTag()
	{
		if(!TagExists(settings.filenameData.tag))
			throw new ES2Exception("There is no entry tagged \"" + settings.filenameData.tag + "\" in \"" + settings.filenameData.fullString + "\".");
	}
	
	// Without a tag, whether there is any data at all.
	public bool TagExists()
	{
		if(!settings.filenameData.HasTag())
			return reader.BaseStream.Length > 0;
		return TagExists(settings.filenameData.tag);
	}
	
	public bool TagExists(string tag)
	{
		while(Next())
		{
			if(entryTag == tag)
				return true;
		}
		return false;
	}
	
	// The whole current entry, as stored.
	internal byte[] ReadEntry()
	{
		reader.BaseStream.Position = entryStart;
		return reader.ReadBytes((int)(entryEnd - entryStart));
	}
	
	/// <summary>
	/// Reads the rest of the header, throwing ES2WrongTypeException unless it holds the key and
	/// collection type given. An encrypted body is decrypted with the settings' password.
	/// </summary>
	public void ReadHeader(params byte[] keys)
	{
		bool encrypted = reader.ReadBoolean();
		byte key = reader.ReadByte();
		byte collectionType = reader.ReadByte();
		if(key != keys[0] || collectionType != keys[1])
			throw new ES2WrongTypeException(Describe(keys[0], keys[1]), Describe(key, collectionType));
		if(encrypted)
		{
			store = reader;
			reader = new BinaryReader(new MemoryStream(Decrypt(store.ReadBytes((int)(entryEnd - 1 - store.BaseStream.Position)), settings.password)));
		}
	}
	
	public void ReadFooter()
	{
		Restore();
		reader.BaseStream.Position = entryEnd - 1;
		reader.ReadByte();
	}
	
	public T Read<T>()
	{
		return (T)ReadValue(ES2Keys.KeyFromType(typeof(T)), null);
	}
	
	public void Read<T>(T component)
	{
		ReadValue(ES2Keys.KeyFromType(typeof(T)), component);
	}
	
	public T[] ReadArray<T>()
	{
		T[] array = new T[reader.ReadInt32()];
		for(int i = 0; i < array.Length; i++)
			array[i] = Read<T>();
		return array;
	}
	
	public void ReadArray<T>(T[] components)
	{
		int count = reader.ReadInt32();
		for(int i = 0; i < count; i++)
			Read<T>(components[i]);
	}
	
	public Dictionary<TKey, TValue> ReadDictionary<TKey, TValue>()
	{
		byte keyKey = reader.ReadByte();
		byte valueKey = reader.ReadByte();
		byte wantedKey = (byte)ES2Keys.KeyFromType(typeof(TKey));
		byte wantedValue = (byte)ES2Keys.KeyFromType(typeof(TValue));
		if(keyKey != wantedKey || valueKey != wantedValue)
			throw new ES2WrongTypeException("Dictionary of " + (ES2Keys.Key)wantedKey + " to " + (ES2Keys.Key)wantedValue, "Dictionary of " + (ES2Keys.Key)keyKey + " to " + (ES2Keys.Key)valueKey);
		Dictionary<TKey, TValue> dictionary = new Dictionary<TKey, TValue>();
		int count = reader.ReadInt32();
		for(int i = 0; i < count; i++)
			dictionary.Add(Read<TKey>(), Read<TValue>());
		return dictionary;
	}
	
	public List<T> ReadList<T>()
	{
		return new List<T>(ReadArray<T>());
	}
	
	// The items were saved from the bottom of the stack up.
	public Stack<T> ReadStack<T>()
	{
		return new Stack<T>(ReadArray<T>());
	}
	
	// A Transform is read into the target given, else into a new GameObject's.
	private object ReadValue(ES2Keys.Key key, object target)
	{
		switch(key)
		{
			case ES2Keys.Key.Byte: return reader.ReadByte();
			case ES2Keys.Key.String: return reader.ReadString();
			case ES2Keys.Key.Int: return reader.ReadInt32();
			case ES2Keys.Key.UInt: return reader.ReadUInt32();
			case ES2Keys.Key.Short: return reader.ReadInt16();
			case ES2Keys.Key.UShort: return reader.ReadUInt16();
			case ES2Keys.Key.Float: return reader.ReadSingle();
			case ES2Keys.Key.Long: return reader.ReadInt64();
			case ES2Keys.Key.Double: return reader.ReadDouble();
			case ES2Keys.Key.Bool: return reader.ReadBoolean();
			case ES2Keys.Key.Vector2: return new Vector2(reader.ReadSingle(), reader.ReadSingle());
			case ES2Keys.Key.Vector3: return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			case ES2Keys.Key.Vector4: return new Vector4(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			case ES2Keys.Key.Color: return new Color(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			case ES2Keys.Key.Quaternion: return new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			case ES2Keys.Key.Transform:
				Transform transform = target as Transform ?? new GameObject().transform;
				transform.position = Read<Vector3>();
				transform.rotation = Read<Quaternion>();
				transform.localScale = Read<Vector3>();
				transform.tag = reader.ReadString();
				return transform;
			case ES2Keys.Key.Mesh:
				Mesh mesh = new Mesh();
				mesh.vertices = ReadArray<Vector3>();
				mesh.triangles = ReadArray<int>();
				mesh.normals = ReadArray<Vector3>();
				mesh.uv = ReadArray<Vector2>();
				mesh.uv2 = ReadArray<Vector2>();
				mesh.tangents = ReadArray<Vector4>();
				return mesh;
			default:
				Texture2D texture = new Texture2D(reader.ReadInt32(), reader.ReadInt32());
				texture.SetPixels(ReadArray<Color>());
				return texture;
		}
	}
	
	private static string Describe(byte key, byte collectionType)
	{
		string type = key == (byte)ES2Keys.KeyMaskType.IValue ? "values" : ((ES2Keys.Key)key).ToString();
		return collectionType == (byte)ES2.CollectionType.None ? type : (ES2.CollectionType)collectionType + " of " + type;
	}
	
	// The reverse of GaldarenWriter's encryption: salt, nonce, tag, then the ciphertext.
	private static byte[] Decrypt(byte[] data, string password)
	{
		byte[] result = new byte[data.Length - 44];
		using(AesGcm aes = new AesGcm(GaldarenWriter.DeriveKey(password, data.AsSpan(0, 16)), 16))
			aes.Decrypt(data.AsSpan(16, 12), data.AsSpan(44), data.AsSpan(28, 16), result);
		return result;
	}
	
	private void Restore()
	{
		if(store == null)
			return;
		reader.Close();
		reader = store;
		store = null;
	}
	
	public void Dispose()
	{
		Restore();
		reader.Close();
	}
}
