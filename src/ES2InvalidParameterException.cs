using System;

/// <summary>
/// Thrown when an identifier or its parameters ask for something the save location cannot do.
/// </summary>
public class ES2InvalidParameterException : ES2Exception
{
	public ES2InvalidParameterException(string message) : base(message){}
}
