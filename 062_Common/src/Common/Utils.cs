/*
 * Small file and configuration helpers. The appSettings methods work on the running executable's
 * own config file. The text readers and the writer turn IOException into ArgumentNullException
 * carrying the path and message, while ReadFile prints to the console and rethrows the original
 * exception.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;    // For List<>
using System.Collections;           // For ArrayList
using Microsoft.Win32;
using System.Data.SqlTypes;

namespace Common
{
    public class Utils
    {
       
        /// <summary>
        /// The key must already exist, since the indexer returns null for a missing key. Save
        /// writes only changed entries, and RefreshSection makes the next
        /// ConfigurationManager.AppSettings read see the new value.
        /// </summary>
        public static void UpdateSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Any failure, including a missing key, surfaces as ArgumentNullException whose message
        /// names the key.
        /// </summary>
        public static string ReadSetting(string key)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                return config.AppSettings.Settings[key].Value;
            }
            catch (Exception ex)
            {
                throw new System.ArgumentNullException("Error when trying to read property " + key + " error: " + ex.Message);
            }
        }

        //Write string to file
        public static void WriteString2File(string content, string path)
        {
            try
            {
                File.WriteAllText(path, content);
            }
            catch (IOException ex)
            {
                // IO errors are rethrown as ArgumentNullException; other failures such as access
                // denied are rethrown as they are.
                throw new System.ArgumentNullException("Error when trying to write file " + path + " error:" + ex.Message);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string ReadFile2String(string filePath)
        {
            string response;

            try
            {
                using (StreamReader sr = new StreamReader(filePath, Encoding.UTF8))
                {
                    response = sr.ReadToEnd();
                }
            }
            catch (IOException ex)
            {
                throw new System.ArgumentNullException("Error when trying to read file " + filePath + ", error: " + ex.Message);
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }


        /// <summary>
        /// Sets Normal on the folder and on every file and subfolder beneath it, which clears all
        /// attributes such as hidden, not only read-only.
        /// </summary>
        public static void RemoveReadOnlyAttribute(string path)
        {
            DirectoryInfo info = new DirectoryInfo(path);
            info.Attributes = FileAttributes.Normal;
            foreach (var item in info.GetFileSystemInfos("*", SearchOption.AllDirectories))
            {
                item.Attributes = FileAttributes.Normal;
            }
        }

        /// <summary>
        /// Deletes, with all contents, each direct subfolder of path whose name matches pattern,
        /// e.g. "tmp*"; files in path are kept, and subfolders of non-matching folders are not
        /// searched.
        /// </summary>
        public static void DeleteDirectory(string path, string pattern)
        {
            foreach (var directory in Directory.GetDirectories(path, pattern))
            {
                Directory.Delete(directory, true);
            }
        }
        public static byte[] ReadFile(string filePath)
        {
            byte[] buffer;
            try
            {
                buffer = File.ReadAllBytes(filePath);
            }
            catch (IOException ex)
            {
                Console.WriteLine(@"Error when trying to read file = " + filePath + @"error=" + ex.Message);
                throw;
            }
            return buffer;
        }


        /// <summary>
        /// Returns the first line without its line break, or null for an empty file.
        /// </summary>
        public static string ReadFile2StringFirstLine(string filePath)
        {
            string response;

            try
            {
                using (StreamReader sr = new StreamReader(filePath, Encoding.UTF8))
                {
                    response = sr.ReadLine();
                }
            }
            catch (IOException ex)
            {
                throw new System.ArgumentNullException("Error when trying to read file " + filePath + " error: " + ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Parses comma-separated integers: "1,2,3" gives [1,2,3]; an empty entry, as in "1,,2",
        /// throws FormatException.
        /// </summary>
        public static int[] StrToIntArr(string str)
        {
            return Array.ConvertAll(str.Split(','), Convert.ToInt32);
        }

        public static string Base64Encode(byte[] inArray)
        {
            return Convert.ToBase64String(inArray);
        }

        public sealed class ErrorMessageList
        {
            public List<string> MessageItem { get; set; }
        }

    }
   
}
