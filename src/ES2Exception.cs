using System;

/// <summary>
/// The base of every exception the save and load calls throw.
/// </summary>
public class ES2Exception : Exception
{
	public ES2Exception(){}
	
	public ES2Exception(string message) : base(message){}
}
