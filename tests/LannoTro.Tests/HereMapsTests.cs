/*
 * Checks that Maps turns degree-minute-second GPS strings into a map URL, numbering only the
 * points that parse, and returns null when none parse.
 */
using System.Collections.Generic;
using HereMaps;
using Xunit;

namespace LannoTro.Tests
{
    public class HereMapsTests
    {
        private static GPS Point(string data)
        {
            return new GPS { DataGPS = data };
        }

        [Fact]
        public void MapsUrl_NumbersParsedPointsAndSkipsOneThatDoesNotParse()
        {
            List<GPS> points = new List<GPS> { Point("N33°12'51\";E45°52'43\""), Point("no point"), Point("S10°30'00\";W20°15'00\"") };

            string url = new Maps(points, 300, 400, MapsType.map, 5).MapsUrl;

            // N33°12'51" gives 33 + 12/60 + 51/3600 = 33.2141666666667, S and W give negatives
            // (-10.5, -20.25), and after the unparsable point the numbering continues at 2.
            Assert.EndsWith("&size=400,300&pois=1,33.2141666666667,45.8786111111111|2,-10.5,-20.25&bestfit=33.2141666666667,45.8786111111111,-10.5,-20.25&zoom=5&type=map", url);
        }

        [Fact]
        public void MapsUrl_IsNullWhenNoPointParses()
        {
            List<GPS> points = new List<GPS> { Point("N33°12;E45"), Point("") };

            Assert.Null(new Maps(points, 300, 400, MapsType.map, 5).MapsUrl);
        }
    }
}
