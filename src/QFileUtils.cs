using System;
using System.IO;
using UnityEngine;

/// <summary>
/// File and folder helpers for Lua. Each answers false (or null) instead of throwing, and logs
/// the failure.
/// </summary>
public class QFileUtils
{
    public static bool Exists(string filePath)
    {
        return !string.IsNullOrEmpty(filePath) && File.Exists(filePath);
    }

    public static bool ExistsDir(string dirPath)
    {
        return !string.IsNullOrEmpty(dirPath) && Directory.Exists(dirPath);
    }

    public static bool CreateDir(string dirPath)
    {
        try
        {
            Directory.CreateDirectory(dirPath);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.CreateDir " + dirPath + ":" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// Creates an empty file, and its folder; an existing file is left as it is.
    /// </summary>
    public static bool CreateFile(string filePath)
    {
        try
        {
            if (File.Exists(filePath))
                return true;
            CreateParent(filePath);
            File.Create(filePath).Dispose();
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.CreateFile " + filePath + ":" + e.Message);
            return false;
        }
    }

    public static string Read(string filePath)
    {
        if (!Exists(filePath))
            return null;
        return File.ReadAllText(filePath);
    }

    public static byte[] ReadBinary(string filePath)
    {
        if (!Exists(filePath))
            return null;
        return File.ReadAllBytes(filePath);
    }

    /// <summary>
    /// The first line of the file.
    /// </summary>
    public static string ReadLine(string filePath)
    {
        if (!Exists(filePath))
            return null;
        using (StreamReader reader = new StreamReader(filePath))
            return reader.ReadLine();
    }

    /// <summary>
    /// Replaces the file's content, creating the file and its folder when needed.
    /// </summary>
    public static bool Write(string path, string content)
    {
        try
        {
            CreateParent(path);
            File.WriteAllText(path, content ?? string.Empty);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.Write " + path + ":" + e.Message);
            return false;
        }
    }

    public static bool WriteBytes(string filePath, byte[] bytes)
    {
        try
        {
            CreateParent(filePath);
            File.WriteAllBytes(filePath, bytes ?? new byte[0]);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.WriteBytes " + filePath + ":" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// Appends content and a line end.
    /// </summary>
    public static bool WriteLine(string filePath, string content)
    {
        try
        {
            CreateParent(filePath);
            File.AppendAllText(filePath, (content ?? string.Empty) + "\n");
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.WriteLine " + filePath + ":" + e.Message);
            return false;
        }
    }

    public static bool CopyDir(string sourceDir, string destinationDir)
    {
        if (!ExistsDir(sourceDir))
            return false;
        return CopyDir(new DirectoryInfo(sourceDir), destinationDir);
    }

    /// <summary>
    /// Copies the folder's files and subfolders, overwriting files already at the destination.
    /// </summary>
    public static bool CopyDir(DirectoryInfo sourceDir, string destinationDir)
    {
        try
        {
            if (sourceDir == null || !sourceDir.Exists)
                return false;
            Directory.CreateDirectory(destinationDir);
            foreach (FileInfo file in sourceDir.GetFiles())
                file.CopyTo(Path.Combine(destinationDir, file.Name), true);
            foreach (DirectoryInfo sub in sourceDir.GetDirectories())
            {
                if (!CopyDir(sub, Path.Combine(destinationDir, sub.Name)))
                    return false;
            }
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.CopyDir " + destinationDir + ":" + e.Message);
            return false;
        }
    }

    public static bool DeleteFile(string filePath)
    {
        try
        {
            if (File.Exists(filePath))
                File.Delete(filePath);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.DeleteFile " + filePath + ":" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// Without subDirDelete only the folder's own files go, and the folder stays.
    /// </summary>
    public static bool DeleteDir(string dirPath, bool subDirDelete)
    {
        try
        {
            if (!Directory.Exists(dirPath))
                return true;
            if (subDirDelete)
            {
                Directory.Delete(dirPath, true);
                return true;
            }
            foreach (string file in Directory.GetFiles(dirPath))
                File.Delete(file);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("QFileUtils.DeleteDir " + dirPath + ":" + e.Message);
            return false;
        }
    }

    public static void DeleteDir(DirectoryInfo dir)
    {
        if (dir != null && dir.Exists)
            dir.Delete(true);
    }

    /// <summary>
    /// The folder or any subfolder holds a file of this name.
    /// </summary>
    public static bool FindFile(string directoryPath, string fileName)
    {
        if (!ExistsDir(directoryPath) || string.IsNullOrEmpty(fileName))
            return false;
        return Directory.GetFiles(directoryPath, fileName, SearchOption.AllDirectories).Length > 0;
    }

    /// <summary>
    /// The folder or any subfolder holds a file with this extension (".xml" or "xml").
    /// </summary>
    public static bool FindFile(DirectoryInfo dirPath, string extension)
    {
        if (dirPath == null || !dirPath.Exists || string.IsNullOrEmpty(extension))
            return false;
        if (!extension.StartsWith("."))
            extension = "." + extension;
        return dirPath.GetFiles("*" + extension, SearchOption.AllDirectories).Length > 0;
    }

    static void CreateParent(string filePath)
    {
        string dir = Path.GetDirectoryName(filePath);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
    }
}
