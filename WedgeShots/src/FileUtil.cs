/*
 * Deletes files and directories while tolerating missing paths. The three DeleteFile overloads
 * accept a list, an array or one path. Each skips paths that do not exist, logs errors per file
 * and keeps going. With directoryDelete set, each one then tries to remove the file's folder
 * through DirectoryDelete. DeleteDirectory instead clears a whole tree recursively and lets its
 * errors propagate.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;

namespace WedgeShots
{
    class FileUtil
    {
        /// <summary>
        /// A failure on one path is logged and does not stop the remaining paths.
        /// </summary>
        public static void DeleteFile(List<string> filePathList, bool directoryDelete)
        {
            foreach (string path in filePathList)
            {
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                        // Runs after each successful delete, so a folder goes away once its last
                        // listed file is removed.
                        if (directoryDelete) {
                            DirectoryDelete(Path.GetDirectoryName(path));
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("DeleteFile" + e.ToString());
                    }
                }
            }
        }

        public static void DeleteFile(string[] filePathList, bool directoryDelete)
        {
            foreach (string path in filePathList)
            {
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                        if (directoryDelete)
                        {
                            DirectoryDelete(Path.GetDirectoryName(path));
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("DeleteFile" + e.ToString());
                    }
                }
            }
        }

        public static void DeleteFile(string filePath, bool directoryDelete)
        {
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                    if (directoryDelete)
                    {
                        DirectoryDelete(Path.GetDirectoryName(filePath));
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("DeleteFile" + e.ToString());
                }
            }
        }

        /// <summary>
        /// Only files are counted. A folder holding only subfolders passes the check, then the
        /// non-recursive Directory.Delete throws and the error is traced. GetFiles is outside the
        /// try, so a missing folder throws to the caller.
        /// </summary>
        public static void DirectoryDelete(string directory) {
            if (Directory.GetFiles(directory).Length == 0) {
                try
                {
                    Directory.Delete(directory);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("[FileUtils#DirectoryDelete]:" + e.ToString(), "E");
                }
            }
        }

        /// <summary>
        /// Removes files first, then subfolders depth-first, then the now-empty folder itself. Any
        /// failure throws and can leave the tree partly deleted.
        /// </summary>
        public static void DeleteDirectory(string targetDirectoryPath)
        {
            if (!Directory.Exists(targetDirectoryPath))
            {
                return;
            }

            //ディレクトリ以外の全ファイル、全ディレクトリの削除
            string[] filePaths = Directory.GetFiles(targetDirectoryPath);
            foreach (string filePath in filePaths)
            {
                // Resetting the attributes lets read-only files be deleted as well.
                File.SetAttributes(filePath, FileAttributes.Normal);
                File.Delete(filePath);
            }

            //ディレクトリの再帰削除
            string[] directoryPaths = Directory.GetDirectories(targetDirectoryPath);
            foreach (string directoryPath in directoryPaths)
            {
                DeleteDirectory(directoryPath);
            }

            //中が空になったらディレクトリ自身も削除
            Directory.Delete(targetDirectoryPath, false);
        }
    }
}
