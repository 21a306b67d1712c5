/*
 * Runs a manual in-game self-test of the ES2 save and load API, driven by IMGUI buttons drawn in
 * OnGUI. Each button records a start time, calls one routine that saves values through ES2 and
 * loads them back for comparison, then prints a summary. The routines vary the path parameters and
 * ES2Settings: tags, append mode, encryption, password and save location. They share the filename,
 * folder, tag and password fields and the scene references cached in Start. Every failed check
 * goes through SubmitError into one shared counter, which DisplayErrorSummary reads after the
 * routine returns. Start must have run before any button is pressed, because the Mesh, Texture and
 * Transform checks use the references it caches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Must sit on a GameObject that has a MeshFilter and a renderer with a Texture2D main texture, in
/// a scene that also contains an object named Test Object 2; Start reads all of these.
/// </summary>
public class ES2Tester : MonoBehaviour
{
	/// <summary>
	/// Mesh read from this object's MeshFilter; the overwrite test saves it whole and compares it,
	/// and the parameter test saves it with its optional channels turned off.
	/// </summary>
	private Mesh thisMesh;
	/// <summary>
	/// Cached own Transform whose position, rotation, local scale and tag are the reference values
	/// that every Transform check compares loaded data against.
	/// </summary>
	private Transform thisTransform;
	/// <summary>
	/// Set through an as cast, so it is null when the material's main texture is not a Texture2D;
	/// the texture check in BasicOverwriteTests then reads pixels from it.
	/// </summary>
	private Texture2D thisTexture;
	/// <summary>
	/// Second scene object whose Transform receives loaded Transform data, so a load can be checked
	/// without writing over this object's own Transform.
	/// </summary>
	private GameObject newGO;
	/// <summary>
	/// Same Transform as newGO.transform; the encrypted array test passes it three times as the
	/// target elements for LoadArray.
	/// </summary>
	private Transform newTransform;
	/// <summary>
	/// Running failure count shared by all routines; SubmitError raises it and DisplayErrorSummary
	/// reports it.
	/// </summary>
	private int errorCount;
	/// <summary>
	/// Real time in seconds at which the current button press started; each handler sets it before
	/// running, so GetExecutionTimeInMs measures only that press.
	/// </summary>
	private float startTime;
	/// <summary>
	/// Ends in a slash, so concatenating a filename gives a path inside this folder, for example
	/// myTestFolder/myTestFilename.txt.
	/// </summary>
	private string testFolder = "myTestFolder/";
	private string testFilename = "myTestFilename.txt";
	/// <summary>
	/// Already carries a query after the question mark, so callers add more parameters with an
	/// ampersand, or append characters such as 1 or a to form a distinct tag such as testTag1 in
	/// the same file.
	/// </summary>
	private string testFilenameWithTag = "myTestFilename.txt?tag=testTag";
	/// <summary>
	/// Passed through the password path parameter in BasicParameterTests, both when saving with
	/// encryption and when loading back.
	/// </summary>
	private string testPassword = "myNaivePassword";
	
	
	public void Start()
	{
		// The as cast yields null when this object has no MeshFilter, and reading .mesh from null
		// then throws, so the component cannot start without one.
		thisMesh = (GetComponent (typeof(MeshFilter)) as MeshFilter).mesh;
		thisTransform = transform;
		// Uses the component's renderer property; if the object has no renderer this line throws,
		// and a texture that is not a Texture2D leaves thisTexture null.
		thisTexture = renderer.material.mainTexture  as Texture2D;
		// GameObject.Find returns null when no active object has this name, and the .transform
		// access on the next line would then throw a NullReferenceException.
		newGO = GameObject.Find("Test Object 2");
		// Looks the same object up again, so newTransform and newGO.transform refer to one and the
		// same Transform.
		newTransform = GameObject.Find("Test Object 2").transform;
	}
	
	/// <summary>
	/// Removes the test files and all PlayerPrefs keys when the application quits, so data from one
	/// session does not carry into the next.
	/// </summary>
	public void OnApplicationQuit()
	{
		CleanUpFiles();
	}
	
	// Show GUI with buttons that run the tests.
	public void OnGUI()
	{
		// The first button shows ES2's current default save location and switches it to the other
		// one when clicked; paths without a savelocation parameter follow this default in the
		// tests below.
		if(ES2GlobalSettings.defaultSaveLocation == ES2.SaveLocation.File)
		{
			if(GUI.Button(new Rect(0, 0, 130, 30), "File"))
			{
				ES2GlobalSettings.defaultSaveLocation = ES2.SaveLocation.PlayerPrefs;
			}
		}
		else
		{
			if(GUI.Button(new Rect(0, 0, 130, 30), "PlayerPrefs"))
			{
				ES2GlobalSettings.defaultSaveLocation = ES2.SaveLocation.File;
			}
		}
		// Buttons sit in two columns 130 pixels wide at x 0 and x 150, one every 30 pixels down by
		// their y value; this one is at the bottom of the left column, below the Array Encryption
		// button at y 180.
		if(GUI.Button(new Rect(0, 210, 130, 30), "File & Folder"))
		{
			// Each handler resets startTime first, runs one routine and then prints the summary,
			// so the reported time covers only the routine started by this click.
			startTime = Time.realtimeSinceStartup;
			BasicFileFolderTests();
			DisplayErrorSummary();
		}
		// Clean Up also prints the summary; CleanUpFiles itself submits no errors, so the count
		// shown is whatever earlier presses recorded.
		if(GUI.Button(new Rect(0, 30, 130, 30), "Clean Up"))
		{
			startTime = Time.realtimeSinceStartup;
			CleanUpFiles();
			DisplayErrorSummary();
		}
		// Runs the untagged round trips, including Mesh, Transform and Texture2D, all writing to
		// the same test file.
		if(GUI.Button(new Rect(0, 60, 130, 30), "Overwrite"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicOverwriteTests();
			DisplayErrorSummary();
		}
		// Unencrypted array round trips for every supported element type, each written to the
		// untagged test file.
		if (GUI.Button(new Rect(0, 90, 130, 30), "Arrays"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicArrayTests();
			DisplayErrorSummary();
		}
		if (GUI.Button(new Rect(0, 120, 130, 30), "Replace"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicReplaceTests();
			DisplayErrorSummary();
		}
		if (GUI.Button(new Rect(0, 150, 130, 30), "Encryption"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicEncryptionTests();
			DisplayErrorSummary();
		}
		// Same arrays as the Arrays button, but each Save passes settings with encryption turned
		// on.
		if(GUI.Button(new Rect(0, 180, 130, 30), "Array Encrytion"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicArrayEncryptionTests();
			DisplayErrorSummary();
		}
		if(GUI.Button(new Rect(150, 0, 130, 30), "Parameters"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicParameterTests();
			DisplayErrorSummary();
		}
		// Tag routines write under testTag in the test file; the Multiple Tag button uses append
		// mode with one tag per value.
		if(GUI.Button(new Rect(150, 30, 130, 30), "Tags"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicTagTests();
			DisplayErrorSummary();
		}
		if(GUI.Button(new Rect(150, 60, 130, 30), "Multiple Tag"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicMultipleTagTests();
			DisplayErrorSummary();
		}
		if(GUI.Button(new Rect(150, 90, 130, 30), "Array Encrypt & Tag"))
		{
			startTime = Time.realtimeSinceStartup;
			BasicArrayEncryptionWithTagsTests();
			DisplayErrorSummary();
		}
		if(GUI.Button(new Rect(150, 120, 130, 30), "Delete Tag"))
		{
			startTime = Time.realtimeSinceStartup;
			DeleteTagTests();
			DisplayErrorSummary();
		}
		// Dictionary, List and Stack round trips, each saved plain first and then encrypted under
		// the same tag.
		if(GUI.Button(new Rect(150, 150, 130, 30), "Collections"))
		{
			startTime = Time.realtimeSinceStartup;
			CollectionTests();
			DisplayErrorSummary();
		}
		if(GUI.Button(new Rect(150, 180, 130, 30), "Object"))
		{
			startTime = Time.realtimeSinceStartup;
			ObjectTests();
			DisplayErrorSummary();
		}
		// Writes a TextAsset's bytes as the whole file and then reads them through the typed
		// loader.
		if(GUI.Button(new Rect(150, 210, 130, 30), "Raw"))
		{
			startTime = Time.realtimeSinceStartup;
			RawTests();
			DisplayErrorSummary();
		}
		// Run All first clears storage and then runs the routines in sequence against shared
		// files; RawTests and LoadAllTests clear storage themselves, and BasicFileFolderTests puts
		// back the default location it changes.
		if(GUI.Button(new Rect(150, 240, 130, 30), "Run All"))
		{
			startTime = Time.realtimeSinceStartup;
			CleanUpFiles();
			BasicOverwriteTests();
			BasicArrayTests();
			BasicReplaceTests();
			BasicEncryptionTests();
			BasicArrayEncryptionTests();
			BasicParameterTests();
			BasicTagTests();
			RawTests();
			BasicMultipleTagTests();
			BasicArrayEncryptionWithTagsTests();
			DeleteTagTests();
			CollectionTests();
			ObjectTests();
			BasicFileFolderTests();
			// LoadAllTests has no button of its own and runs only from here; it ends by calling
			// CleanUpFiles.
			LoadAllTests();
			DisplayErrorSummary();
		}
	}
	
	// Deletes all saved test data.
	private void CleanUpFiles()
	{
		// PlayerPrefs.DeleteAll removes every PlayerPrefs key of the application, not only keys
		// written by these tests, so any other data kept there is lost as well.
		PlayerPrefs.DeleteAll();
		// The savelocation=file parameter sends these deletes to the file system whatever the
		// default location is; the folder goes first, then the single test file.
		ES2.Delete(testFolder + "?savelocation=file");
		ES2.Delete(testFilename + "?savelocation=file");
	}
	
	// Tests raw saving and TextAsset.
	private void RawTests()
	{
		// Starts from empty storage so the raw write below is the only content of the test file.
		CleanUpFiles();
		// Resources.Load returns null when it finds no asset at the path, and the as cast yields
		// null for an asset that is not a TextAsset.
		ES2.SaveRaw(Resources.Load("myTestFile.bytes") as TextAsset, testFilename);
		// The raw bytes are read back through the normal typed loader, so the asset must hold data
		// that ES2 reads as the int 12345678.
		if(ES2.Load<int>(testFilename) != 12345678)
		{
			SubmitError("Saving a TextAsset as a file using SaveRaw is not working correctly.");
		}	
	}
	// Tests saving and loading of C# objects.
	private void ObjectTests()
	{
		// Every Save here writes to the same untagged file, so each step replaces the previous
		// value even when its type changes; a mismatch logs an error and the sequence carries on
		// to the next type.
		ES2.Save((byte)166, testFilename);
		if(ES2.Load<byte>(testFilename) != 166)
		{
			SubmitError("Data loaded using Load<byte> does not match data saved using Save method.");
		}
		ES2.Save("How long is a piece of string?", testFilename);
		if(ES2.Load<string>(testFilename) != "How long is a piece of string?")
		{
			SubmitError("Data loaded using Load<string> does not match data saved using Save method.");
		}
		ES2.Save(-123456, testFilename);
		if(ES2.Load<int>(testFilename) != -123456)
		{
			SubmitError("Data loaded using Load<int> does not match data saved using Save method.");
		}
		ES2.Save(123456U, testFilename);
		// The uint result is compared with the int literal 123456; C# converts both to long for
		// the comparison, so the check is exact.
		if(ES2.Load<uint>(testFilename) != 123456)
		{
			SubmitError("Data loaded using Load<uint> does not match data saved using Save method.");
		}
		ES2.Save((short)-12345, testFilename);
		if(ES2.Load<short>(testFilename) != -12345)
		{
			SubmitError("Data loaded using Load<short> does not match data saved using Save method.");
		}
		ES2.Save((ushort)12345, testFilename);
		if(ES2.Load<ushort>(testFilename) != 12345)
		{
			SubmitError("Data loaded using Load<ushort> does not match data saved using Save method.");
		}
		ES2.Save(123456.125F, testFilename);
		// 123456.125 is 123456 plus one eighth, which a float holds exactly, so an exact !=
		// comparison is meaningful after the round trip.
		if(ES2.Load<float>(testFilename) != 123456.125F)
		{
			SubmitError("Data loaded using Load<float> does not match data saved using Save method.");
		}
		ES2.Save(123456780L, testFilename);
		if(ES2.Load<long>(testFilename) != 123456780L)
		{
			SubmitError("Data loaded using Load<long> does not match data saved using Save method.");
		}
		ES2.Save(1000.0000837, testFilename);
		// The double is compared with != and no tolerance, so the loaded value must match the
		// saved one in every bit that affects its value.
		if(ES2.Load<double>(testFilename) != 1000.0000837)
		{
			SubmitError("Data loaded using Load<double> does not match data saved using Save method.");
		}
		ES2.Save(true, testFilename);
		if(ES2.Load<bool>(testFilename) != true)
		{
			SubmitError("Data loaded using Load<bool> does not match data saved using Save method.");
		}
		ES2.Save(new Vector2(1.5f, 1.2f), testFilename);
		if(ES2.Load<Vector2>(testFilename) != new Vector2(1.5f, 1.2f))
		{
			SubmitError("Data loaded using Load<Vector2> does not match data saved using Save method.");
		}
		ES2.Save(new Vector3(1.5f, 1.2f, 0.1f), testFilename);
		if(ES2.Load<Vector3>(testFilename) != new Vector3(1.5f, 1.2f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector3> does not match data saved using Save method.");
		}
		ES2.Save(new Vector4(1.5f, 1.2f, 0.1f, 0.1f), testFilename);
		if(ES2.Load<Vector4>(testFilename) != new Vector4(1.5f, 1.2f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector4> does not match data saved using Save method.");
		}
		ES2.Save(new Color(0.1f, 0.1f, 0.1f, 0.1f), testFilename);
		if(ES2.Load<Color>(testFilename) != new Color(0.1f, 0.1f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Color> does not match data saved using Save method.");
		}
		// The quaternion has components 1.5, 1.2, 1.2 and 3.8 and is not unit length; it is saved
		// and loaded as given, without normalising.
		ES2.Save(new Quaternion(1.5f, 1.2f, 1.2f, 3.8f), testFilename);
		if(ES2.Load<Quaternion>(testFilename) != new Quaternion(1.5f, 1.2f, 1.2f, 3.8f))
		{
			SubmitError("Data loaded using Load<Quaternion> does not match data saved using Save method.");
		}
		ES2.Save(thisTransform, testFilename);
		// This Load overload writes the saved Transform data into the Transform it is given, here
		// newGO's, and returns nothing that the check uses; the check then compares newGO with
		// this object.
		ES2.Load<Transform>(testFilename, newGO.transform);
		if(!TransformsAreEqual(newGO.transform, this.transform))
		{
			SubmitError("Data loaded using Load<Transform> does not match data saved using Save method.");
		}
	}
	
	// Tests LoadAll and LoadAllArray.
	private void LoadAllTests()
	{
		// Writes three bytes under one tag: the first save creates the tag and the two with
		// savemode=append add further entries, so LoadAll is expected to return them in write
		// order: 244, 243, 242.
		CleanUpFiles();
		ES2.Save((byte)244, testFilenameWithTag);
		ES2.Save((byte)243, testFilenameWithTag + "&savemode=append");
		ES2.Save((byte)242, testFilenameWithTag + "&savemode=append");
		byte[] loadAllBytes = ES2.LoadAll<byte>(testFilenameWithTag);
		// If LoadAll returns fewer than three entries, the indexing here throws
		// IndexOutOfRangeException instead of logging an error.
		if(loadAllBytes[0] != 244 || loadAllBytes[1] != 243 || loadAllBytes[2] != 242)
		{
			SubmitError("LoadAll is not working correctly.");
		}
		CleanUpFiles();
		ES2.Save((byte)244, testFilenameWithTag);
		// Only the middle entry is encrypted, and LoadAll receives no encrypt parameter, so the
		// expected 244, 243, 242 checks that plain and encrypted entries under one tag load
		// together.
		ES2.Save((byte)243, testFilenameWithTag + "&savemode=append&encrypt=true");
		ES2.Save((byte)242, testFilenameWithTag + "&savemode=append");
		loadAllBytes = ES2.LoadAll<byte>(testFilenameWithTag);
		if(loadAllBytes[0] != 244 || loadAllBytes[1] != 243 || loadAllBytes[2] != 242)
		{
			SubmitError("LoadAll with encryption is not working correctly.");
		}
		CleanUpFiles();
		// Arrays of different lengths go under one tag; LoadAllArray is expected to return one
		// inner array per saved entry, so entry [1] holds the two values 243 and 0xBC.
		ES2.Save(new byte[] {244}, testFilenameWithTag);
		ES2.Save(new byte[] {243, 0xBC}, testFilenameWithTag + "&savemode=append");
		ES2.Save(new byte[] {242}, testFilenameWithTag + "&savemode=append");
		byte[][] loadAllArrayBytes = ES2.LoadAllArray<byte>(testFilenameWithTag);
		if(loadAllArrayBytes[0][0] != 244 || loadAllArrayBytes[1][0] != 243 || loadAllArrayBytes[1][1] != 0xBC || loadAllArrayBytes[2][0] != 242)
		{
			SubmitError("LoadAll is not working correctly.");
		}
		// Clears storage again so the appended entries do not remain for routines run after this
		// one.
		CleanUpFiles();
		
	}
	
	// Tests deleting a tag from a file.
	private void DeleteTagTests()
	{
		// Deletes the whole test file first, so the three tags below make up its entire content in
		// the order tag1, testTag, tag3.
		ES2.Delete(testFilename);
		ES2.Save(72.0F, testFilename + "?tag=tag1&savemode=overwrite");
		// testFilenameWithTag already has a query, so its extra parameter joins with an ampersand,
		// while the plain filename on the lines around it needs a leading question mark.
		ES2.Save(309284.03f, testFilenameWithTag + "&savemode=append");
		ES2.Save(2525235.2f, testFilename + "?tag=tag3&savemode=append");
		// A path that names a tag deletes only that tag; the checks that follow expect the tag
		// saved before it and the tag saved after it both to load unchanged.
		ES2.Delete(testFilenameWithTag);
		if(ES2.Exists(testFilenameWithTag))
		{
			SubmitError("Delete(tag) from file is not functioning correctly.");
		}
		if(ES2.Load<float>(testFilename + "?tag=tag1") != 72.0F)
		{
			SubmitError("Delete(tag) from file is causing other tags to become invalid.");
		}
		if(ES2.Load<float>(testFilename + "?tag=tag3") != 2525235.2f)
		{
			SubmitError("Delete(tag) from file is causing later tags to become invalid.");
		}
	}
	
	// Tests Collections.
	private void CollectionTests()
	{
		Dictionary<string, float> dict = new Dictionary<string, float>();
		dict.Add("float1", 12435.034f);
		dict.Add("float2", 54321.434f);
		dict.Add("float3", 9f);
		ES2.Save(dict, testFilenameWithTag);
		// dict now refers to the loaded dictionary, so the encrypted save below writes the loaded
		// copy, whose values the first check has just compared.
		dict = ES2.LoadDictionary<string, float>(testFilenameWithTag);
		if(dict["float1"] != 12435.034f || dict["float2"] != 54321.434f || dict["float3"] != 9f)
		{
			SubmitError("Saving Dictionaries is not functioning correctly.");
		}
		// Saving to the same tag with encrypt=true is expected to replace the plain entry; the
		// load passes no encrypt parameter, so the encrypted dictionary has to be read back with
		// default parameters.
		ES2.Save(dict, testFilenameWithTag + "&encrypt=true");
		dict = ES2.LoadDictionary<string, float>(testFilenameWithTag);
		if(dict["float1"] != 12435.034f || dict["float2"] != 54321.434f || dict["float3"] != 9f)
		{
			SubmitError("Saving Encrypted Dictionaries is not functioning correctly.");
		}
		
		List<float> list = new List<float>();
		list.Add(12435.034f);
		list.Add(54321.434f);
		list.Add(9f);
		ES2.Save(list, testFilenameWithTag);
		list = ES2.LoadList<float>(testFilenameWithTag);
		// List order matters: the loaded list is compared index by index against the order the
		// values were added.
		if(list[0] != 12435.034f || list[1] != 54321.434f || list[2] != 9f)
		{
			SubmitError("Saving Lists is not functioning correctly.");
		}
		ES2.Save(list, testFilenameWithTag + "&encrypt=true");
		list = ES2.LoadList<float>(testFilenameWithTag);
		if(list[0] != 12435.034f || list[1] != 54321.434f || list[2] != 9f)
		{
			SubmitError("Saving Lists is not functioning correctly.");
		}
		
		// Pushed in the order 12435.034, 54321.434, 9, so 9 is on top; the check pops 9 first,
		// expecting the loaded stack to keep the same top-to-bottom order.
		Stack<float> stack = new Stack<float>();
		stack.Push(12435.034f);
		stack.Push(54321.434f);
		stack.Push(9f);
		ES2.Save(stack, testFilenameWithTag);
		stack = ES2.LoadStack<float>(testFilenameWithTag);
		if(stack.Pop() != 9f || stack.Pop() != 54321.434f || stack.Pop() != 12435.034f)
		{
			SubmitError("Saving Stacks is not functioning correctly.");
		}
		// When all three pops above match, the stack is empty, so the same values are pushed again
		// in the same order before the encrypted save.
		stack.Push(12435.034f);
		stack.Push(54321.434f);
		stack.Push(9f);
		ES2.Save(stack, testFilenameWithTag + "&encrypt=true");
		stack = ES2.LoadStack<float>(testFilenameWithTag);
		if(stack.Pop() != 9f || stack.Pop() != 54321.434f || stack.Pop() != 12435.034f)
		{
			SubmitError("Saving Stacks is not functioning correctly.");
		}
	}
	
	// Tests saving data to a tag in a file and overwriting data in a file.
	private void BasicReplaceTests()
	{
		// Starts from empty storage; adding a digit to testFilenameWithTag gives the separate tags
		// testTag1 to testTag4 in one file.
		CleanUpFiles();
		// Tag testTag1 first holds Vector2.zero and is then saved as a string; loading as a string
		// expects the new value and type to have replaced the old ones.
		ES2.Save(Vector2.zero, testFilenameWithTag + "1");
		ES2.Save("myUpdatedData", testFilenameWithTag + "1");
		if(ES2.Load<string>(testFilenameWithTag + "1") != "myUpdatedData")
		{
			SubmitError("Overwriting data in a file using a tag is not functioning correctly.");
		}
		ES2.Save(Vector2.up, testFilenameWithTag + "2");
		ES2.Save("myUpdatedData", testFilenameWithTag + "2");
		if(ES2.Load<string>(testFilenameWithTag + "2") != "myUpdatedData")
		{
			SubmitError("Overwriting data of differing types in a file using a tag is not functioning correctly.");
		}
		ES2.Save("myData", testFilenameWithTag + "3");
		// Tag 3 is written plain first and then encrypted, and the load passes encrypt=true as
		// well.
		ES2.Save("myUpdatedData", testFilenameWithTag + "3&encrypt=true");
		if(ES2.Load<string>(testFilenameWithTag + "3&encrypt=true") != "myUpdatedData")
		{
			SubmitError("Overwriting data of differing types in a file using a tag is not functioning correctly.");
		}
		// Tag 2 is read again after tag 3 was written, to confirm that writing a new tag kept the
		// earlier tag and its value.
		if(ES2.Load<string>(testFilenameWithTag + "2") != "myUpdatedData")
		{
			SubmitError("New tags are overwriting instead of appending.");
		}
		// The reverse of tag 3: an encrypted Vector3 is replaced by a plain string, which is then
		// loaded without any encrypt parameter.
		ES2.Save(Vector3.up, testFilenameWithTag + "4&encrypt=true");
		ES2.Save("myUpdatedData", testFilenameWithTag + "4");
		if(ES2.Load<string>(testFilenameWithTag + "4") != "myUpdatedData")
		{
			SubmitError("Overwriting data of differing types in a file using a tag is not functioning correctly.");
		}
	}
	
	// Tests basic file and folder functions.
	private void BasicFileFolderTests()
	{
		// Keeps the current default location so it can be put back at the end; the method forces
		// File mode first and PlayerPrefs mode later.
		ES2.SaveLocation storedLocation = ES2GlobalSettings.defaultSaveLocation;
		ES2GlobalSettings.defaultSaveLocation = ES2.SaveLocation.File;
		ES2.Save(Color.red, testFolder + testFilename);
		// The file inside the folder should exist after saving and not after Delete, while the
		// folder itself stays until it is deleted by its own path.
		if(ES2.Exists(testFolder + testFilename) == false)
		{
			SubmitError("Exists(file) in 'File' mode is not functioning correctly.");
		}
		ES2.Delete(testFolder + testFilename);
		if(ES2.Exists(testFolder + testFilename) == true)
		{
			SubmitError("Delete(file) in 'File' mode is not functioning correctly.");
		}
		if(ES2.Exists(testFolder) == false)
		{
			SubmitError("Exists(folder) in 'File' mode is not functioning correctly.");
		}
		ES2.Delete(testFolder);
		if(ES2.Exists(testFolder) == true)
		{
			SubmitError("Delete(folder) in 'File' mode is not functioning correctly.");
		}
				
		// Two tags, testTag and testTag1, go into one file inside the folder; deleting the path
		// that names testTag is expected to remove only that tag, which the Exists check then
		// tests.
		ES2.Save(Color.red, testFolder + testFilenameWithTag);
		ES2.Save(Color.red, testFolder + testFilenameWithTag + "1");
		if(ES2.Exists(testFolder + testFilenameWithTag + "1") == false)
		{
			SubmitError("Exists(file) in 'File' mode is not functioning correctly.");
		}
		ES2.Delete(testFolder + testFilenameWithTag);
		if(ES2.Exists(testFolder + testFilenameWithTag) == true)
		{
			SubmitError("Delete(file) in 'File' mode is not functioning correctly.");
		}
		// Deleting the path without a tag removes the whole file, leaving the folder, which Exists
		// should still report until the folder path is deleted.
		ES2.Delete(testFolder + testFilename);
		if(ES2.Exists(testFolder) == false)
		{
			SubmitError("Exists(folder) in 'File' mode is not functioning correctly.");
		}
		ES2.Delete(testFolder);
		if(ES2.Exists(testFolder) == true)
		{
			SubmitError("Delete(folder) in 'File' mode is not functioning correctly.");
		}
		
		
		// The same kind of checks with PlayerPrefs as the default; the folder-prefixed tagged
		// paths are reused here, and no folder delete is checked in this mode.
		ES2GlobalSettings.defaultSaveLocation = ES2.SaveLocation.PlayerPrefs;
		ES2.Save(Color.red, testFilename);
		if(ES2.Exists(testFilename) == false)
		{
			SubmitError("Exists() in 'PlayerPrefs' mode is not functioning correctly.");
		}
		ES2.Delete(testFilename);
		if(ES2.Exists(testFilename) == true)
		{
			SubmitError("Delete() in 'PlayerPrefs' mode is not functioning correctly.");
		}
		
		ES2.Save(Color.red, testFolder + testFilenameWithTag);
		ES2.Save(Color.red, testFolder + testFilenameWithTag + "1");
		if(ES2.Exists(testFolder + testFilenameWithTag + "1") == false)
		{
			SubmitError("Exists(file) in 'PlayerPrefs' mode is not functioning correctly.");
		}
		ES2.Delete(testFolder + testFilenameWithTag);
		if(ES2.Exists(testFolder + testFilenameWithTag) == true)
		{
			SubmitError("Delete(file) in 'PlayerPrefs' mode is not functioning correctly.");
		}
		// Puts the user's chosen default location back, so the toggle button and later routines
		// see the same setting as before this method ran.
		ES2GlobalSettings.defaultSaveLocation = storedLocation;
	}
	
	// Tests Save method parameters.
	private void BasicParameterTests()
	{		
		// Tag blanktag is written first and testTag is then appended to the same file; both loads
		// must return their own values, 23 and 5.
		ES2.Save(5, testFilename + "?tag=blanktag");
		ES2.Save(23, testFilenameWithTag + "&savemode=append");
		if(ES2.Load<int>(testFilenameWithTag) != 23 || ES2.Load<int>(testFilename + "?tag=blanktag") != 5)
		{
			SubmitError("Append parameters are not functioning correctly.");
		}
		// Clears storage so the encrypted entry below starts in an empty file.
		CleanUpFiles();
		
		// Saved with encrypt=true and a password; the load gives only the password, so it expects
		// the encrypted data to be read with that password and Color.red to come back.
		ES2.Save(Color.red, testFilenameWithTag + "&encrypt=true&password=" + testPassword);
		if(ES2.Load<Color>(testFilenameWithTag + "&password=" + testPassword) != Color.red)
		{
			SubmitError("Encryption parameters are not functioning correctly.");
		}
		
		
		ES2.SaveLocation storedLocation = ES2GlobalSettings.defaultSaveLocation;
		// The default is forced to File while the save overrides it with savelocation=playerprefs,
		// and the Exists path also names PlayerPrefs; the default is put back right after.
		ES2GlobalSettings.defaultSaveLocation = ES2.SaveLocation.File;
		ES2.Save(Color.blue, testFilenameWithTag + "&savelocation=playerprefs");
		if(!ES2.Exists(testFilenameWithTag + "&saveLocation=playerprefs"))
		{
			SubmitError("Save location parameters not working correctly.");
		}
		ES2GlobalSettings.defaultSaveLocation = storedLocation;
		
		
		// The mesh is saved with normals, tangents, UV and UV2 turned off by parameters and loaded
		// without them; a non-empty uv array on the loaded mesh means the UV setting was not
		// honoured.
		ES2.Save(thisMesh, testFilename + "?savenormals=false&savetangents=false&saveuv=false&saveuv2=false");
		Mesh loadedMesh = ES2.Load<Mesh>(testFilename);
		if(loadedMesh.uv.Length > 0)
		{
			SubmitError("Mesh Settings Parameters are not functioning correctly.");
		}
	}
	
	// Tests multiple tagging.
	private void BasicMultipleTagTests()
	{
		// A settings object with Append mode is passed to every Save, so each suffix adds another
		// tagged entry to the same file; the suffixes a and A differ only in letter case.
		ES2Settings settings = new ES2Settings();
		settings.saveMode = ES2.SaveMode.Append;
		
		ES2.Save((byte)166, testFilenameWithTag + "a", settings);
		if(ES2.Load<byte>(testFilenameWithTag + "a") != 166)
		{
			SubmitError("Data loaded using Load<byte> does not match data saved using Save method.");
		}
		ES2.Save((byte)166, testFilenameWithTag + "A", settings);
		if(ES2.Load<byte>(testFilenameWithTag + "A") != 166)
		{
			SubmitError("Data loaded using Load<byte> does not match data saved using Save method.");
		}
		ES2.Save("How long is a piece of string?", testFilenameWithTag + "B", settings);
		if(ES2.Load<string>(testFilenameWithTag + "B") != "How long is a piece of string?")
		{
			SubmitError("Data loaded using Load<string> does not match data saved using Save method.");
		}
		ES2.Save(-123456, testFilenameWithTag + "C", settings);
		if(ES2.Load<int>(testFilenameWithTag + "C") != -123456)
		{
			SubmitError("Data loaded using Load<int> does not match data saved using Save method.");
		}
		ES2.Save(123456U, testFilenameWithTag + "D", settings);
		if(ES2.Load<uint>(testFilenameWithTag + "D") != 123456)
		{
			SubmitError("Data loaded using Load<uint> does not match data saved using Save method.");
		}
		ES2.Save((short)-12345, testFilenameWithTag + "E", settings);
		if(ES2.Load<short>(testFilenameWithTag + "E") != -12345)
		{
			SubmitError("Data loaded using Load<short> does not match data saved using Save method.");
		}
		ES2.Save((ushort)12345, testFilenameWithTag + "F", settings);
		if(ES2.Load<ushort>(testFilenameWithTag + "F") != 12345)
		{
			SubmitError("Data loaded using Load<ushort> does not match data saved using Save method.");
		}
		ES2.Save(123456.125F, testFilenameWithTag + "G", settings);
		if(ES2.Load<float>(testFilenameWithTag + "G") != 123456.125F)
		{
			SubmitError("Data loaded using Load<float> does not match data saved using Save method.");
		}
		ES2.Save(123456780L, testFilenameWithTag + "H", settings);
		if(ES2.Load<long>(testFilenameWithTag + "H") != 123456780L)
		{
			SubmitError("Data loaded using Load<long> does not match data saved using Save method.");
		}
		ES2.Save(1000.0000837, testFilenameWithTag + "J", settings);
		if(ES2.Load<double>(testFilenameWithTag + "J") != 1000.0000837)
		{
			SubmitError("Data loaded using Load<double> does not match data saved using Save method.");
		}
		ES2.Save(true, testFilenameWithTag + "K", settings);
		if(ES2.Load<bool>(testFilenameWithTag + "K") != true)
		{
			SubmitError("Data loaded using Load<bool> does not match data saved using Save method.");
		}
		ES2.Save(new Vector2(1.5f, 1.2f), testFilenameWithTag + "L", settings);
		if(ES2.Load<Vector2>(testFilenameWithTag + "L") != new Vector2(1.5f, 1.2f))
		{
			SubmitError("Data loaded using Load<Vector2> does not match data saved using Save method.");
		}
		ES2.Save(new Vector3(1.5f, 1.2f, 0.1f), testFilenameWithTag + "M", settings);
		if(ES2.Load<Vector3>(testFilenameWithTag + "M") != new Vector3(1.5f, 1.2f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector3> does not match data saved using Save method.");
		}
		ES2.Save(new Vector4(1.5f, 1.2f, 0.1f, 0.1f), testFilenameWithTag + "N", settings);
		if(ES2.Load<Vector4>(testFilenameWithTag + "N") != new Vector4(1.5f, 1.2f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector4> does not match data saved using Save method.");
		}
		ES2.Save(new Color(0.1f, 0.1f, 0.1f, 0.1f), testFilenameWithTag + "O", settings);
		if(ES2.Load<Color>(testFilenameWithTag + "O") != new Color(0.1f, 0.1f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Color> does not match data saved using Save method.");
		}
		ES2.Save(new Quaternion(1.5f, 1.2f, 1.2f, 3.8f), testFilenameWithTag + "P", settings);
		if(ES2.Load<Quaternion>(testFilenameWithTag + "P") != new Quaternion(1.5f, 1.2f, 1.2f, 3.8f))
		{
			SubmitError("Data loaded using Load<Quaternion> does not match data saved using Save method.");
		}
		ES2.Save(thisTransform, testFilenameWithTag + "R", settings);
		// Loads into newGO's Transform as in the other routines, then compares it with this
		// object's Transform.
		ES2.Load<Transform>(testFilenameWithTag + "R", newGO.transform);
		if(!TransformsAreEqual(newGO.transform, this.transform))
		{
			SubmitError("Data loaded using Load<Transform> does not match data saved using Save method.");
		}
	}
	
	// Tests basic tag functions.
	private void BasicTagTests()
	{
		// The same sequence of types as BasicOverwriteTests, but all saved to the single tag
		// testTag, so each save replaces that tag's previous value even when the type changes.
		ES2.Save((byte)166, testFilenameWithTag);
		if(ES2.Load<byte>(testFilenameWithTag) != 166)
		{
			SubmitError("Data loaded using Load<byte> does not match data saved using Save method.");
		}
		ES2.Save("How long is a piece of string?", testFilenameWithTag);
		if(ES2.Load<string>(testFilenameWithTag) != "How long is a piece of string?")
		{
			SubmitError("Data loaded using Load<string> does not match data saved using Save method.");
		}
		ES2.Save(-123456, testFilenameWithTag);
		if(ES2.Load<int>(testFilenameWithTag) != -123456)
		{
			SubmitError("Data loaded using Load<int> does not match data saved using Save method.");
		}
		ES2.Save(123456U, testFilenameWithTag);
		if(ES2.Load<uint>(testFilenameWithTag) != 123456)
		{
			SubmitError("Data loaded using Load<uint> does not match data saved using Save method.");
		}
		ES2.Save((short)-12345, testFilenameWithTag);
		if(ES2.Load<short>(testFilenameWithTag) != -12345)
		{
			SubmitError("Data loaded using Load<short> does not match data saved using Save method.");
		}
		ES2.Save((ushort)12345, testFilenameWithTag);
		if(ES2.Load<ushort>(testFilenameWithTag) != 12345)
		{
			SubmitError("Data loaded using Load<ushort> does not match data saved using Save method.");
		}
		ES2.Save(123456.125F, testFilenameWithTag);
		if(ES2.Load<float>(testFilenameWithTag) != 123456.125F)
		{
			SubmitError("Data loaded using Load<float> does not match data saved using Save method.");
		}
		ES2.Save(123456780L, testFilenameWithTag);
		if(ES2.Load<long>(testFilenameWithTag) != 123456780L)
		{
			SubmitError("Data loaded using Load<long> does not match data saved using Save method.");
		}
		ES2.Save(1000.0000837, testFilenameWithTag);
		if(ES2.Load<double>(testFilenameWithTag) != 1000.0000837)
		{
			SubmitError("Data loaded using Load<double> does not match data saved using Save method.");
		}
		ES2.Save(true, testFilenameWithTag);
		if(ES2.Load<bool>(testFilenameWithTag) != true)
		{
			SubmitError("Data loaded using Load<bool> does not match data saved using Save method.");
		}
		ES2.Save(new Vector2(1.5f, 1.2f), testFilenameWithTag);
		if(ES2.Load<Vector2>(testFilenameWithTag) != new Vector2(1.5f, 1.2f))
		{
			SubmitError("Data loaded using Load<Vector2> does not match data saved using Save method.");
		}
		ES2.Save(new Vector3(1.5f, 1.2f, 0.1f), testFilenameWithTag);
		if(ES2.Load<Vector3>(testFilenameWithTag) != new Vector3(1.5f, 1.2f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector3> does not match data saved using Save method.");
		}
		ES2.Save(new Vector4(1.5f, 1.2f, 0.1f, 0.1f), testFilenameWithTag);
		if(ES2.Load<Vector4>(testFilenameWithTag) != new Vector4(1.5f, 1.2f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector4> does not match data saved using Save method.");
		}
		ES2.Save(new Color(0.1f, 0.1f, 0.1f, 0.1f), testFilenameWithTag);
		if(ES2.Load<Color>(testFilenameWithTag) != new Color(0.1f, 0.1f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Color> does not match data saved using Save method.");
		}
		ES2.Save(new Quaternion(1.5f, 1.2f, 1.2f, 3.8f), testFilenameWithTag);
		if(ES2.Load<Quaternion>(testFilenameWithTag) != new Quaternion(1.5f, 1.2f, 1.2f, 3.8f))
		{
			SubmitError("Data loaded using Load<Quaternion> does not match data saved using Save method.");
		}
		ES2.Save(thisTransform, testFilenameWithTag);
		ES2.Load<Transform>(testFilenameWithTag, newGO.transform);
		if(!TransformsAreEqual(newGO.transform, this.transform))
		{
			SubmitError("Data loaded using Load<Transform> does not match data saved using Save method.");
		}
	}
	
	// Tests array encryption with tags functionality.
	private void BasicArrayEncryptionWithTagsTests()
	{
		// encryptedSettings is passed only to the saves; every LoadArray call here passes no
		// settings.
		ES2Settings encryptedSettings = new ES2Settings();
		encryptedSettings.encrypt = true;
		
		byte[] myByte = { 166, 167, 168 };
		ES2.Save(myByte, testFilenameWithTag, encryptedSettings);
		// Each pass of the loop loads the whole array and compares one index, so a three-element
		// array is loaded three times.
		for (int i = 0; i < myByte.Length; i++)
		{
			byte[] byty = ES2.LoadArray<byte>(testFilenameWithTag);
			if(byty[i] != myByte[i])
			{
				SubmitError("Data loaded using LoadArray<byte> does not match data saved using Save method.");
			}
		}
		string[] myString = { "One, ", "Two ", " and Three?" };
		ES2.Save(myString, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myString.Length; i++)
		{
			string[] stringy = ES2.LoadArray<string>(testFilenameWithTag);
			if(stringy[i] != myString[i])
			{
				SubmitError("Data loaded using LoadArray<string> does not match data saved using Save method.");
			}
		}
		int[] myInt = { 123, -456, 789 };
		ES2.Save(myInt, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myInt.Length; i++)
		{
			int[] inty = ES2.LoadArray<int>(testFilenameWithTag);
			if(inty[i] != myInt[i])
			{
				SubmitError("Data loaded using LoadArray<int> does not match data saved using Save method.");
			}
		}
		uint[] myUInt = { 123, 456, 789 };
		ES2.Save(myUInt, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myUInt.Length; i++)
		{
			uint[] uinty = ES2.LoadArray<uint>(testFilenameWithTag);
			if(uinty[i] != myUInt[i])
			{
				SubmitError("Data loaded using LoadArray<uint> does not match data saved using Save method.");
			}
		}
		short[] myShort = { 123, -221, 97 };
		ES2.Save(myShort, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myShort.Length; i++)
		{
			short[] shorty = ES2.LoadArray<short>(testFilenameWithTag);
			if(shorty[i] != myShort[i])
			{
				SubmitError("Data loaded using LoadArray<short> does not match data saved using Save method.");
			}
		}
		ushort[] myUShort = { 123, 221, 97 };
		ES2.Save(myUShort, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myUShort.Length; i++)
		{
			ushort[] ushorty = ES2.LoadArray<ushort>(testFilenameWithTag);
			if(ushorty[i] != myUShort[i])
			{
				SubmitError("Data loaded using LoadArray<ushort> does not match data saved using Save method.");
			}
		}
		float[] myFloat = { 12345.679f, 9876.543f,-3456.9875f };
		ES2.Save(myFloat, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myFloat.Length; i++)
		{
			float[] floaty = ES2.LoadArray<float>(testFilenameWithTag);
			if(floaty[i] != myFloat[i])
			{
				SubmitError("Data loaded using LoadArray<float> does not match data saved using Save method.");
			}
		}
		// 7897683744 is above int.MaxValue, 2147483647, so this array holds a value that needs all
		// 64 bits of a long.
		long[] myLong = { 123456789, 7897683744, 1283748};
		ES2.Save(myLong, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myLong.Length; i++)
		{
			long[] longy = ES2.LoadArray<long>(testFilenameWithTag);
			if(longy[i] != myLong[i])
			{
				SubmitError("Data loaded using LoadArray<long> does not match data saved using Save method.");
			}
		}
		// 45f is a float literal converted to double; the conversion is exact, so the value
		// compares equal to 45.0 after the round trip.
		double[] myDouble = { 123.000000371, -897.38493748493, 45f};
		ES2.Save(myDouble, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myDouble.Length; i++)
		{
			double[] doubley = ES2.LoadArray<double>(testFilenameWithTag);
			if(doubley[i] != myDouble[i])
			{
				SubmitError("Data loaded using LoadArray<double> does not match data saved using Save method.");
			}
		}
		// Five elements rather than three, mixing true and false so a shift in positions would
		// show up as a mismatch.
		bool[] myBool = { true, false, true, true, false};
		ES2.Save(myBool, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myBool.Length; i++)
		{
			bool[] booly = ES2.LoadArray<bool>(testFilenameWithTag);
			if(booly[i] != myBool[i])
			{
				SubmitError("Data loaded using Load<bool>Array does not match data saved using Save method.");
			}
		}
		Vector2[] myVector2 = { new Vector2(-1356f, -0f), new Vector2(0f, -97f), new Vector2(0.0006f, 11f)};
		ES2.Save(myVector2, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myVector2.Length; i++)
		{
			Vector2[] vector2y = ES2.LoadArray<Vector2>(testFilenameWithTag);
			if(vector2y[i] != myVector2[i])
			{
				SubmitError("Data loaded using LoadArray<Vector2> does not match data saved using Save method.");
			}
		}
		Vector3[] myVector3 = { new Vector3(-1356f, 29485f, -0f), new Vector3(1212f, 7f, 0f), new Vector3(109.3f, 0.0006f, 11f)};
		ES2.Save(myVector3, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myVector3.Length; i++)
		{
			Vector3[] vector3y = ES2.LoadArray<Vector3>(testFilenameWithTag);
			if(vector3y[i] != myVector3[i])
			{
				SubmitError("Data loaded using LoadArray<Vector3> does not match data saved using Save method.");
			}
		}
		Vector4[] myVector4 = {new Vector4(-1356f, 0f, 29485f, -0f), new Vector4(1212f, 7f, 0f, -97f), new Vector4(109.3f, 0.0006f, 0f, 11f)};
		ES2.Save(myVector4, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myVector4.Length; i++)
		{
			Vector4[] vector4y = ES2.LoadArray<Vector4>(testFilenameWithTag);
			if(vector4y[i] != myVector4[i])
			{
				SubmitError("Data loaded using LoadArray<Vector4> does not match data saved using Save method.");
			}
		}
		Color[] myColors = { new Color(0f, 0.1f, 0.6f, 1f), new Color(0.3f, 0.5f, 0f, 0.5f), new Color(0f, 0f, 0f, 0f)};
		ES2.Save(myColors, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myColors.Length; i++)
		{
			Color[] colorsy = ES2.LoadArray<Color>(testFilenameWithTag);
			if(colorsy[i] != myColors[i])
			{
				SubmitError("Data loaded using LoadArray<Color> does not match data saved using Save method.");
			}
		}
		Quaternion[] myQuaternions = { new Quaternion(-1356f, 0f, 29485f, -0f), new Quaternion(1212f, 7f, 0f, -97f), new Quaternion(109.3f, 0.0006f, 0f, 11f) };
		ES2.Save(myQuaternions, testFilenameWithTag, encryptedSettings);
		for (int i = 0; i < myQuaternions.Length; i++)
		{
			Quaternion[] quaternionsy =  ES2.LoadArray<Quaternion>(testFilenameWithTag);
			if(quaternionsy[i] != myQuaternions[i])
			{
				SubmitError("Data loaded using LoadArray<Quaternion> does not match data saved using Save method.");
			}
		}
	}
	
	// Tests array saving and loading with tags.
	private void BasicArrayWithTagsTests()
	{
		byte[] myByte = { 166, 167, 168 };
		ES2.Save(myByte, testFilenameWithTag);
		for (int i = 0; i < myByte.Length; i++)
		{
			byte[] byty = ES2.LoadArray<byte>(testFilenameWithTag);
			if(byty[i] != myByte[i])
			{
				SubmitError("Data loaded using LoadArray<byte> does not match data saved using Save method.");
			}
		}
		string[] myString = { "One, ", "Two ", " and Three?" };
		ES2.Save(myString, testFilenameWithTag);
		for (int i = 0; i < myString.Length; i++)
		{
			string[] stringy = ES2.LoadArray<string>(testFilenameWithTag);
			if(stringy[i] != myString[i])
			{
				SubmitError("Data loaded using LoadArray<string> does not match data saved using Save method.");
			}
		}
		int[] myInt = { 123, -456, 789 };
		ES2.Save(myInt, testFilenameWithTag);
		for (int i = 0; i < myInt.Length; i++)
		{
			int[] inty = ES2.LoadArray<int>(testFilenameWithTag);
			if(inty[i] != myInt[i])
			{
				SubmitError("Data loaded using LoadArray<int> does not match data saved using Save method.");
			}
		}
		uint[] myUInt = { 123, 456, 789 };
		ES2.Save(myUInt, testFilenameWithTag);
		for (int i = 0; i < myUInt.Length; i++)
		{
			uint[] uinty = ES2.LoadArray<uint>(testFilenameWithTag);
			if(uinty[i] != myUInt[i])
			{
				SubmitError("Data loaded using LoadArray<uint> does not match data saved using Save method.");
			}
		}
		short[] myShort = { 123, -221, 97 };
		ES2.Save(myShort, testFilenameWithTag);
		for (int i = 0; i < myShort.Length; i++)
		{
			short[] shorty = ES2.LoadArray<short>(testFilenameWithTag);
			if(shorty[i] != myShort[i])
			{
				SubmitError("Data loaded using LoadArray<short> does not match data saved using Save method.");
			}
		}
		ushort[] myUShort = { 123, 221, 97 };
		ES2.Save(myUShort, testFilenameWithTag);
		for (int i = 0; i < myUShort.Length; i++)
		{
			ushort[] ushorty = ES2.LoadArray<ushort>(testFilenameWithTag);
			if(ushorty[i] != myUShort[i])
			{
				SubmitError("Data loaded using LoadArray<ushort> does not match data saved using Save method.");
			}
		}
		float[] myFloat = { 12345.679f, 9876.543f,-3456.9875f };
		ES2.Save(myFloat, testFilenameWithTag);
		for (int i = 0; i < myFloat.Length; i++)
		{
			float[] floaty = ES2.LoadArray<float>(testFilenameWithTag);
			if(floaty[i] != myFloat[i])
			{
				SubmitError("Data loaded using LoadArray<float> does not match data saved using Save method.");
			}
		}
		long[] myLong = { 123456789, 7897683744, 1283748};
		ES2.Save(myLong, testFilenameWithTag);
		for (int i = 0; i < myLong.Length; i++)
		{
			long[] longy = ES2.LoadArray<long>(testFilenameWithTag);
			if(longy[i] != myLong[i])
			{
				SubmitError("Data loaded using LoadArray<long> does not match data saved using Save method.");
			}
		}
		double[] myDouble = { 123.000000371, -897.38493748493, 45f};
		ES2.Save(myDouble, testFilenameWithTag);
		for (int i = 0; i < myDouble.Length; i++)
		{
			double[] doubley = ES2.LoadArray<double>(testFilenameWithTag);
			if(doubley[i] != myDouble[i])
			{
				SubmitError("Data loaded using LoadArray<double> does not match data saved using Save method.");
			}
		}
		bool[] myBool = { true, false, true, true, false};
		ES2.Save(myBool, testFilenameWithTag);
		for (int i = 0; i < myBool.Length; i++)
		{
			bool[] booly = ES2.LoadArray<bool>(testFilenameWithTag);
			if(booly[i] != myBool[i])
			{
				SubmitError("Data loaded using Load<bool>Array does not match data saved using Save method.");
			}
		}
		Vector2[] myVector2 = { new Vector2(-1356f, -0f), new Vector2(0f, -97f), new Vector2(0.0006f, 11f)};
		ES2.Save(myVector2, testFilenameWithTag);
		for (int i = 0; i < myVector2.Length; i++)
		{
			Vector2[] vector2y = ES2.LoadArray<Vector2>(testFilenameWithTag);
			if(vector2y[i] != myVector2[i])
			{
				SubmitError("Data loaded using LoadArray<Vector2> does not match data saved using Save method.");
			}
		}
		Vector3[] myVector3 = { new Vector3(-1356f, 29485f, -0f), new Vector3(1212f, 7f, 0f), new Vector3(109.3f, 0.0006f, 11f)};
		ES2.Save(myVector3, testFilenameWithTag);
		for (int i = 0; i < myVector3.Length; i++)
		{
			Vector3[] vector3y = ES2.LoadArray<Vector3>(testFilenameWithTag);
			if(vector3y[i] != myVector3[i])
			{
				SubmitError("Data loaded using LoadArray<Vector3> does not match data saved using Save method.");
			}
		}
		Vector4[] myVector4 = {new Vector4(-1356f, 0f, 29485f, -0f), new Vector4(1212f, 7f, 0f, -97f), new Vector4(109.3f, 0.0006f, 0f, 11f)};
		ES2.Save(myVector4, testFilenameWithTag);
		for (int i = 0; i < myVector4.Length; i++)
		{
			Vector4[] vector4y = ES2.LoadArray<Vector4>(testFilenameWithTag);
			if(vector4y[i] != myVector4[i])
			{
				SubmitError("Data loaded using LoadArray<Vector4> does not match data saved using Save method.");
			}
		}
		Color[] myColors = { new Color(0f, 0.1f, 0.6f, 1f), new Color(0.3f, 0.5f, 0f, 0.5f), new Color(0f, 0f, 0f, 0f)};
		ES2.Save(myColors, testFilenameWithTag);
		for (int i = 0; i < myColors.Length; i++)
		{
			Color[] colorsy = ES2.LoadArray<Color>(testFilenameWithTag);
			if(colorsy[i] != myColors[i])
			{
				SubmitError("Data loaded using LoadArray<Color> does not match data saved using Save method.");
			}
		}
		Quaternion[] myQuaternions = { new Quaternion(-1356f, 0f, 29485f, -0f), new Quaternion(1212f, 7f, 0f, -97f), new Quaternion(109.3f, 0.0006f, 0f, 11f) };
		ES2.Save(myQuaternions, testFilenameWithTag);
		for (int i = 0; i < myQuaternions.Length; i++)
		{
			Quaternion[] quaternionsy =  ES2.LoadArray<Quaternion>(testFilenameWithTag);
			if(quaternionsy[i] != myQuaternions[i])
			{
				SubmitError("Data loaded using LoadArray<Quaternion> does not match data saved using Save method.");
			}
		}
	}
	
	// Tests encryption functions with a tag.
	private void BasicEncryptionWithTagsTests()
	{
		ES2Settings encryptedSettings = new ES2Settings();
		encryptedSettings.encrypt = true;
		
		ES2.Save((byte)255, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<byte>(testFilenameWithTag) != 255)
		{
			SubmitError("Data loaded using Load<byte> does not match data saved using Save method.");
		}
		ES2.Save("How long is a piece of string?", testFilenameWithTag, encryptedSettings);
		if(ES2.Load<string>(testFilenameWithTag) != "How long is a piece of string?")
		{
			SubmitError("Data loaded using Load<string> does not match data saved using Save method.");
		}
		ES2.Save(-12345, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<int>(testFilenameWithTag) != -12345)
		{
			SubmitError("Data loaded using Load<int> does not match data saved using Save method.");
		}
		ES2.Save(12345U, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<uint>(testFilenameWithTag) != 12345)
		{
			SubmitError("Data loaded using Load<uint> does not match data saved using Save method.");
		}
		ES2.Save((short)-12345, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<short>(testFilenameWithTag) != -12345)
		{
			SubmitError("Data loaded using Load<short> does not match data saved using Save method.");
		}
		ES2.Save((ushort)12345, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<ushort>(testFilenameWithTag) != 12345)
		{
			SubmitError("Data loaded using Load<ushort> does not match data saved using Save method.");
		}
		ES2.Save(123456.125F, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<float>(testFilenameWithTag) != 123456.125F)
		{
			SubmitError("Data loaded using Load<float> does not match data saved using Save method.");
		}
		ES2.Save(123456780L, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<long>(testFilenameWithTag) != 123456780L)
		{
			SubmitError("Data loaded using Load<long> does not match data saved using Save method.");
		}
		ES2.Save(1000.0000837, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<double>(testFilenameWithTag) != 1000.0000837)
		{
			SubmitError("Data loaded using Load<double> does not match data saved using Save method.");
		}
		ES2.Save(true, testFilenameWithTag, encryptedSettings);
		if(ES2.Load<bool>(testFilenameWithTag) != true)
		{
			SubmitError("Data loaded using Load<bool> does not match data saved using Save method.");
		}
		ES2.Save(new Vector2(1.5f, 1.2f), testFilenameWithTag, encryptedSettings);
		if(ES2.Load<Vector2>(testFilenameWithTag) != new Vector2(1.5f, 1.2f))
		{
			SubmitError("Data loaded using Load<Vector2> does not match data saved using Save method.");
		}
		ES2.Save(new Vector3(1.5f, 1.2f, 0.1f), testFilenameWithTag, encryptedSettings);
		if(ES2.Load<Vector3>(testFilenameWithTag) != new Vector3(1.5f, 1.2f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector3> does not match data saved using Save method.");
		}
		ES2.Save(new Vector4(1.5f, 1.2f, 0.1f, 0.1f), testFilenameWithTag, encryptedSettings);
		if(ES2.Load<Vector4>(testFilenameWithTag) != new Vector4(1.5f, 1.2f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector4> does not match data saved using Save method.");
		}
		ES2.Save(new Color(0.1f, 0.1f, 0.1f, 0.1f), testFilenameWithTag, encryptedSettings);
		if(ES2.Load<Color>(testFilenameWithTag) != new Color(0.1f, 0.1f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Color> does not match data saved using Save method.");
		}
		ES2.Save(new Quaternion(1.5f, 1.2f, 1.2f, 3.8f), testFilenameWithTag, encryptedSettings);
		if(ES2.Load<Quaternion>(testFilenameWithTag) != new Quaternion(1.5f, 1.2f, 1.2f, 3.8f))
		{
			SubmitError("Data loaded using Load<Quaternion> does not match data saved using Save method.");
		}
		ES2.Save(thisTransform, testFilenameWithTag, encryptedSettings);
		ES2.Load<Transform>(testFilenameWithTag, newGO.transform, encryptedSettings);
		if(!TransformsAreEqual(newGO.transform, this.transform))
		{
			SubmitError("Data loaded using Load<Transform> does not match data saved using Save method.");
		}
	}
	
	// Tests encryption functions.
	private void BasicEncryptionTests()
	{
		// Every Save here passes encryptedSettings, while each Load omits it except the Transform
		// load, which passes the same settings.
		ES2Settings encryptedSettings = new ES2Settings();
		encryptedSettings.encrypt = true;
		
		// 255 is the largest byte value, so this checks a byte with every bit set.
		ES2.Save((byte)255, testFilename, encryptedSettings);
		if(ES2.Load<byte>(testFilename) != 255)
		{
			SubmitError("Data loaded using Load<byte> does not match data saved using Save method.");
		}
		ES2.Save("How long is a piece of string?", testFilename, encryptedSettings);
		if(ES2.Load<string>(testFilename) != "How long is a piece of string?")
		{
			SubmitError("Data loaded using Load<string> does not match data saved using Save method.");
		}
		ES2.Save(-12345, testFilename, encryptedSettings);
		if(ES2.Load<int>(testFilename) != -12345)
		{
			SubmitError("Data loaded using Load<int> does not match data saved using Save method.");
		}
		ES2.Save(12345U, testFilename, encryptedSettings);
		if(ES2.Load<uint>(testFilename) != 12345)
		{
			SubmitError("Data loaded using Load<uint> does not match data saved using Save method.");
		}
		ES2.Save((short)-12345, testFilename, encryptedSettings);
		if(ES2.Load<short>(testFilename) != -12345)
		{
			SubmitError("Data loaded using Load<short> does not match data saved using Save method.");
		}
		ES2.Save((ushort)12345, testFilename, encryptedSettings);
		if(ES2.Load<ushort>(testFilename) != 12345)
		{
			SubmitError("Data loaded using Load<ushort> does not match data saved using Save method.");
		}
		ES2.Save(123456.125F, testFilename, encryptedSettings);
		if(ES2.Load<float>(testFilename) != 123456.125F)
		{
			SubmitError("Data loaded using Load<float> does not match data saved using Save method.");
		}
		ES2.Save(123456780L, testFilename, encryptedSettings);
		if(ES2.Load<long>(testFilename) != 123456780L)
		{
			SubmitError("Data loaded using Load<long> does not match data saved using Save method.");
		}
		ES2.Save(1000.0000837, testFilename, encryptedSettings);
		if(ES2.Load<double>(testFilename) != 1000.0000837)
		{
			SubmitError("Data loaded using Load<double> does not match data saved using Save method.");
		}
		ES2.Save(true, testFilename, encryptedSettings);
		if(ES2.Load<bool>(testFilename) != true)
		{
			SubmitError("Data loaded using Load<bool> does not match data saved using Save method.");
		}
		ES2.Save(new Vector2(1.5f, 1.2f), testFilename, encryptedSettings);
		if(ES2.Load<Vector2>(testFilename) != new Vector2(1.5f, 1.2f))
		{
			SubmitError("Data loaded using Load<Vector2> does not match data saved using Save method.");
		}
		ES2.Save(new Vector3(1.5f, 1.2f, 0.1f), testFilename, encryptedSettings);
		if(ES2.Load<Vector3>(testFilename) != new Vector3(1.5f, 1.2f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector3> does not match data saved using Save method.");
		}
		ES2.Save(new Vector4(1.5f, 1.2f, 0.1f, 0.1f), testFilename, encryptedSettings);
		if(ES2.Load<Vector4>(testFilename) != new Vector4(1.5f, 1.2f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector4> does not match data saved using Save method.");
		}
		ES2.Save(new Color(0.1f, 0.1f, 0.1f, 0.1f), testFilename, encryptedSettings);
		if(ES2.Load<Color>(testFilename) != new Color(0.1f, 0.1f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Color> does not match data saved using Save method.");
		}
		ES2.Save(new Quaternion(1.5f, 1.2f, 1.2f, 3.8f), testFilename, encryptedSettings);
		if(ES2.Load<Quaternion>(testFilename) != new Quaternion(1.5f, 1.2f, 1.2f, 3.8f))
		{
			SubmitError("Data loaded using Load<Quaternion> does not match data saved using Save method.");
		}
		ES2.Save(thisTransform, testFilename, encryptedSettings);
		ES2.Load<Transform>(testFilename, newGO.transform, encryptedSettings);
		if(!TransformsAreEqual(newGO.transform, this.transform))
		{
			SubmitError("Data loaded using Load<Transform> does not match data saved using Save method.");
		}
	}
	
	// Tests array encryption functions.
	private void BasicArrayEncryptionTests()
	{
		// Same arrays as BasicArrayTests, saved with encryption and loaded back through LoadArray
		// without settings.
		ES2Settings encryptedSettings = new ES2Settings();
		encryptedSettings.encrypt = true;
		
		byte[] myByte = { 166, 167, 168 };
		ES2.Save(myByte, testFilename, encryptedSettings);
		for (int i = 0; i < myByte.Length; i++)
		{
			byte[] byty = ES2.LoadArray<byte>(testFilename);
			if(byty[i] != myByte[i])
			{
				SubmitError("Data loaded using LoadArray<byte> does not match data saved using Save method.");
			}
		}
		string[] myString = { "One, ", "Two ", " and Three?" };
		ES2.Save(myString, testFilename, encryptedSettings);
		for (int i = 0; i < myString.Length; i++)
		{
			string[] stringy = ES2.LoadArray<string>(testFilename);
			if(stringy[i] != myString[i])
			{
				SubmitError("Data loaded using LoadArray<string> does not match data saved using Save method.");
			}
		}
		int[] myInt = { 123, -456, 789 };
		ES2.Save(myInt, testFilename, encryptedSettings);
		for (int i = 0; i < myInt.Length; i++)
		{
			int[] inty = ES2.LoadArray<int>(testFilename);
			if(inty[i] != myInt[i])
			{
				SubmitError("Data loaded using LoadArray<int> does not match data saved using Save method.");
			}
		}
		uint[] myUInt = { 123, 456, 789 };
		ES2.Save(myUInt, testFilename, encryptedSettings);
		for (int i = 0; i < myUInt.Length; i++)
		{
			uint[] uinty = ES2.LoadArray<uint>(testFilename);
			if(uinty[i] != myUInt[i])
			{
				SubmitError("Data loaded using LoadArray<uint> does not match data saved using Save method.");
			}
		}
		short[] myShort = { 123, -221, 97 };
		ES2.Save(myShort, testFilename, encryptedSettings);
		for (int i = 0; i < myShort.Length; i++)
		{
			short[] shorty = ES2.LoadArray<short>(testFilename);
			if(shorty[i] != myShort[i])
			{
				SubmitError("Data loaded using LoadArray<short> does not match data saved using Save method.");
			}
		}
		ushort[] myUShort = { 123, 221, 97 };
		ES2.Save(myUShort, testFilename, encryptedSettings);
		for (int i = 0; i < myUShort.Length; i++)
		{
			ushort[] ushorty = ES2.LoadArray<ushort>(testFilename);
			if(ushorty[i] != myUShort[i])
			{
				SubmitError("Data loaded using LoadArray<ushort> does not match data saved using Save method.");
			}
		}
		float[] myFloat = { 12345.679f, 9876.543f,-3456.9875f };
		ES2.Save(myFloat, testFilename, encryptedSettings);
		for (int i = 0; i < myFloat.Length; i++)
		{
			float[] floaty = ES2.LoadArray<float>(testFilename);
			if(floaty[i] != myFloat[i])
			{
				SubmitError("Data loaded using LoadArray<float> does not match data saved using Save method.");
			}
		}
		long[] myLong = { 123456789, 7897683744, 1283748};
		ES2.Save(myLong, testFilename, encryptedSettings);
		for (int i = 0; i < myLong.Length; i++)
		{
			long[] longy = ES2.LoadArray<long>(testFilename);
			if(longy[i] != myLong[i])
			{
				SubmitError("Data loaded using LoadArray<long> does not match data saved using Save method.");
			}
		}
		double[] myDouble = { 123.000000371, -897.38493748493, 45f};
		ES2.Save(myDouble, testFilename, encryptedSettings);
		for (int i = 0; i < myDouble.Length; i++)
		{
			double[] doubley = ES2.LoadArray<double>(testFilename);
			if(doubley[i] != myDouble[i])
			{
				SubmitError("Data loaded using LoadArray<double> does not match data saved using Save method.");
			}
		}
		bool[] myBool = { true, false, true, true, false};
		ES2.Save(myBool, testFilename, encryptedSettings);
		for (int i = 0; i < myBool.Length; i++)
		{
			bool[] booly = ES2.LoadArray<bool>(testFilename);
			if(booly[i] != myBool[i])
			{
				SubmitError("Data loaded using Load<bool>Array does not match data saved using Save method.");
			}
		}
		Vector2[] myVector2 = { new Vector2(-1356f, -0f), new Vector2(0f, -97f), new Vector2(0.0006f, 11f)};
		ES2.Save(myVector2, testFilename, encryptedSettings);
		for (int i = 0; i < myVector2.Length; i++)
		{
			Vector2[] vector2y = ES2.LoadArray<Vector2>(testFilename);
			if(vector2y[i] != myVector2[i])
			{
				SubmitError("Data loaded using LoadArray<Vector2> does not match data saved using Save method.");
			}
		}
		Vector3[] myVector3 = { new Vector3(-1356f, 29485f, -0f), new Vector3(1212f, 7f, 0f), new Vector3(109.3f, 0.0006f, 11f)};
		ES2.Save(myVector3, testFilename, encryptedSettings);
		for (int i = 0; i < myVector3.Length; i++)
		{
			Vector3[] vector3y = ES2.LoadArray<Vector3>(testFilename);
			if(vector3y[i] != myVector3[i])
			{
				SubmitError("Data loaded using LoadArray<Vector3> does not match data saved using Save method.");
			}
		}
		Vector4[] myVector4 = {new Vector4(-1356f, 0f, 29485f, -0f), new Vector4(1212f, 7f, 0f, -97f), new Vector4(109.3f, 0.0006f, 0f, 11f)};
		ES2.Save(myVector4, testFilename, encryptedSettings);
		for (int i = 0; i < myVector4.Length; i++)
		{
			Vector4[] vector4y = ES2.LoadArray<Vector4>(testFilename);
			if(vector4y[i] != myVector4[i])
			{
				SubmitError("Data loaded using LoadArray<Vector4> does not match data saved using Save method.");
			}
		}
		Color[] myColors = { new Color(0f, 0.1f, 0.6f, 1f), new Color(0.3f, 0.5f, 0f, 0.5f), new Color(0f, 0f, 0f, 0f)};
		ES2.Save(myColors, testFilename, encryptedSettings);
		for (int i = 0; i < myColors.Length; i++)
		{
			Color[] colorsy = ES2.LoadArray<Color>(testFilename);
			if(colorsy[i] != myColors[i])
			{
				SubmitError("Data loaded using LoadArray<Color> does not match data saved using Save method.");
			}
		}
		Quaternion[] myQuaternions = { new Quaternion(-1356f, 0f, 29485f, -0f), new Quaternion(1212f, 7f, 0f, -97f), new Quaternion(109.3f, 0.0006f, 0f, 11f) };
		ES2.Save(myQuaternions, testFilename, encryptedSettings);
		for (int i = 0; i < myQuaternions.Length; i++)
		{
			Quaternion[] quaternionsy =  ES2.LoadArray<Quaternion>(testFilename);
			if(quaternionsy[i] != myQuaternions[i])
			{
				SubmitError("Data loaded using LoadArray<Quaternion> does not match data saved using Save method.");
			}
		}
		// The same Transform is stored three times; LoadArray writes each element into the given
		// targets, which are all newTransform, so after the load newTransform holds that data and
		// is compared with thisTransform.
		Transform[] myTransforms = { thisTransform, thisTransform, thisTransform};
		ES2.Save(myTransforms, testFilename, encryptedSettings);
		ES2.LoadArray<Transform>(testFilename, new Transform[] {newTransform, newTransform, newTransform});
		if(!TransformsAreEqual(thisTransform, newTransform))
		{
			SubmitError("Data loaded using Load<Transform>Array does not match data saved using Save method.");
		}
	}
	
	// Tests array functions.
	private void BasicArrayTests()
	{
		// Each array is saved over the untagged test file and read back with LoadArray for the
		// same element type.
		byte[] myByte = { 166, 167, 168 };
		ES2.Save(myByte, testFilename);
		for (int i = 0; i < myByte.Length; i++)
		{
			byte[] byty = ES2.LoadArray<byte>(testFilename);
			if(byty[i] != myByte[i])
			{
				SubmitError("Data loaded using LoadArray<byte> does not match data saved using Save method.");
			}
		}
		string[] myString = { "One, ", "Two ", " and Three?" };
		ES2.Save(myString, testFilename);
		for (int i = 0; i < myString.Length; i++)
		{
			string[] stringy = ES2.LoadArray<string>(testFilename);
			if(stringy[i] != myString[i])
			{
				SubmitError("Data loaded using LoadArray<string> does not match data saved using Save method.");
			}
		}
		int[] myInt = { 123, -456, 789 };
		ES2.Save(myInt, testFilename);
		for (int i = 0; i < myInt.Length; i++)
		{
			int[] inty = ES2.LoadArray<int>(testFilename);
			if(inty[i] != myInt[i])
			{
				SubmitError("Data loaded using LoadArray<int> does not match data saved using Save method.");
			}
		}
		uint[] myUInt = { 123, 456, 789 };
		ES2.Save(myUInt, testFilename);
		for (int i = 0; i < myUInt.Length; i++)
		{
			uint[] uinty = ES2.LoadArray<uint>(testFilename);
			if(uinty[i] != myUInt[i])
			{
				SubmitError("Data loaded using LoadArray<uint> does not match data saved using Save method.");
			}
		}
		short[] myShort = { 123, -221, 97 };
		ES2.Save(myShort, testFilename);
		for (int i = 0; i < myShort.Length; i++)
		{
			short[] shorty = ES2.LoadArray<short>(testFilename);
			if(shorty[i] != myShort[i])
			{
				SubmitError("Data loaded using LoadArray<short> does not match data saved using Save method.");
			}
		}
		ushort[] myUShort = { 123, 221, 97 };
		ES2.Save(myUShort, testFilename);
		for (int i = 0; i < myUShort.Length; i++)
		{
			ushort[] ushorty = ES2.LoadArray<ushort>(testFilename);
			if(ushorty[i] != myUShort[i])
			{
				SubmitError("Data loaded using LoadArray<ushort> does not match data saved using Save method.");
			}
		}
		float[] myFloat = { 12345.679f, 9876.543f,-3456.9875f };
		ES2.Save(myFloat, testFilename);
		for (int i = 0; i < myFloat.Length; i++)
		{
			float[] floaty = ES2.LoadArray<float>(testFilename);
			if(floaty[i] != myFloat[i])
			{
				SubmitError("Data loaded using LoadArray<float> does not match data saved using Save method.");
			}
		}
		long[] myLong = { 123456789, 7897683744, 1283748};
		ES2.Save(myLong, testFilename);
		for (int i = 0; i < myLong.Length; i++)
		{
			long[] longy = ES2.LoadArray<long>(testFilename);
			if(longy[i] != myLong[i])
			{
				SubmitError("Data loaded using LoadArray<long> does not match data saved using Save method.");
			}
		}
		double[] myDouble = { 123.000000371, -897.38493748493, 45f};
		ES2.Save(myDouble, testFilename);
		for (int i = 0; i < myDouble.Length; i++)
		{
			double[] doubley = ES2.LoadArray<double>(testFilename);
			if(doubley[i] != myDouble[i])
			{
				SubmitError("Data loaded using LoadArray<double> does not match data saved using Save method.");
			}
		}
		bool[] myBool = { true, false, true, true, false};
		ES2.Save(myBool, testFilename);
		for (int i = 0; i < myBool.Length; i++)
		{
			bool[] booly = ES2.LoadArray<bool>(testFilename);
			if(booly[i] != myBool[i])
			{
				SubmitError("Data loaded using Load<bool>Array does not match data saved using Save method.");
			}
		}
		Vector2[] myVector2 = { new Vector2(-1356f, -0f), new Vector2(0f, -97f), new Vector2(0.0006f, 11f)};
		ES2.Save(myVector2, testFilename);
		for (int i = 0; i < myVector2.Length; i++)
		{
			Vector2[] vector2y = ES2.LoadArray<Vector2>(testFilename);
			if(vector2y[i] != myVector2[i])
			{
				SubmitError("Data loaded using LoadArray<Vector2> does not match data saved using Save method.");
			}
		}
		Vector3[] myVector3 = { new Vector3(-1356f, 29485f, -0f), new Vector3(1212f, 7f, 0f), new Vector3(109.3f, 0.0006f, 11f)};
		ES2.Save(myVector3, testFilename);
		for (int i = 0; i < myVector3.Length; i++)
		{
			Vector3[] vector3y = ES2.LoadArray<Vector3>(testFilename);
			if(vector3y[i] != myVector3[i])
			{
				SubmitError("Data loaded using LoadArray<Vector3> does not match data saved using Save method.");
			}
		}
		Vector4[] myVector4 = {new Vector4(-1356f, 0f, 29485f, -0f), new Vector4(1212f, 7f, 0f, -97f), new Vector4(109.3f, 0.0006f, 0f, 11f)};
		ES2.Save(myVector4, testFilename);
		for (int i = 0; i < myVector4.Length; i++)
		{
			Vector4[] vector4y = ES2.LoadArray<Vector4>(testFilename);
			if(vector4y[i] != myVector4[i])
			{
				SubmitError("Data loaded using LoadArray<Vector4> does not match data saved using Save method.");
			}
		}
		Color[] myColors = { new Color(0f, 0.1f, 0.6f, 1f), new Color(0.3f, 0.5f, 0f, 0.5f), new Color(0f, 0f, 0f, 0f)};
		ES2.Save(myColors, testFilename);
		for (int i = 0; i < myColors.Length; i++)
		{
			Color[] colorsy = ES2.LoadArray<Color>(testFilename);
			if(colorsy[i] != myColors[i])
			{
				SubmitError("Data loaded using LoadArray<Color> does not match data saved using Save method.");
			}
		}
		Quaternion[] myQuaternions = { new Quaternion(-1356f, 0f, 29485f, -0f), new Quaternion(1212f, 7f, 0f, -97f), new Quaternion(109.3f, 0.0006f, 0f, 11f) };
		ES2.Save(myQuaternions, testFilename);
		for (int i = 0; i < myQuaternions.Length; i++)
		{
			Quaternion[] quaternionsy =  ES2.LoadArray<Quaternion>(testFilename);
			if(quaternionsy[i] != myQuaternions[i])
			{
				SubmitError("Data loaded using LoadArray<Quaternion> does not match data saved using Save method.");
			}
		}
	}
	
	// Tests basic load and save functionality.
	private void BasicOverwriteTests()
	{
		// Untagged values of many types are written one after another to the same file, each
		// replacing the last, and each is loaded straight back with the matching type.
		ES2.Save((byte)166, testFilename);
		if(ES2.Load<byte>(testFilename) != 166)
		{
			SubmitError("Data loaded using Load<byte> does not match data saved using Save method.");
		}
		ES2.Save("How long is a piece of string?", testFilename);
		if(ES2.Load<string>(testFilename) != "How long is a piece of string?")
		{
			SubmitError("Data loaded using Load<string> does not match data saved using Save method.");
		}
		ES2.Save(-123456, testFilename);
		if(ES2.Load<int>(testFilename) != -123456)
		{
			SubmitError("Data loaded using Load<int> does not match data saved using Save method.");
		}
		ES2.Save(123456U, testFilename);
		if(ES2.Load<uint>(testFilename) != 123456)
		{
			SubmitError("Data loaded using Load<uint> does not match data saved using Save method.");
		}
		ES2.Save((short)-12345, testFilename);
		if(ES2.Load<short>(testFilename) != -12345)
		{
			SubmitError("Data loaded using Load<short> does not match data saved using Save method.");
		}
		ES2.Save((ushort)12345, testFilename);
		if(ES2.Load<ushort>(testFilename) != 12345)
		{
			SubmitError("Data loaded using Load<ushort> does not match data saved using Save method.");
		}
		ES2.Save(123456.125F, testFilename);
		if(ES2.Load<float>(testFilename) != 123456.125F)
		{
			SubmitError("Data loaded using Load<float> does not match data saved using Save method.");
		}
		ES2.Save(123456780L, testFilename);
		if(ES2.Load<long>(testFilename) != 123456780L)
		{
			SubmitError("Data loaded using Load<long> does not match data saved using Save method.");
		}
		ES2.Save(1000.0000837, testFilename);
		if(ES2.Load<double>(testFilename) != 1000.0000837)
		{
			SubmitError("Data loaded using Load<double> does not match data saved using Save method.");
		}
		ES2.Save(true, testFilename);
		if(ES2.Load<bool>(testFilename) != true)
		{
			SubmitError("Data loaded using Load<bool> does not match data saved using Save method.");
		}
		ES2.Save(new Vector2(1.5f, 1.2f), testFilename);
		if(ES2.Load<Vector2>(testFilename) != new Vector2(1.5f, 1.2f))
		{
			SubmitError("Data loaded using Load<Vector2> does not match data saved using Save method.");
		}
		ES2.Save(new Vector3(1.5f, 1.2f, 0.1f), testFilename);
		if(ES2.Load<Vector3>(testFilename) != new Vector3(1.5f, 1.2f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector3> does not match data saved using Save method.");
		}
		ES2.Save(new Vector4(1.5f, 1.2f, 0.1f, 0.1f), testFilename);
		if(ES2.Load<Vector4>(testFilename) != new Vector4(1.5f, 1.2f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Vector4> does not match data saved using Save method.");
		}
		ES2.Save(new Color(0.1f, 0.1f, 0.1f, 0.1f), testFilename);
		if(ES2.Load<Color>(testFilename) != new Color(0.1f, 0.1f, 0.1f, 0.1f))
		{
			SubmitError("Data loaded using Load<Color> does not match data saved using Save method.");
		}
		ES2.Save(new Quaternion(1.5f, 1.2f, 1.2f, 3.8f), testFilename);
		if(ES2.Load<Quaternion>(testFilename) != new Quaternion(1.5f, 1.2f, 1.2f, 3.8f))
		{
			SubmitError("Data loaded using Load<Quaternion> does not match data saved using Save method.");
		}
		ES2.Save(thisMesh, testFilename);
		// Uses the two-argument MeshesAreEqual, so which optional mesh channels are compared
		// depends on the flags of a new ES2Settings.
		if (!MeshesAreEqual(ES2.Load<Mesh>(testFilename), thisMesh))
		{
			SubmitError("Data loaded using Load<Mesh> does not match data saved using Save method.");
		}
		ES2.Save(thisTransform, testFilename);
		ES2.Load<Transform>(testFilename, newGO.transform);
		if(!TransformsAreEqual(newGO.transform, this.transform))
		{
			SubmitError("Data loaded using Load<Transform> does not match data saved using Save method.");
		}
		// This checks the overload that returns a Transform, comparing the Transform it returns.
		ES2.Save(thisTransform, testFilename);
		// This overload returns a Transform instead of filling one; the check compares the
		// returned Transform's position, rotation, scale and tag with this object's.
		Transform tempTransform = ES2.Load<Transform>(testFilename);
		if(!TransformsAreEqual(tempTransform, this.transform))
		{
			SubmitError("Data loaded using Load<Transform> does not match data saved using Save method.");
		}
		ES2.Save(thisTexture, testFilename);
		// Texture2DsAreEqual reads pixels with GetPixels, which needs both textures to be
		// readable, and a null thisTexture throws there.
		if (!Texture2DsAreEqual(ES2.Load<Texture2D>(testFilename), thisTexture))
		{
			SubmitError("Data loaded using LoadTexture2D does not match data saved using Save method.");
		}
	}
	
	/// <summary>
	/// Records one failure by raising the shared counter and logging the message as an error, then
	/// returns so the calling routine carries on with its next check.
	/// </summary>
	private void SubmitError(string error)
	{
		errorCount++;
		Debug.LogError(error);
	}
	
	/// <summary>
	/// Reports the result of the press: the error count when any failure has been recorded,
	/// otherwise a success message with the elapsed time.
	/// </summary>
	private void DisplayErrorSummary()
	{
		if(errorCount > 0)
		{
			Debug.LogError(errorCount + " errors detected. Please see Unity's console for more details.");
		}
		else
		{
			// The elapsed time is printed only in the success message.
			Debug.Log("Easy Save is functioning correctly." + "\nExecution Time: " + GetExecutionTimeInMs() + "ms");
		}
	}
	
	private float GetExecutionTimeInMs()
	{
		// realtimeSinceStartup is in seconds and ignores the time scale; for example, startTime
		// 2.5 and a current time of 2.75 give (2.75 - 2.5) * 1000 = 250 ms.
		return (Time.realtimeSinceStartup - startTime)*1000;
	}
	
	/// <summary>
	/// Always compares vertices and triangles, and compares normals, UV, UV2 and tangents only when
	/// the matching settings flag is true; each length check runs before its loop, so indexing b
	/// cannot go past its end.
	/// </summary>
	private bool MeshesAreEqual(Mesh a, Mesh b, ES2Settings settings)
	{
		//Vertices
		if(a.vertices.Length != b.vertices.Length)
		{
			return false;
		}
		//Triangles
		if(a.triangles.Length != b.triangles.Length)
		{
			return false;
		}

		//Vertices
		for (int i = 0; i < a.vertices.Length; i++)
		{
			// Vertices are compared position by position in index order, and the first difference
			// returns false.
			if(a.vertices[i] != b.vertices[i])
			{
				return false;
			}
		}
		//Triangles
		for (int i = 0; i < a.triangles.Length; i++)
		{
			if(a.triangles[i] != b.triangles[i])
			{
				return false;
			}
		}
		// A false flag skips that channel entirely, so two meshes that differ only in a skipped
		// channel still count as equal.
		if(settings.saveNormals == true)
		{
			if(a.normals.Length != b.normals.Length)
			{
				return false;
			}
			for (int i = 0; i < a.normals.Length; i++)
			{
				if(a.normals[i] != b.normals[i])
				{
					return false;
				}
			}
		}
		if(settings.saveUV == true)
		{
			//UV
			if(a.uv.Length != b.uv.Length)
			{
				return false;
			}
			for (int i = 0; i < a.uv.Length; i++)
			{
				if(a.uv[i] != b.uv[i])
				{
					return false;
				}
			}
		}
		if(settings.saveUV2 == true)
		{
			//UV2
			if(a.uv2.Length != b.uv2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.uv2.Length; i++)
			{
				if(a.uv2[i] != b.uv2[i])
				{
					return false;
				}
			}
		}
		if(settings.saveTangents == true)
		{
			//Tangents
			if(a.tangents.Length != b.tangents.Length)
			{
				return false;
			}
			for (int i = 0; i < a.tangents.Length; i++)
			{
				if(a.tangents[i] != b.tangents[i])
				{
					return false;
				}
			}
		}
		//No losses
		return true;
	}
	private bool BasicMeshesAreEqual(Mesh a, Mesh b, ES2Settings settings)
	{
		//Vertices
		if(a.vertices.Length != b.vertices.Length)
		{
			return false;
		}
		//Triangles
		if(a.triangles.Length != b.triangles.Length)
		{
			return false;
		}

		//Vertices
		for (int i = 0; i < a.vertices.Length; i++)
		{
			if(a.vertices[i] != b.vertices[i])
			{
				return false;
			}
		}
		//Triangles
		for (int i = 0; i < a.triangles.Length; i++)
		{
			if(a.triangles[i] != b.triangles[i])
			{
				return false;
			}
		}
		//No losses
		return true;
	}
	
	private bool MeshesAreEqual(Mesh a, Mesh b)
	{
		// Passes a new ES2Settings to the three-argument overload; that object's flags decide
		// which optional channels are compared.
		return MeshesAreEqual(a, b, new ES2Settings(string.Empty));
	}
	
	private bool TransformsAreEqual(Transform a, Transform b)
	{
		// Compares world position and rotation but local scale, then the GameObject tag; the first
		// difference returns false.
		if(a.position != b.position)
		{
			return false;
		}
		if(a.rotation != b.rotation)
		{
			return false;
		}
		if(a.localScale != b.localScale)
		{
			return false;
		}
		if(a.tag != b.tag)
		{
			return false;
		}
		return true;
	}
	
	private bool Texture2DsAreEqual(Texture2D a, Texture2D b)
	{
		// GetPixels returns the full-resolution pixels as one flat array; lengths are compared
		// first, then each pixel in turn, and the first differing pixel returns false.
		Color[] al = a.GetPixels();
		Color[] bl = b.GetPixels();
		if(al.Length != bl.Length)
		{
			return false;
		}
		for(int i = 0; i < al.Length; i++)
		{
			if(al[i] != bl[i])
			{
				return false;
			}
		}
		return true;
	}
	
}
