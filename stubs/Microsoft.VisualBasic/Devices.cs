// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll), written from the callers in
// HDM9000 and HDM9000Downloader: My.Computer.Network's DownloadFile and UploadFile, through
// WebClient and the system proxy.
using System;
using System.IO;
using System.Net;
using Microsoft.VisualBasic.FileIO;

namespace Microsoft.VisualBasic.Devices
{
    public class ServerComputer
    {
        private Network network;

        public ServerComputer() { }

        public Network Network
        {
            get { return network ?? (network = new Network()); }
        }
    }

    public class Computer : ServerComputer
    {
        public Computer() { }
    }

    public class Network
    {
        public Network() { }

        // No progress dialog is shown (showUI), so there is no cancel for onUserCancel to act on.
        public void DownloadFile(string address, string destinationFileName, string userName, string password,
            bool showUI, int connectionTimeout, bool overwrite, UICancelOption onUserCancel)
        {
            if (connectionTimeout <= 0) throw new ArgumentException("The value of 'connectionTimeout' must be greater than 0.", "connectionTimeout");
            string destination = Path.GetFullPath(destinationFileName);
            if (!overwrite && File.Exists(destination)) throw new IOException("The file '" + destination + "' already exists.");
            using (var client = new Client(userName, password, connectionTimeout))
                client.DownloadFile(address, destination);
        }

        // A POST of the file as multipart/form-data, as WebClient.UploadFile sends it.
        public void UploadFile(string sourceFileName, string address)
        {
            if (!File.Exists(sourceFileName)) throw new FileNotFoundException("Could not find file '" + sourceFileName + "'.", sourceFileName);
            using (var client = new Client("", "", 100000))
                client.UploadFile(address, sourceFileName);
        }

        private sealed class Client : WebClient
        {
            private readonly int timeout;

            internal Client(string userName, string password, int timeout)
            {
                this.timeout = timeout;
                Proxy = WebRequest.GetSystemWebProxy();
                if (!string.IsNullOrEmpty(userName)) Credentials = new NetworkCredential(userName, password);
            }

            protected override WebRequest GetWebRequest(Uri address)
            {
                WebRequest request = base.GetWebRequest(address);
                request.Timeout = timeout;
                return request;
            }
        }
    }
}
