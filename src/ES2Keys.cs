using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The key that a saved entry's header gives for each type that can be saved.
/// </summary>
public class ES2Keys
{
	public enum Key : byte { Byte = 1, String, Int, UInt, Short, UShort, Float, Long, Double, Bool, Vector2, Vector3, Vector4, Color, Quaternion, Transform, Mesh, Texture2D }
	// IValue heads a dictionary, whose body then gives the keys of its key and value types.
	public enum KeyMaskType : byte { IValue = 128 }
	
	private static Dictionary<Type, Key> keys = new Dictionary<Type, Key>
	{
		{ typeof(byte), Key.Byte }, { typeof(string), Key.String }, { typeof(int), Key.Int }, { typeof(uint), Key.UInt },
		{ typeof(short), Key.Short }, { typeof(ushort), Key.UShort }, { typeof(float), Key.Float }, { typeof(long), Key.Long },
		{ typeof(double), Key.Double }, { typeof(bool), Key.Bool }, { typeof(Vector2), Key.Vector2 }, { typeof(Vector3), Key.Vector3 },
		{ typeof(Vector4), Key.Vector4 }, { typeof(Color), Key.Color }, { typeof(Quaternion), Key.Quaternion },
		{ typeof(Transform), Key.Transform }, { typeof(Mesh), Key.Mesh }, { typeof(Texture2D), Key.Texture2D }
	};
	
	public static Key KeyFromType(Type type)
	{
		Key key;
		if(!keys.TryGetValue(type, out key))
			throw new ES2TypeNotSupportedException();
		return key;
	}
	
	// The header of a single value: its key, and no collection.
	public static byte[] KeysFromType(Type type)
	{
		return new byte[] { (byte)KeyFromType(type), (byte)ES2.CollectionType.None };
	}
}
