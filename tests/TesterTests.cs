using System;
using System.IO;
using UnityEngine;
using Xunit;

// ES2Tester uses fixed file names, PlayerPrefs and a global default save location.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The program as the host runs it: the example's scene, its buttons pressed through OnGUI.
public class TesterTests
{
	public TesterTests()
	{
		ES2GlobalSettings.defaultSaveLocation = ES2.SaveLocation.File;
		PlayerPrefs.DeleteAll();
	}

	// Runs the program with these button labels and returns what it logged.
	private static string Run(params string[] labels)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			Assert.Equal(0, Host.Main(labels));
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	[Theory]
	[InlineData("Clean Up")]
	[InlineData("Overwrite")]
	[InlineData("Arrays")]
	[InlineData("Replace")]
	[InlineData("Encryption")]
	[InlineData("Array Encrytion")]
	[InlineData("Parameters")]
	[InlineData("Tags")]
	[InlineData("Multiple Tag")]
	[InlineData("Array Encrypt & Tag")]
	[InlineData("Delete Tag")]
	[InlineData("Collections")]
	[InlineData("Object")]
	[InlineData("Raw")]
	[InlineData("File & Folder")]
	[InlineData("Run All")]
	public void ButtonReportsNoErrorInFileMode(string label)
	{
		string log = Run(label);
		Assert.DoesNotContain("Error", log);
		Assert.Contains(" is functioning correctly.", log);
	}

	[Fact]
	public void RunAllReportsNoErrorOnPlayerPrefs()
	{
		string log = Run("File", "Run All");
		Assert.Equal(ES2.SaveLocation.PlayerPrefs, ES2GlobalSettings.defaultSaveLocation);
		Assert.DoesNotContain("Error", log);
		Assert.Contains(" is functioning correctly.", log);
	}

	[Fact]
	public void QuitRemovesTheTestFileFolderAndPlayerPrefsKeys()
	{
		ES2.Save(1, "myTestFilename.txt");
		ES2.Save(1, "myTestFolder/myTestFilename.txt");
		ES2.Save(1, "myTestFilename.txt?savelocation=playerprefs");
		Run();
		Assert.False(ES2.Exists("myTestFilename.txt"));
		Assert.False(ES2.Exists("myTestFolder/"));
		Assert.False(ES2.Exists("myTestFilename.txt?savelocation=playerprefs"));
	}
}
