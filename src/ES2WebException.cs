/*
 * An exception carrying a caller-supplied message, which falls back to a generic upload/download
 * message when given an empty string.
 */
using System;
using UnityEngine;

public class ES2WebException : ES2Exception
{
	private string message = string.Empty;
	
	public ES2WebException(string message){ this.message = message; }
	
	public override string Message{
		get{ if (message == string.Empty){ return "Easy Save Web Exception: An error occured while trying to carry out your upload/download."; } return message; }
	}
}
