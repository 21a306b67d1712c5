/*
 * An exception for data that doesn't match the load method used, naming the expected and actual
 * types when an expected type is given.
 */
using System;
using UnityEngine;

public class ES2WrongTypeException : ES2Exception
{
	private string expected = string.Empty;
	private string actual = string.Empty;
	
	public ES2WrongTypeException(string expected, string actual){ this.expected = expected; this.actual = actual; }
	
	public override string Message{
		// An empty expected string selects the generic text, even when actual is set.
		get{ if (expected != string.Empty){ return "Easy Save Wrong Type Exception: Expected " + expected + ", but found " + actual + "."; }
			else{ return "Easy Save Wrong Type Exception: The data being read does not match the method being used to load it."; }
		}
	}
}
