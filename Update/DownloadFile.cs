/*
 * Downloads one URL into a local file, overwriting any existing file, and copies the HTTP response
 * in 1024-byte chunks; if any step throws, it shows the error message in a message box and returns
 * false, otherwise it returns true.
 */
using System;
using System.IO;
using System.Net;

namespace Update
{
    class DownloadFile
    {
        // 下载文件 
        // remotefile : 远程文件名 
        // localfile ： 本地保存文件名 
        public bool Download_File(string remotefile, string localfile)
        {
            Stream rstream = null;
            FileStream fstream = null;
            try
            {
                if (remotefile.IndexOf("http://") == -1) remotefile = "http://" + remotefile;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(remotefile);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                rstream = response.GetResponseStream();
                fstream = new FileStream(localfile, FileMode.Create, FileAccess.ReadWrite);

                int bufferSize = 1024;
                byte[] btBufferRemote = new byte[bufferSize + 1];
                int currentByte = rstream.Read(btBufferRemote, 0, bufferSize);

                // Read returns 0 only at end of stream, and each pass writes just the bytes
                // actually read.
                while (currentByte > 0)
                {
                    fstream.Write(btBufferRemote, 0, currentByte);
                    currentByte = rstream.Read(btBufferRemote, 0, bufferSize);
                }//while
            }

            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                // Both streams are closed whether the copy succeeded or threw; either may still be
                // null if opening it failed.
                if (rstream != null) rstream.Close();
                if (fstream != null) fstream.Close();
            }
            return true;
        }
    }
}
