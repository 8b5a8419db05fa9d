// Stand-in for the Scripting COM library (scrrun.dll, "Microsoft Scripting Runtime"): the
// FileSystemObject with the six methods the program calls, done over System.IO so that it
// works without COM (on Mono/Linux too). Backslashes in paths are taken as separators.
using System;
using System.IO;

namespace Scripting
{
    public interface IFileSystem3
    {
        void CopyFile(string source, string destination, bool overWriteFiles);
        void CreateFolder(string path);
        void DeleteFile(string fileSpec, bool force = false);
        bool FileExists(string fileSpec);
        bool FolderExists(string folderSpec);
        void MoveFile(string source, string destination);
    }

    public class FileSystemObject : IFileSystem3
    {
        private static string P(string path)
        {
            if (path == null) return null;
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static bool EndsWithSeparator(string path)
        {
            return path.EndsWith("\\") || path.EndsWith("/");
        }

        /// <summary>Copies a file; a destination that ends with a separator (or is a folder) means
        /// "into that folder under the same name". Wildcards in the source name copy every match.</summary>
        public void CopyFile(string source, string destination, bool overWriteFiles)
        {
            string src = P(source), dst = P(destination);
            bool intoFolder = EndsWithSeparator(destination) || Directory.Exists(dst);
            foreach (string file in Expand(src))
            {
                string target = intoFolder ? Path.Combine(dst, Path.GetFileName(file)) : dst;
                File.Copy(file, target, overWriteFiles);
            }
        }

        public void CreateFolder(string path)
        {
            string p = P(path);
            if (Directory.Exists(p)) throw new IOException("File already exists: " + path);
            Directory.CreateDirectory(p);
        }

        /// <summary>Deletes a file (wildcards allowed in the name); with force, read-only files too.</summary>
        public void DeleteFile(string fileSpec, bool force = false)
        {
            string[] files = Expand(P(fileSpec));
            if (files.Length == 0) throw new FileNotFoundException("File not found", fileSpec);
            foreach (string file in files)
            {
                if (force) File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
        }

        public bool FileExists(string fileSpec)
        {
            return fileSpec != null && File.Exists(P(fileSpec));
        }

        public bool FolderExists(string folderSpec)
        {
            return folderSpec != null && Directory.Exists(P(folderSpec));
        }

        public void MoveFile(string source, string destination)
        {
            string src = P(source), dst = P(destination);
            bool intoFolder = EndsWithSeparator(destination) || Directory.Exists(dst);
            foreach (string file in Expand(src))
                File.Move(file, intoFolder ? Path.Combine(dst, Path.GetFileName(file)) : dst);
        }

        private static string[] Expand(string spec)
        {
            string name = Path.GetFileName(spec);
            if (name.IndexOfAny(new[] { '*', '?' }) < 0)
            {
                if (!File.Exists(spec)) throw new FileNotFoundException("File not found", spec);
                return new[] { spec };
            }
            string dir = Path.GetDirectoryName(spec);
            if (string.IsNullOrEmpty(dir)) dir = ".";
            return Directory.GetFiles(dir, name);
        }
    }

    public class FileSystemObjectClass : FileSystemObject { }
}
