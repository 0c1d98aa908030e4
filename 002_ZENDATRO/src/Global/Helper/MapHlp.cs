using System;
using System.Security.Cryptography;
using System.Text;

namespace ZENDATRO.Global.Helper
{

    /// <summary>
    ///Map helper
    /// </summary>
    public class MapHlp
    {
        public MapHlp() { }

        /// <summary>
        /// Great-circle distance by the spherical law of cosines. The result is in statute miles by
        /// default, 'K' gives kilometres and 'N' nautical miles.
        /// </summary>
        private static double distance(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            double theta = lon1 - lon2;
            double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
            // Rounding can push the cosine slightly past 1 for identical points, and Acos then
            // returns NaN.
            dist = Math.Acos(dist);
            dist = rad2deg(dist);
            // One degree of arc equals 60 nautical miles, and 60 × 1.1515 gives roughly 69.09
            // statute miles per degree.
            dist = dist * 60 * 1.1515;
            if (unit == 'K')
            {
                dist = dist * 1.609344;
            }
            else if (unit == 'N')
            {
                dist = dist * 0.8684;
            }
            return (dist);
        }

        // This method takes in a valid google maps image url and a base64 cyrpto key from
        // the Google API Control Panel and converts the url into a URL for the google maps service
        // that will include the signature you need for using the service to antonymously query
        // Maps without an active API Key
        public string GoogleSignedUrl(string url, string CryptoKey)
        {

            // The path and query are hashed as ASCII, so a URL must already be percent-encoded for
            // its signature to match.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            // converting key to bytes will throw an exception, need to replace '-' and '_' characters first.
            string usablePrivateKey = CryptoKey.Replace("-", "+").Replace("_", "/");
            // The key comes in URL-safe Base64 and must be turned back into standard Base64 before
            // decoding.
            byte[] privateKeyBytes = Convert.FromBase64String(usablePrivateKey);

            Uri uri = new Uri(url);
            // The signature covers only the path and query. Scheme and host are not signed, and
            // the port is left out of the rebuilt URL.
            byte[] encodedPathAndQueryBytes = encoding.GetBytes(uri.LocalPath + uri.Query);

            // compute the hash
            HMACSHA1 algorithm = new HMACSHA1(privateKeyBytes);
            byte[] hash = algorithm.ComputeHash(encodedPathAndQueryBytes);

            // convert the bytes to string and make url-safe by replacing '+' and '/' characters
            string signature = Convert.ToBase64String(hash).Replace("+", "-").Replace("/", "_");

            // Add the signature to the existing URI.
            return uri.Scheme + "://" + uri.Host + uri.LocalPath + uri.Query + "&signature=" + signature;

        }

        private static double deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        /* ::  This function converts radians to decimal degrees             :: */
        private static double rad2deg(double rad)
        {
            return (rad / Math.PI * 180.0);
        }
    }
}
