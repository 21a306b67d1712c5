using System.IO;
using UnityEngine;

public class GaldarenFileWriter : GaldarenWriter
{
	public GaldarenFileWriter(ES2Settings settings)
	{
		// Set up our settings class.
		this.settings = settings;
        
        // Create our memory Writer.
        writer = new BinaryWriter(CreateStream());
    }	
	
	/// <summary>
	/// Header goes first, then the buffered body; if the old key cannot be deleted, the save falls
	/// back to appending.
	/// </summary>
	public override void Save()
	{
		byte[] newHeader = GenerateHeader();
		if(settings.saveMode == ES2.SaveMode.Overwrite && File.Exists(settings.filenameData.filePath))
		{
			if(!Delete())
				settings.saveMode = ES2.SaveMode.Append;
		}
		
		FileStream fs = CreateFileStream();
		fs.Write(newHeader, 0, newHeader.Length);
		
		// Default is Fast mode.
		if(settings.optimizeMode == ES2.OptimizeMode.Fast)
			WriteToFileFast(fs);		
		else
		{
			// Close our already open BinaryWriter, write to file.
			WriteToFileLowMemory(fs);
			// In LowMemory mode the body was buffered in a "tmp" file beside the target; it is
			// closed and removed after copying.
			writer.Close();
			// We used a tmp file in LowMemory, delete it.
			File.Delete(settings.filenameData.filePath + "tmp");
		}
		
		// Close our filestream.
		fs.Close();
	}
	
	/// <summary>
	/// Writes the buffered bytes without a header, as used after a key deletion.
	/// </summary>
	public override void SaveRaw()
	{
		FileStream fs = CreateFileStream();
		
		// Default is Fast mode.
		if(settings.optimizeMode == ES2.OptimizeMode.Fast)
			WriteToFileFast(fs);
		else
			WriteToFileLowMemory(fs);
		
		// Close our filestream.
		fs.Close();
	}
	
	public void WriteToFileFast(FileStream fs)
	{		
		byte[] bytes = (writer.BaseStream as MemoryStream).ToArray();	
		
		// Write the bytes to file.
		fs.Write(bytes, 0, (int)writer.BaseStream.Position);
	}
	
	/// <summary>
	/// Copies the buffered stream to the file in chunks of at most defaultBufferSize; e.g. 10 bytes
	/// with a size of 4 gives 4, 4, 2.
	/// </summary>
	public void WriteToFileLowMemory(FileStream fs)
	{
		Stream stream = writer.BaseStream;
		// Length can change as we progress to copy to file, so lets store it.
		int length = (int)stream.Length;
		// Set the position to 0 so we start reading from the very beginning.
		stream.Position = 0;
		// Loop until we're at the end of the stream.
		while(stream.Position < length)
		{
			// How many bytes are we going to copy?
			int bufferLength = 0;
			// If it's the end of the stream...
			if(stream.Position + ES2GlobalSettings.defaultBufferSize > length )
				bufferLength = length - (int)stream.Position;
			else
				bufferLength = ES2GlobalSettings.defaultBufferSize;
			
			// Create our buffer.
			byte[] buffer = new byte[bufferLength];
			// Read the chunk.
			stream.Read(buffer, 0, bufferLength);
			// Write our buffer to file.
			fs.Write(buffer, 0, bufferLength);
		}
	}
	
	public FileStream CreateFileStream()
	{
		// Create the folder if it doesn't exist.
		if(!Directory.Exists(settings.filenameData.directoryPath))
		{
			Directory.CreateDirectory(settings.filenameData.directoryPath);
		}
		
		// Open our FileStream
		if(settings.saveMode == ES2.SaveMode.Overwrite)
			return new FileStream(settings.filenameData.filePath, FileMode.Create);
		else if(settings.saveMode == ES2.SaveMode.Append)
			return new FileStream(settings.filenameData.filePath, FileMode.Append);
		else
			return new FileStream(settings.filenameData.filePath, FileMode.Create);
	}
	
	private Stream CreateStream()
	{
		if(settings.optimizeMode == ES2.OptimizeMode.Fast)
			return new MemoryStream();
		                    
		// Create the folder if it doesn't exist.
        if (!Directory.Exists(settings.filenameData.directoryPath))
		{
            Directory.CreateDirectory(settings.filenameData.directoryPath);
        }
        // LowMemory writes go to filePath + "tmp" until Save copies them into the real file.
        return new FileStream(settings.filenameData.filePath + "tmp", FileMode.Create);
	}
}
