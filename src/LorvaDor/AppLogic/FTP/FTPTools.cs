using System.Net;

namespace AppLogic.FTP
{
    public class FTPTools
    {
        /// <summary>
        /// Uploads the local file to the ftp:// address; throws when it cannot.
        /// </summary>
        public static void uploadFile(string url, string user, string password, string localPath)
        {
            using (WebClient client = new WebClient())
            {
                client.Credentials = new NetworkCredential(user, password);
                client.UploadFile(url, localPath);
            }
        }
    }
}
