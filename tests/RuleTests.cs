/*
 * Checks the rules the ES2 save and load calls enforce on a single test file: which exception each
 * misuse raises, that tagged and encrypted entries round-trip, and that query parameters do not
 * alter a passed settings object. The constructor sets file as the default save location, deletes
 * the file and clears PlayerPrefs, and Dispose deletes the file again, so each test starts empty.
 * Tests that change global state reset it in finally blocks so it cannot leak into later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

// The rules that the buttons rest on, through the ES2 calls.
public class RuleTests : IDisposable
{
	/// <summary>
	/// All tests share this one file; different tags after "?" name separate entries within it.
	/// </summary>
	private const string file = "ruleTests.txt";

	public RuleTests()
	{
		ES2GlobalSettings.defaultSaveLocation = ES2.SaveLocation.File;
		ES2.Delete(file);
		PlayerPrefs.DeleteAll();
	}

	public void Dispose()
	{
		ES2.Delete(file);
	}

	[Fact]
	public void LoadingAnotherTypeThrowsWrongType()
	{
		ES2.Save(5, file + "?tag=value");
		ES2.Save(new int[] { 5 }, file + "?tag=array");
		ES2.Save(new Dictionary<string, float> { { "a", 1f } }, file + "?tag=dictionary");
		// Each loader rejects an entry of another shape: a scalar read as a string or array, an
		// array read as a list, float dictionary values read as ints.
		Assert.Throws<ES2WrongTypeException>(() => ES2.Load<string>(file + "?tag=value"));
		Assert.Throws<ES2WrongTypeException>(() => ES2.LoadArray<int>(file + "?tag=value"));
		Assert.Throws<ES2WrongTypeException>(() => ES2.LoadList<int>(file + "?tag=array"));
		Assert.Throws<ES2WrongTypeException>(() => ES2.LoadDictionary<string, int>(file + "?tag=dictionary"));
	}

	[Fact]
	public void LoadingADictionaryAsAValueThrowsTypeNotSupported()
	{
		ES2.Save(new Dictionary<string, float> { { "a", 1f } }, file);
		Assert.Throws<ES2TypeNotSupportedException>(() => ES2.Load<Dictionary<string, float>>(file));
	}

	[Fact]
	public void LoadingAMissingTagThrows()
	{
		ES2.Save(5, file + "?tag=present");
		ES2Exception exception = Assert.Throws<ES2Exception>(() => ES2.Load<int>(file + "?tag=absent"));
		Assert.Contains("absent", exception.Message);
	}

	[Fact]
	public void DeletingAFolderInPlayerPrefsThrows()
	{
		Assert.Throws<ES2InvalidParameterException>(() => ES2.Delete("myFolder/?savelocation=playerprefs"));
	}

	[Fact]
	public void TaggedOverwriteInLowMemoryModeKeepsTheOtherTags()
	{
		ES2GlobalSettings.defaultOptimizeMode = ES2.OptimizeMode.LowMemory;
		try
		{
			ES2.Save(1, file + "?tag=a");
			ES2.Save(2, file + "?tag=b");
			ES2.Save(3, file + "?tag=a");
			Assert.Equal(3, ES2.Load<int>(file + "?tag=a"));
			Assert.Equal(2, ES2.Load<int>(file + "?tag=b"));
		}
		finally
		{
			// The optimize mode is global, so it is set back to Fast even when an assertion fails.
			ES2GlobalSettings.defaultOptimizeMode = ES2.OptimizeMode.Fast;
		}
	}

	[Fact]
	public void EncryptedEntriesHideTheirDataAndNeedTheirPassword()
	{
		ES2.Save("plain words", file + "?encrypt=true&password=right");
		// The raw file bytes under Application.persistentDataPath must not contain the saved text.
		Assert.DoesNotContain("plain words", Encoding.UTF8.GetString(File.ReadAllBytes(Path.Combine(Application.persistentDataPath, file))));
		Assert.Equal("plain words", ES2.Load<string>(file + "?password=right"));
		// ThrowsAny also accepts subclasses of CryptographicException.
		Assert.ThrowsAny<CryptographicException>(() => ES2.Load<string>(file + "?password=wrong"));
	}

	[Fact]
	public void IdentifiersNameTagsAndParameters()
	{
		// A path segment after the file name acts as a tag, as the load with "?tag=pathTag" shows.
		ES2.Save(1, file + "/pathTag");
		Assert.Equal(1, ES2.Load<int>(file + "?tag=pathTag"));
		// Parameter names match whatever their case, but tag values keep theirs, so "Upper" exists
		// and "upper" does not.
		ES2.Save(2, file + "?TAG=Upper&SaveLocation=PlayerPrefs");
		Assert.True(ES2.Exists(file + "?tag=Upper&savelocation=playerprefs"));
		Assert.False(ES2.Exists(file + "?tag=upper&savelocation=playerprefs"));
	}

	[Fact]
	public void SavingWithSettingsLeavesThemUnchanged()
	{
		ES2Settings settings = new ES2Settings();
		ES2.Save(1, file + "?tag=a&encrypt=true", settings);
		Assert.False(settings.encrypt);
		Assert.False(settings.filenameData.HasTag());
	}

	[Fact]
	public void AURLExistsOnlyOnceDownloaded()
	{
		GaldarenRoutine.downloadedURLs.Add("http://localhost/downloaded.txt");
		try
		{
			Assert.True(ES2.Exists("http://localhost/downloaded.txt"));
			Assert.False(ES2.Exists("http://localhost/notDownloaded.txt"));
		}
		finally
		{
			GaldarenRoutine.downloadedURLs.Clear();
		}
	}
}
