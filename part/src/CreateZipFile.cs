using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

public class CreateZipFile
{
    
   /// <summary>
   /// Packs sourcepath\fileName into a single-entry zip and returns the archive path; a missing
   /// source file throws after the archive file has already been created.
   /// </summary>
   public static string ZipFile(string sourcepath,string fileName,string zippath=null)
    {
        if (string.IsNullOrEmpty(sourcepath))
        {
            sourcepath = Path.Combine(Directory.GetCurrentDirectory(), "Log") + "\\";
        }
        else
        {
            sourcepath = sourcepath + "\\";
        }

        if (string.IsNullOrEmpty(fileName))
        {
            fileName = "test.log";
        }

        if (string.IsNullOrEmpty(zippath))
        {
            // The extra "\\" yields a doubled separator, e.g. "C:\\logs\\\\zip\\a.log.zip", which
            // Windows path handling accepts.
            zippath = sourcepath + "\\zip\\" + fileName + ".zip";
            if (!Directory.Exists(sourcepath + "zip\\"))
            {
                Directory.CreateDirectory(sourcepath + "zip\\");
            }
           
        }
        else
        {
            // zippath is a folder here; it becomes the full archive path only after the folder
            // exists.
            if (!Directory.Exists(zippath + "\\"))
            {
                Directory.CreateDirectory(zippath + "\\");
            }
            zippath = zippath + "\\" + fileName + ".zip";
        }
        string entryName = fileName;

        using (FileStream fs = File.Create(zippath))
        {
            using (ZipOutputStream zipStream = new ZipOutputStream(fs))
            {
                FileInfo fileInfo = new FileInfo(sourcepath + fileName);
                ZipEntry entry = new ZipEntry(entryName);

                // get file info 
                entry.DateTime = fileInfo.LastWriteTime;
                // Size is set from the file length before writing, so the entry header carries the
                // expected size.
                entry.Size = fileInfo.Length;

                zipStream.PutNextEntry(entry);

                byte[] buffer = new byte[4096];

                // create a stream to read the file
                using (FileStream streamReader = File.OpenRead(sourcepath + fileName))
                {
                    StreamUtils.Copy(streamReader, zipStream, buffer);
                }

                zipStream.CloseEntry();
                // IsStreamOwner is false, so Close finishes the zip without closing fs; the outer
                // using closes it.
                zipStream.IsStreamOwner = false;
                zipStream.Finish();
                zipStream.Close();
            } }
         return zippath;
    }
}
