using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Buffers one entry's body, then hands it to the file or PlayerPrefs. A file or key holds entries
/// one after another, each: its tag (a string, empty when none), the count of the bytes that follow
/// in the entry (an int), whether the body is encrypted (a bool), the type's key and collection type
/// (two bytes), the body, and a footer byte that is never zero.
/// </summary>
public abstract class GaldarenWriter : IDisposable
{
	protected ES2Settings settings;
	protected BinaryWriter writer;
	private byte key;
	private byte collectionType;
	private const byte footer = 0xE5;
	
	public static GaldarenWriter Create(ES2Settings settings)
	{
		if(settings.saveLocation == ES2.SaveLocation.PlayerPrefs)
			return new GaldarenPlayerPrefsWriter(settings);
		return new GaldarenFileWriter(settings);
	}
	
	public abstract void Save();
	
	public abstract void SaveRaw();
	
	public void Write<T>(T data)
	{
		SetKeys((byte)ES2Keys.KeyFromType(typeof(T)), ES2.CollectionType.None);
		WriteValue(data);
	}
	
	public void WriteArray<T>(T[] data)
	{
		SetKeys((byte)ES2Keys.KeyFromType(typeof(T)), ES2.CollectionType.Array);
		WriteItems(data);
	}
	
	public void WriteList<T>(List<T> data)
	{
		SetKeys((byte)ES2Keys.KeyFromType(typeof(T)), ES2.CollectionType.List);
		WriteItems(data);
	}
	
	// The items go from the bottom of the stack up, so that pushing them back in order rebuilds it.
	public void WriteStack<T>(Stack<T> data)
	{
		SetKeys((byte)ES2Keys.KeyFromType(typeof(T)), ES2.CollectionType.Stack);
		T[] items = data.ToArray();
		Array.Reverse(items);
		WriteItems(items);
	}
	
	// The body starts with the keys of the key and value types.
	public void WriteDictionary<TKey, TValue>(Dictionary<TKey, TValue> data)
	{
		SetKeys((byte)ES2Keys.KeyMaskType.IValue, ES2.CollectionType.Dictionary);
		writer.Write((byte)ES2Keys.KeyFromType(typeof(TKey)));
		writer.Write((byte)ES2Keys.KeyFromType(typeof(TValue)));
		writer.Write(data.Count);
		foreach(KeyValuePair<TKey, TValue> pair in data)
		{
			WriteValue(pair.Key);
			WriteValue(pair.Value);
		}
	}
	
	public void WriteRaw(byte[] bytes)
	{
		writer.Write(bytes);
	}
	
	private void SetKeys(byte key, ES2.CollectionType collectionType)
	{
		this.key = key;
		this.collectionType = (byte)collectionType;
	}
	
	private void WriteItems<T>(ICollection<T> items)
	{
		writer.Write(items.Count);
		foreach(T item in items)
			WriteValue(item);
	}
	
	private void WriteValue(object data)
	{
		switch(data)
		{
			case byte value: writer.Write(value); break;
			case string value: writer.Write(value); break;
			case int value: writer.Write(value); break;
			case uint value: writer.Write(value); break;
			case short value: writer.Write(value); break;
			case ushort value: writer.Write(value); break;
			case float value: writer.Write(value); break;
			case long value: writer.Write(value); break;
			case double value: writer.Write(value); break;
			case bool value: writer.Write(value); break;
			case Vector2 value: writer.Write(value.x); writer.Write(value.y); break;
			case Vector3 value: writer.Write(value.x); writer.Write(value.y); writer.Write(value.z); break;
			case Vector4 value: writer.Write(value.x); writer.Write(value.y); writer.Write(value.z); writer.Write(value.w); break;
			case Color value: writer.Write(value.r); writer.Write(value.g); writer.Write(value.b); writer.Write(value.a); break;
			case Quaternion value: writer.Write(value.x); writer.Write(value.y); writer.Write(value.z); writer.Write(value.w); break;
			case Transform value:
				WriteValue(value.position);
				WriteValue(value.rotation);
				WriteValue(value.localScale);
				writer.Write(value.tag);
				break;
			case Mesh value:
				// Channels the settings leave out are saved empty.
				WriteItems(value.vertices);
				WriteItems(value.triangles);
				WriteItems(settings.saveNormals ? value.normals : new Vector3[0]);
				WriteItems(settings.saveUV ? value.uv : new Vector2[0]);
				WriteItems(settings.saveUV2 ? value.uv2 : new Vector2[0]);
				WriteItems(settings.saveTangents ? value.tangents : new Vector4[0]);
				break;
			case Texture2D value:
				writer.Write(value.width);
				writer.Write(value.height);
				WriteItems(value.GetPixels());
				break;
		}
	}
	
	/// <summary>
	/// Encrypts the buffered body where the settings say so and ends it with the footer; returns the
	/// header that goes before it.
	/// </summary>
	public byte[] GenerateHeader()
	{
		Stream stream = writer.BaseStream;
		if(settings.encrypt)
		{
			byte[] body = new byte[stream.Length];
			stream.Position = 0;
			stream.ReadExactly(body);
			stream.SetLength(0);
			writer.Write(Encrypt(body, settings.password));
		}
		writer.Write(footer);
		
		using(GaldarenMemoryWriter header = new GaldarenMemoryWriter())
		{
			header.writer.Write(settings.filenameData.tag);
			// The encryption flag and the two keys follow the count, then the body and footer.
			header.writer.Write((int)stream.Length + 3);
			header.writer.Write(settings.encrypt);
			header.writer.Write(key);
			header.writer.Write(collectionType);
			return (header.writer.BaseStream as MemoryStream).ToArray();
		}
	}
	
	/// <summary>
	/// Puts every stored entry that lacks the settings' tag after the buffer, for Save or SaveRaw to
	/// write back in place of the old data. Without a tag nothing is kept. Returns false, keeping
	/// nothing, when the stored data cannot be read.
	/// </summary>
	public bool Delete()
	{
		if(!settings.filenameData.HasTag())
			return true;
		using(GaldarenMemoryWriter kept = new GaldarenMemoryWriter())
		{
			try
			{
				using(GaldarenReader reader = GaldarenReader.Create(settings))
				{
					while(reader.Next())
					{
						if(reader.entryTag != settings.filenameData.tag)
							kept.writer.Write(reader.ReadEntry());
					}
				}
			}
			catch(IOException)
			{
				return false;
			}
			writer.Write((kept.writer.BaseStream as MemoryStream).ToArray());
		}
		return true;
	}
	
	// AES-GCM under a key derived from the password: salt, nonce, tag, then the ciphertext.
	private static byte[] Encrypt(byte[] data, string password)
	{
		byte[] result = new byte[44 + data.Length];
		RandomNumberGenerator.Fill(result.AsSpan(0, 28));
		using(AesGcm aes = new AesGcm(DeriveKey(password, result.AsSpan(0, 16)), 16))
			aes.Encrypt(result.AsSpan(16, 12), data, result.AsSpan(44), result.AsSpan(28, 16));
		return result;
	}
	
	internal static byte[] DeriveKey(string password, ReadOnlySpan<byte> salt)
	{
		return Rfc2898DeriveBytes.Pbkdf2(password, salt, 10000, HashAlgorithmName.SHA256, 32);
	}
	
	public void Dispose()
	{
		writer.Close();
	}
}
