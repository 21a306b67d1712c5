using System;
using UnityEngine;

/// <summary>
/// Does Unity's part for ES2Tester: builds the scene it looks up, calls Start, presses the button
/// that each argument names in one OnGUI pass each, and calls OnApplicationQuit.
/// </summary>
public static class Host
{
	public static int Main(string[] labels)
	{
		ES2Tester tester = BuildScene();
		tester.Start();
		int result = 0;
		foreach(string label in labels)
		{
			if(!Press(tester, label))
			{
				Console.WriteLine("No button on screen is labelled \"" + label + "\". The buttons shown: " + string.Join(", ", GUI.shownLabels));
				result = 1;
			}
		}
		tester.OnApplicationQuit();
		return result;
	}

	// The tester's object, with a placeholder mesh and a blank texture, and "Test Object 2".
	public static ES2Tester BuildScene()
	{
		GameObject testObject = new GameObject("Test Object");
		testObject.tag = "Player";
		testObject.transform.position = new Vector3(1, 2, 3);
		testObject.transform.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
		testObject.transform.localScale = new Vector3(2, 2, 2);
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) };
		mesh.triangles = new int[] { 0, 1, 2 };
		mesh.normals = new Vector3[] { new Vector3(0, 0, 1), new Vector3(0, 0, 1), new Vector3(0, 0, 1) };
		mesh.uv = new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1) };
		mesh.tangents = new Vector4[] { new Vector4(1, 0, 0, 1), new Vector4(1, 0, 0, 1), new Vector4(1, 0, 0, 1) };
		testObject.AddComponent<MeshFilter>().mesh = mesh;
		testObject.AddComponent<Renderer>().material = new Material { mainTexture = new Texture2D(2, 2) };
		new GameObject("Test Object 2");
		return testObject.AddComponent<ES2Tester>();
	}

	// Presses the button labelled so in one OnGUI pass; false when no button carries the label.
	public static bool Press(ES2Tester tester, string label)
	{
		GUI.shownLabels.Clear();
		GUI.pressedLabel = label;
		tester.OnGUI();
		GUI.pressedLabel = null;
		return GUI.shownLabels.Contains(label);
	}
}
