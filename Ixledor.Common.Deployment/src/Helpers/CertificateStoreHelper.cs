/*
 * Static certificate checks: whether the current user's personal store holds a certificate with a
 * given thumbprint, and whether a file carries an Authenticode signer certificate, whose issuer is
 * reported.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Ixledor.Common.Deployment.Helpers
{
    public static class CertificateStoreHelper
    {
        public static bool IsCertificateAvailableInThePersonalStoreFromTheCurrentUser(string thumbprint)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Passing false for validOnly means expired or untrusted certificates with that
            // thumbprint still count as available.
            var collection = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            store.Close();

            return collection.Count > 0;
        }

        public static bool IsCodeSigned(string filename, out string issuer)
        {
            try
            {
                var cert = X509Certificate.CreateFromSignedFile(filename);
                issuer = cert.Issuer;
                return true;
            }
            catch (CryptographicException)
            {
                issuer = null;
                return false;
            }
        }
    }
}
