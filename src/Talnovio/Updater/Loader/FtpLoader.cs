/*
 * Moves files between the local disk and the FTP server whose address and login come from
 * Resource. DownloadFile fetches one remote path into a local folder, DownloadFiles repeats it
 * over a list, and UploadFile sends one local file. Results come back as text: the server's status
 * description, or for downloads the exception message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Talnovio.Updater.Loader
{
    public class FtpLoader
    {
        private string tempDirPath;
        private string TempDirPath
        {
            get { return tempDirPath; }
            set { tempDirPath = value; }
        }

        public static string DownloadFile(string FileNameToDownload, string NamePath)
        {
            var FtpUrl = Resource.FtpUrl;  
            var FtpUserName = Resource.FtpUserName;  
            var FtpUserPassw = Resource.FtpUserPassw;
            var Result = "";
            var FileName = new FileInfo(FileNameToDownload).Name;
            // Only the last segment of the remote path is kept locally; e.g. "updates/v2/pack.zip"
            // is saved as NamePath/pack.zip.
            var NamePathFileName = NamePath + "/" + FileName;
            var Url = string.Format("{0}/{1}", FtpUrl, FileNameToDownload);

            FtpWebRequest ReqFtp = (FtpWebRequest)WebRequest.Create(Url);
            ReqFtp.Method = WebRequestMethods.Ftp.DownloadFile;
            ReqFtp.Credentials = new NetworkCredential(FtpUserName, FtpUserPassw);
            ReqFtp.UseBinary = true;
            // A null proxy sends the request straight to the server, bypassing any system proxy.
            ReqFtp.Proxy = null;
            try
            {
                FtpWebResponse response = (FtpWebResponse)ReqFtp.GetResponse();
                Stream stream = response.GetResponseStream();
                byte[] buffer = new byte[2048];
                FileStream fs = new FileStream(NamePathFileName, FileMode.Create);
                // Copies in 2048-byte chunks until Read returns 0 at the end of the response.
                int ReadCount = stream.Read(buffer, 0, buffer.Length);
                while (ReadCount > 0)
                {
                    fs.Write(buffer, 0, ReadCount);
                    ReadCount = stream.Read(buffer, 0, buffer.Length);
                }

                Result = response.StatusDescription;
                fs.Close();
                stream.Close();
            }
            catch (Exception ex)
            {
                // Success and failure both return plain text, so callers cannot tell them apart by
                // type.
                Result += ex.Message;
            }
            return Result;
        }

        public static string DownloadFiles(List<string> ListFiles, string NamePath)
        {
            var result = string.Empty;

            foreach (var file in ListFiles)
            {
                // Results are concatenated with no separator between files.
                result += DownloadFile(file, NamePath);
            }

            return result;
        }

        public static string UploadFile(string FileName, string UploadDirectory = "")
        {
            var FtpUrl = Resource.FtpUrlUploadFile;
            var FtpUserName = Resource.FtpUserName;  
            var FtpUserPassw = Resource.FtpUserPassw;
            var FileNameUpload = new FileInfo(FileName).Name;

            // No separator is added between the base URL and UploadDirectory; with the default
            // empty directory the URL is base, "/", file name.
            var Url = string.Format("{0}{1}/{2}", FtpUrl, UploadDirectory, FileNameUpload);

            FtpWebRequest ReqFtp = (FtpWebRequest)WebRequest.Create(Url);
            ReqFtp.Proxy = null;
            ReqFtp.Method = WebRequestMethods.Ftp.UploadFile;
            ReqFtp.Credentials = new NetworkCredential(FtpUserName, FtpUserPassw);
            ReqFtp.UseBinary = true;
            ReqFtp.UsePassive = true;
            // The whole file is read into memory so ContentLength can be set before the request
            // stream opens.
            byte[] data = File.ReadAllBytes(FileName);
            ReqFtp.ContentLength = data.Length;
            Stream stream = ReqFtp.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();
            
            // Nothing in this method is caught, so FTP or file errors reach the caller.
            FtpWebResponse response = (FtpWebResponse)ReqFtp.GetResponse();
            return response.StatusDescription;
        }
    }
}
