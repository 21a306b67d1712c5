/*
 * An exception whose fixed Message says the type cannot be saved, and points collection loads to
 * the collection methods.
 */
using System;
using UnityEngine;

public class ES2TypeNotSupportedException : ES2Exception
{
	public ES2TypeNotSupportedException(){}
	
	public override string Message{
		get{ return "Easy Save Type Not Supported Exception: Easy Save does not support saving this type. If you are trying to load a collection such as a Dictionary, use the collection classes (for example, LoadDictionary<>())."; }
	}
}
