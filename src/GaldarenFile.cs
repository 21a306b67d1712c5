using System.IO;
using UnityEngine;

public class GaldarenFile
{
	// Deletes a key, but can also delete entire files, folders and playerprefs.
	public static void Delete(string identifier)
	{
		// Set up our ES2Settings class here so we can use it later.
		ES2Settings settings = new ES2Settings(identifier);
        // Overwrite matters because the writer below rewrites the whole entry without the deleted
        // key instead of appending to it.
        settings.saveMode = ES2.SaveMode.Overwrite;
		
		// If there's no tag, then the user is deleting an entire file, folder or PlayerPrefs. They can also use ES2.Delete("myFile.txt/key");
		if(!settings.filenameData.HasTag())
		{
			// The user is using PlayerPrefs.
			if(settings.saveLocation == ES2.SaveLocation.PlayerPrefs)
			{
				// If playerPrefsPath is pointing to a file, delete it.
				if(settings.filenameData.IsFile())
				{
					// A missing PlayerPrefs key needs no check here; a name that is neither file
					// nor folder is silently ignored.
					PlayerPrefs.DeleteKey(settings.filenameData.playerPrefsPath);
				}
				// If playerPrefsPath is pointing to a folder, throw an exception.
				else if(settings.filenameData.IsFolder())
				{
					throw new ES2InvalidParameterException("You cannot delete folders using Easy Save 2 for PlayerPrefs.");
				}
			}
            // The user is using files.
			else if(settings.saveLocation == ES2.SaveLocation.File)
			{
				// If filePath is pointing to a file, delete it.
				if(settings.filenameData.IsFile())
				{
					if(File.Exists(settings.filenameData.filePath))
						File.Delete(settings.filenameData.filePath);
				}
				// If filePath is pointing to a folder, delete it.
				else if(settings.filenameData.IsFolder())
				{
					// Deletion is recursive, so every saved file beneath the folder is removed
					// too.
					if(Directory.Exists(settings.filenameData.directoryPath))
						Directory.Delete(settings.filenameData.directoryPath, true);
				}
			}
		}
		// If there's a tag, they just want to delete a key, not an entire file, folder or PlayerPrefs.
		else
		{
			using (GaldarenWriter writer = GaldarenWriter.Create(settings))
            {
                // Delete strips the key from the loaded data; SaveRaw then writes the remainder
                // back without a fresh header.
                writer.Delete();
                writer.SaveRaw();
            }
		}
	}
	
	/// <summary>
	/// Returns true only if the target named by the settings exists: a tag, a downloaded URL, a
	/// folder or a file.
	/// </summary>
	public static bool Exists(ES2Settings settings)
	{
		// Using PlayerPrefs.
		if(settings.saveLocation == ES2.SaveLocation.PlayerPrefs)
		{
			using (GaldarenReader reader = GaldarenReader.Create(settings))
				return reader.TagExists();
		}
        // Using files.
        else
        {
			//  Check if we're using a resources URL.
			if(settings.filenameData.IsURL())
			{
				// URLs are only checked against downloads already made, never fetched here.
				return GaldarenRoutine.IsDownloaded(settings.filenameData.fullString);
			}
            // There is a tag present, let's check that specific file for it.
            else if (settings.filenameData.HasTag())
            {
                if (!File.Exists(settings.filenameData.filePath))
                    return false;

                // The whole file is read into memory just to scan for the tag.
                GaldarenMemoryReader reader = new GaldarenMemoryReader(File.ReadAllBytes(settings.filenameData.filePath));
                return reader.TagExists(settings.filenameData.tag);
            }
            // There is no tag, this is probably a folder, so check if the folder exists.
            else if (settings.filenameData.IsFolder())
            {
                return Directory.Exists(settings.filenameData.directoryPath);
            }
            else
                return File.Exists(settings.filenameData.filePath);
        }
	}
}
