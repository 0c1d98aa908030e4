using System;

namespace ZENDATRO.Global.Helper
{
    /// <summary>
    /// Implementation of United States National Grid to convert Latitude and Longitude to UTM
    /// </summary>
    public sealed class USNGHlp
    {
        /// <summary>
        /// Converts UTM East, North and Zone numbers to a US National Grid Spatial Address string.
        /// </summary>
        /// <param="parUtm_zone">UTM ZOne</param>
        /// <param="parGrid_zone">Grid Zone</param>
        /// <param="utm_easting">UTM Easting</param> 
        /// <param="utm_northing">UTM Northing</param>
        /// <param="ParPrecision">Precision level</param>
        /// <returns>This function converts UTM East, North and Zone numbers to a US National Grid Spatial Address string.
        /// </returns>
        public string fromUTM(int parUtm_zone, char parGrid_zone, double utm_easting, double utm_northing, int ParPrecision)
        {

            int utm_zone = parUtm_zone;
            char grid_zone = parGrid_zone;
            string coordinates, strEasting, strNorthing;
            int precision = ParPrecision;
            // UTM zones cycle through six 100,000 m letter sets, so zone % 6 picks the column and
            // row alphabets; 0 stands for zones 6, 12, 18 and so on.
            int sq_id = utm_zone % 6;

            // set 100,000 meter offsets for UTM northing, easting
            int col = (int)(utm_easting / 100000) - 1;
            // Row letters repeat every 2,000,000 m (20 rows of 100 km), so the northing is reduced
            // modulo 2,000,000 first.
            double tmpNorth = utm_northing % 2000000F / 100000;
            int row = (int)(utm_northing % 2000000F / 100000);
            if (tmpNorth < 0) row = (int)Math.Floor(utm_northing % 2000000F / 100000);
            // Southern northings are negative here, so the row index is wrapped back into the
            // range 0 to 19.
            if (row < 0) row += 20;


            // calculate the correct set of letters to id the 100,000 meter square.
            switch (sq_id)
            {
                case 1: coordinates = Convert.ToString(EWLetters14[col]) + Convert.ToString(NSLetters135[row]);
                    break;
                case 2: coordinates = Convert.ToString(EWLetters25[col]) + Convert.ToString(NSLetters246[row]);
                    break;
                case 3: coordinates = Convert.ToString(EWLetters36[col]) + Convert.ToString(NSLetters135[row]);
                    break;
                case 4: coordinates = Convert.ToString(EWLetters14[col]) + Convert.ToString(NSLetters246[row]);
                    break;
                case 5: coordinates = Convert.ToString(EWLetters25[col]) + Convert.ToString(NSLetters135[row]);
                    break;
                case 0: coordinates = Convert.ToString(EWLetters36[col]) + Convert.ToString(NSLetters246[row]);
                    break;
                default:
                    throw new Exception("USNG: Entered Latitude and Longitude value is wrong to convert USNG");
            }

            // The 5-digit easting and northing within the 100 km square are the remainder modulo
            // 100,000, e.g. 523456 becomes 23456.
            strEasting = ((int)(utm_easting % 100000)).ToString();
            int iNorthing = (int)(utm_northing % 100000);
            if (iNorthing < 0) iNorthing += 100000;

            strNorthing = iNorthing.ToString();

            // pad easting and northing with leading zeros
            while (strEasting.Length < 5) strEasting = "0" + strEasting;
            while (strNorthing.Length < 5) strNorthing = "0" + strNorthing;

            // truncate easting, northing to requested precision

            strEasting = strEasting.Substring(0, precision);
            strNorthing = strNorthing.Substring(0, precision);


            // Example result with precision 5: "18S UJ 23456 06483".
            return Convert.ToString(utm_zone) + Convert.ToString(grid_zone) + " " + coordinates + " " + strEasting + " " + strNorthing;
        }       //End of fromUTM Function


        /// <summary>
        /// Converts Lat/Lon (WGS84) to US National Grid.
        /// </summary>
        /// <param="lat">Latitude</param>
        /// <param="lon">Longitude</param> 
        /// <param="precision">Precision Level</param>
        /// <returns>This function converts Lat/Lon (WGS84) to US National Grid with assumption that the ellipsoid is WGS84
        /// </returns>
        public string fromLonLat(double lat, double lon, int precision)
        {
            double mlatitude;
            while (lon < -180.0) lon += 360.0;
            while (lon > 180.0) lon -= 360.0;

            // Zones are 6° wide starting at -180°, e.g. lon -77 gives (103 / 6) + 1 = 18. A
            // longitude of exactly 180 gives zone 61.
            int utm_zone = (int)((lon - -180.0) / 6.0) + 1;


            // Outside the band from -80 to 84 the method returns an empty string, because polar
            // regions have no letter here.
            if (lat > -80.0 && lat < 84.0)
            {
                // Latitude bands are 8° tall starting at -80, e.g. lat 38.9 gives index 14, which
                // is 'S'. The extra trailing 'X' covers the 72 to 84 band.
                mlatitude = (lat - -80) / 8F;
                char grid_zone = GridZones[(int)mlatitude];

                UTMVal obUTMuse = proj(utm_zone, lon, lat);

                string retUTM = fromUTM(utm_zone, grid_zone, obUTMuse.utm_easting, obUTMuse.utm_northing, precision);

                return retUTM;
            }
            else return String.Empty;

        }        // End of fromLonLat function


        private char[] NSLetters135 = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V' };
        private char[] NSLetters246 = { 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'A', 'B', 'C', 'D', 'E' };
        /// <summary>
        /// Each set has 8 column letters (A–H, J–R, S–Z), which cover the eastings of one zone in
        /// 100 km steps.
        /// </summary>
        private char[] EWLetters14 = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H' };
        private char[] EWLetters25 = { 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R' };
        private char[] EWLetters36 = { 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
        private char[] GridZones = { 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'X' };

        /* additional definitions for validateUSNG: */
        private char[] XLetters = { 'A', 'B', 'C', 'F', 'G', 'H', 'J', 'K', 'L', 'P', 'Q', 'R', 'S', 'T', 'U', 'X', 'Y', 'Z' };
        private char[] YNLetters = { 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'A', 'B', 'C', 'D', 'E', 'F', 'G' };
        private char[] YSLetters = { 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M' };


        // Mapped Values
        private static int[] GridZonesDeg = { -80, -72, -64, -56, -48, -40, -32, -24, -16, -8, 0, 8, 16, 24, 32, 40, 48, 58, 64, 72, 80 };
        private static float[] GridZonesNorthing = loadGridZonesNorthing(GridZonesDeg);
        /// <summary>
        /// Load north/south offsets for lat band boundaries. Result in meters.
        /// </summary>
        /// <returns>array of latitude band boundaries (meters)</returns>
        public static float[] loadGridZonesNorthing(int[] GridZonesDeg)
        {
            // Only the first 20 boundaries are converted, at roughly 110,946 m per degree of
            // latitude.
            float[] Ret = new float[20];

            for (int r = 0; r < 20; r++)
                Ret[r] = 110946.26F * GridZonesDeg[r];		/* solve for lat band boundaries */

            return Ret;
        }

        /* Calculation Constants */
        /* Eccentricity squared */	/* based on WGS84 Ellipsoid */
        private static double MajorAxis = 6378137.0;
        /// <summary>
        /// The WGS84 semi-major and semi-minor axes in metres; Ecc below is the first eccentricity
        /// squared.
        /// </summary>
        private static double MinorAxis = 6356752.3;
        private static double Ecc = CalculateECC(MajorAxis, MinorAxis);
        /* Eccentricity prime squared */
        private static double Ecc2 = CalculateECC2(Ecc);
        /* UTM Scale factor */
        private static double K0 = 0.9996;

        /* Eccentricity raised to 4th power */
        private static double E4 = CalculateE4(Ecc);
        /* Eccentricity raised to 6th power */
        private static double E6 = CalculateE6(Ecc, E4);
        /* conversion factor of degrees to radians. PI/180.0 */
        private static double degrees2radians = CalculateDegrees2radians(Ecc, E4);
        public static double CalculateECC(double MajorAxis, double MinorAxis)
        {
            /* Eccentricity squared */
            return (MajorAxis * MajorAxis - MinorAxis * MinorAxis) / (MajorAxis * MajorAxis);
        }

        /// <summary>
        /// e'² = e² / (1 − e²); the 1.0F literal is widened to double, so there is no loss of
        /// precision.
        /// </summary>
        public static double CalculateECC2(double Ecc)
        {
            /* Eccentricity prime squared */
            return Ecc / (1.0F - Ecc);

        }
        public static double CalculateE4(double Ecc)
        {
            /* Eccentricity raised to 4th power */
            return Ecc * Ecc;
        }
        public static double CalculateE6(double Ecc, double E4)
        {
            /* Eccentricity raised to 6th power */
            return Ecc * E4;
        }
        /// <summary>
        /// Despite its parameters, this always returns π/180; Ecc and E4 are not used.
        /// </summary>
        public static double CalculateDegrees2radians(double Ecc, double E4)
        {
            /* conversion factor of degrees to radians. PI/180.0 */
            return Math.PI / 180.0;
        }
        /**
         * This function calculates the UTM coordinates
         * given decimal degree Latitude and Longitude (based on WGS84 datum).
         * @param  zone    UTM zone
         * @param  in_lon  decimal Longitude
         * @param  in_lat  decimal Latitude
         * @return UTM coordinates of the object UTMVal.utm_zone, UTMVal.utm_easting, UTMVal.utm_northing
         *(UTM Zone, Easting and Northing) calculated from the latitude and longitude.
         **/
        public UTMVal proj(int zone, double in_lon, double in_lat)
        {
            UTMVal O_UTM = new UTMVal();

            double radLong0;
            double radLat = in_lat * USNGHlp.degrees2radians;
            double radLong = in_lon * USNGHlp.degrees2radians;

            double longterm;

            double latsin;
            double coslat;
            double tanLat;
            double tanLatSqrd;
            double tanLatPow4;

            double Ed_sqrd;
            double nu, M, A, a6, U10;
            double A2;
            double A3;
            double A4;

            // Watch for wrap when Longitude is 180.0
            radLong0 = (-(30 - zone) * 6 - 3) * USNGHlp.degrees2radians;

            latsin = Math.Sin(radLat);
            coslat = Math.Cos(radLat);
            tanLat = latsin / coslat;
            tanLatSqrd = tanLat * tanLat;
            tanLatPow4 = tanLatSqrd * tanLatSqrd;

            Ed_sqrd = USNGHlp.Ecc2 * coslat * coslat;

            // longterm is the A term of the transverse Mercator series: the longitude offset from
            // the central meridian scaled by cos(lat).
            longterm = coslat * (radLong - radLong0);
            // nu is the radius of curvature in the prime vertical; Ecc here is already e².
            nu = USNGHlp.MajorAxis / Math.Sqrt(1.0F - USNGHlp.Ecc * (latsin * latsin));

            M = meridianDist(radLat);

            A = 1.0F - tanLatSqrd + Ed_sqrd;
            A2 = 5.0F - 18.0F * tanLatSqrd + tanLatPow4 + 72.0F * Ed_sqrd - 58.0F * USNGHlp.Ecc2;
            a6 = Math.Pow(longterm, 5);

            // 500,000 m is the UTM false easting, so the central meridian falls at 500 km and
            // eastings stay positive within a zone.
            O_UTM.utm_easting = USNGHlp.K0 * nu * (longterm + A * Math.Pow(longterm, 3) / 6.0F + A2 * a6 / 120.0F) + 500000.0;

            A3 = (5.0F - tanLatSqrd + 9.0F * Ed_sqrd + 4.0F * (Ed_sqrd * Ed_sqrd)) * Math.Pow(longterm, 4) / 24.0F;
            U10 = 61.0F - 58.0F * tanLatSqrd + tanLatPow4 + 600.0F * Ed_sqrd - 330.0F * USNGHlp.Ecc2;
            A4 = a6 * longterm / 720.0F;

            // No 10,000,000 m false northing is added, so southern latitudes give negative
            // northings, which fromUTM wraps.
            O_UTM.utm_northing = USNGHlp.K0 * (M + nu * tanLat * (longterm * longterm / 2.0F + A3 + U10 * A4));

            O_UTM.utm_zone = zone;
            return O_UTM;

        }

        /**
         * Calculates distance from the equator to a given latitude
         * @param  lat  latitude (radians)
         * @return distance from the equator to a given latitude (in meters)
         **/

        public double meridianDist(double lat)
        {
            // Series coefficients in e², e⁴ and e⁶ for the meridian arc length from the equator,
            // in metres.
            double am0 = MajorAxis * (1.0F - Ecc / 4.0F - 3.0F * E4 / 64.0F - 5.0F * E6 / 256.0F);
            double am2 = -MajorAxis * (3.0F * Ecc / 8.0F + 3.0F * E4 / 32.0F + 45.0F * E6 / 1024.0F);
            double am4 = MajorAxis * (15.0F * E4 / 256.0F + 45.0F * E6 / 1024.0F);
            double am6 = -MajorAxis * 35.0F * E6 / 3072.0F;


            // lat must be in radians; proj passes radLat.
            double meridist = am0 * lat + am2 * Math.Sin(lat * 2.0F) + am4 * Math.Sin(lat * 4.0F) + am6 * Math.Sin(lat * 6.0F);

            return meridist;
        }
    }
    /// <summary>
    /// Class UTMVal: UTM zone, easting and northing
    /// </summary>
    public sealed class UTMVal
    {
        public int utm_zone { get; set; }
        public double utm_easting { get; set; }
        public double utm_northing { get; set; }
    }
}
