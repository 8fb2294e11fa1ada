/*
 * Adds, reads and removes a precompare.sql part inside a dacpac, which is an Open Packaging
 * Conventions zip. Each private helper opens the package at the stored path, makes one change and
 * disposes it, which saves the change. No package handle is held between calls.
 */
using System;
using System.IO;
using System.IO.Packaging;

namespace Ixledor.Common.Deployment.Helpers
{
    public class DacpacPackageHelper
    {
        private readonly string _packagePath;
        private readonly Uri _preComparePart = new Uri("/precompare.sql", UriKind.Relative);

        public DacpacPackageHelper(string packagePath)
        {
            _packagePath = packagePath;
        }

        /// <summary>
        /// Add precompare script to dacpac file.
        /// </summary>
        public void AddPreCompareScript(string preCompareScriptPath)
        {
            // CreatePart throws if the part already exists, so adding twice fails unless
            // GetPreCompareScript removed it in between.
            AddPackagePart(_preComparePart, "text/plain", preCompareScriptPath);
        }

        /// <summary>
        /// Get built-in precompare script from dacpac file.
        /// </summary>
        public string GetPreCompareScript()
        {
            // The script is read before the part is deleted, so it is returned once; later calls
            // get null because the part no longer exists.
            string script = GetPackagePartStreamAsString(_preComparePart);
            DeletePackagePart(_preComparePart);
            return script;
        }

        private void AddPackagePart(Uri partUri, string contentType, string packagePartPath)
        {
            using (var package = Package.Open(_packagePath))
            {
                var packagePart = package.CreatePart(partUri, contentType);
                if (packagePart == null)
                    return;

                using (var fileStream = new FileStream(packagePartPath, FileMode.Open, FileAccess.Read))
                {
                    fileStream.CopyTo(packagePart.GetStream());
                }
            }
        }

        private string GetPackagePartStreamAsString(Uri partUri)
        {
            using (var package = Package.Open(_packagePath))
            {
                // A package without the part yields null rather than an exception.
                if (!package.PartExists(partUri))
                    return null;

                using (var reader = new StreamReader(package.GetPart(partUri).GetStream()))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private void DeletePackagePart(Uri partUri)
        {
            using (var package = Package.Open(_packagePath))
            {
                if (package.PartExists(partUri))
                    package.DeletePart(partUri);
            }
        }
    }
}
