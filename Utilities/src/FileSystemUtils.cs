using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// File System utility class containing a method that find files recursively
    /// Following use cases must be supported:
    /// find files in specific directory with a pattern like *.xml files or a model's basename like 12345-*.*
    /// find files recursively
    /// use multiple search patterns separated by ';'
    /// </summary>
    public static class FileSystemUtils
    {
        public static ReadOnlyCollection<FileInfo> FindFiles(string startDirectory, string filePattern, bool recursive)
        {
            List<FileInfo> fileList = new List<FileInfo>();
            findFiles(new DirectoryInfo(startDirectory), filePattern, recursive, fileList);
            // Callers get a read-only view and cannot change the list.
            return new ReadOnlyCollection<FileInfo>(fileList); 
        }

        private static void findFiles(DirectoryInfo directory, string filePattern, bool recursive, List<FileInfo> fileList)
        {
            // A null or empty pattern lists every file in the directory.
            if (filePattern != null && filePattern.Length > 0)
            {
                // Each pattern is searched separately and nothing is deduplicated, so with
                // "*.xml;12345-*.*" a file named 12345-a.xml is added twice.
                string[] patterns = filePattern.Split(new char[] { ';' });
                foreach (string pattern in patterns)
                    foreach (FileInfo fileInfo in directory.GetFiles(pattern))
                        fileList.Add(fileInfo);
            }
            else
            {
                foreach (FileInfo fileInfo in directory.GetFiles())
                    fileList.Add(fileInfo);
            }
            // A directory's own files are added before any of its subdirectories' files.
            if (recursive)
                foreach (DirectoryInfo child in directory.GetDirectories())
                    findFiles(child, filePattern, recursive, fileList);
        }
    }
}
