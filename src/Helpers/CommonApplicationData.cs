using System;
using System.IO;

namespace LansaTra.Helpers
{
    /// <summary>
    /// The product's folder under the machine's common application data, shared by every user.
    /// </summary>
    public class CommonApplicationData
    {
        private readonly string _companyFolder;
        private readonly string _applicationFolder;

        public CommonApplicationData(string companyFolder, string applicationFolder)
        {
            _companyFolder = companyFolder;
            _applicationFolder = applicationFolder;
        }

        // Created when missing, so a file can be written there straight away.
        public string ApplicationFolderPath
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), _companyFolder, _applicationFolder);
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
