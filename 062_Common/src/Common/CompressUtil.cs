using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace Common
{
    /// <summary>
    /// Static zip helpers over DotNetZip. Each returns true on success and reports failures through
    /// errorMessage rather than throwing.
    /// </summary>
    public class CompressUtil
    {
        #region Methods
        /// <summary>
        /// PK compression FileName to zipFileName file
        /// </summary>
        /// <param name="fileName">Compressed files</param>
        /// <param name="zipFileName">Output compressed files</param>
        /// <param name="errorMessage">Absence of characteristics</param>
        /// <param name="bestCompressLevel">Whether to enable the best compression</param>
        /// <param name="password">zip file's password</param>
        /// <param name="testZipFile">Whether to test the generated zip file</param>
        public static bool CompressFile(string fileName, string zipFileName, out string errorMessage, bool bestCompressLevel = false, string password = "", bool testZipFile = false)
        {
            bool zipCreated = false;
            try
            {
                // FileMode.CreateNew throws if zipFileName already exists, so an old archive is
                // never overwritten; the catch turns that into a false return.
                using (var zipStream = new FileStream(zipFileName, FileMode.CreateNew, FileAccess.Write))
                {
                    zipCreated = true;
                    // The stream is already opened by this point, so an empty name has thrown
                    // before reaching this check and ends up in the catch below.
                    if (string.IsNullOrEmpty(zipFileName))
                    {
                        errorMessage = "Zip filename is empty";
                        return false;
                    }

                    using (ZipFile zip = new ZipFile())
                    {
                        if (!string.IsNullOrEmpty(password))
                        {
                            zip.Password = password;
                            // A password switches on PkzipWeak encryption; with an empty password
                            // the archive is written unencrypted.
                            zip.Encryption = EncryptionAlgorithm.PkzipWeak;
                        }
                        if (bestCompressLevel)
                        {
                            zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                        }
                        //Setting ParallelDeflateThreshold to -1 forces single-threaded compression.
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        // A threshold of -1 keeps the deflate on a single thread; Zip64 is used
                        // only when sizes need it.
                        zip.ParallelDeflateThreshold = -1;

                        // The empty directory path stores the file at the archive root, without
                        // its source folders.
                        zip.AddFile(fileName, string.Empty);
                        zip.Save(zipStream);
                        errorMessage = string.Empty;
                    }
                }

                // The verify step runs only after the using blocks have closed, so the archive is
                // fully written to disk before it is read back.
                if (!testZipFile)
                {
                    return true;
                }

                // Passing true to IsZipFile tests that entries extract, not just that the header
                // is valid; a password zip is tested by extracting with its password.
                if (!(string.IsNullOrEmpty(password) ? ZipFile.IsZipFile(zipFileName, true) : ZipFile.CheckZipPassword(zipFileName, password)))
                {
                    errorMessage = "Zip verify failed.";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                errorMessage = "Error in CompressFile: " + ex.Message;
                // An archive this call created but could not finish is removed, so a retry can
                // create it again.
                if (zipCreated)
                {
                    File.Delete(zipFileName);
                }
                // Clearing zipFileName has no effect for the caller, because the parameter is not
                // passed by ref.
                zipFileName = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// PK compression SourceDirectoryName folder to ZipFileName file
        /// </summary>
        /// <param name="sourceDirectoryName">Compressed folders</param>
        /// <param name="zipFileName">Output compressed files</param>
        /// <param name="errorMessage">Absence of characteristics</param>
        /// <param name="bestCompressLevel">Whether to enable the best compression</param>
        /// <param name="password">zip file's password</param>
        /// <param name="testZipFile">Whether to test the generated zip file</param>
        public static bool CreateFromDirectory(string sourceDirectoryName, string zipFileName, out string errorMessage, bool bestCompressLevel = false, string password = "", bool testZipFile = false)
        {
            // Only the top-level files are zipped; subfolders and their contents are left out.
            bool zipCreated = false;
            try
            {
                string[] files = Directory.GetFiles(sourceDirectoryName);
                // An empty folder returns false before any archive file is created.
                if (files.Length == 0)
                {
                    errorMessage = "No file found in " + sourceDirectoryName;
                    return false;
                }
                using (var zipStream = new FileStream(zipFileName, FileMode.CreateNew, FileAccess.Write))
                {
                    zipCreated = true;
                    if (string.IsNullOrEmpty(zipFileName))
                    {
                        errorMessage = "Zip filename is empty";
                        return false;
                    }

                    using (ZipFile zip = new ZipFile())
                    {
                        if (!string.IsNullOrEmpty(password))
                        {
                            zip.Password = password;
                            zip.Encryption = EncryptionAlgorithm.PkzipWeak;
                        }
                        if (bestCompressLevel)
                        {
                            zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                        }
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.ParallelDeflateThreshold = -1;

                        //Add the files only
                        foreach (var file in files)
                        {
                            // Each file goes to the archive root, so two files with the same name
                            // cannot both be added.
                            zip.AddFile(file, string.Empty);
                        }

                        zip.Save(zipStream);
                        errorMessage = string.Empty;
                    }
                }

                if (!testZipFile)
                {
                    return true;
                }

                if (!(string.IsNullOrEmpty(password) ? ZipFile.IsZipFile(zipFileName, true) : ZipFile.CheckZipPassword(zipFileName, password)))
                {
                    errorMessage = "Zip verify failed.";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                errorMessage = "Error in CreateFromDirectory: " + ex.Message;
                if (zipCreated)
                {
                    File.Delete(zipFileName);
                }
                zipFileName = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Extract ZipFileName file to DestinationDirectoryName folder
        /// </summary>
        /// <param name="zipFileName">Compressed files</param>
        /// <param name="destinationDirectoryName">Extract folder name</param>
        /// <param name="fileList">Filename collection extracted</param>
        /// <param name="errorMessage">Extract error returns information</param>
        public static bool ExtractToDirectory(string zipFileName, string destinationDirectoryName,
                                              List<string> fileList, out string errorMessage)
        {
            // errorMessage is reset here and fileList is cleared, so results from an earlier call
            // never carry over.
            errorMessage = string.Empty;
            if (fileList != null)
            {
                fileList.Clear(); //Extract filename collection
            }

            try
            {
                if (string.IsNullOrEmpty(destinationDirectoryName))
                {
                    // With no destination given, files are extracted next to the zip file itself.
                    destinationDirectoryName = Path.GetDirectoryName(Path.GetFullPath(zipFileName));
                }

                bool returnValue = true; //Did not mismatch return value is true
                // Every entry must land under this folder. One whose name leads out of it (a
                // parent segment or an absolute path) is refused like a failed entry.
                string destinationRoot = Path.GetFullPath(destinationDirectoryName).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

                using (ZipFile zip = ZipFile.Read(zipFileName))
                {
                    foreach (var zipEntry in zip)
                    {
                        // A failure on one entry is recorded and the loop moves on. The method
                        // then returns false, while fileList still holds the entries that did
                        // extract.
                        try
                        {
                            if (!Path.GetFullPath(Path.Combine(destinationRoot, zipEntry.FileName)).StartsWith(destinationRoot, StringComparison.Ordinal))
                            {
                                throw new IOException("Entry " + zipEntry.FileName + " is outside " + destinationDirectoryName);
                            }
                            zipEntry.Extract(destinationDirectoryName);
                            if (fileList != null)
                            {
                                fileList.Add(zipEntry.FileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            returnValue = false;
                            // Messages from every failed entry are collected, one per line.
                            errorMessage = errorMessage + ex.Message + "\n";
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                errorMessage = "Error in ExtractToDirectory: " + ex.Message;
                return false;
            }
        }
        #endregion
    }
}
