using System;
using System.Collections.Generic;
using System.Globalization; //biblioteka do formatowania liczby do stringa

namespace HereMaps
{
    /// <summary>
    /// Obsługiwane typu przez API wszelkiego rodzaju mapy.
    /// </summary>
    public enum MapsType { map = 0 }

    /*!
   * \brief Klasa maps odpowiadająca za generowanie adresu do budowania mapy
   *
   * ___
   *  Posiada zestaw metod ustawiających odpowiednie parametry takie jak:
   *  \li typ mapy MapType,
   *  \li przybliżenie Zoom,
   */
    public class Maps
    {
        private MapsType _MapType;
        private string url = //ogólny adres do mapy
            "http://www.mapquestapi.com/staticmap/v4/getmap?key=YOUR_MAPQUEST_KEY&";
        //zmienne do wyznaczenia best fit
        private string bestfit;
        private double maxLatitude;
        private double maxLongitude;
        private double minLatitude;
        private double minLongitude;
        private string centerPosition;
        //zmienné pomocnicze
        private string coordinateToParse;
        private string coordinateAfterParse;
        //ustawienia mapy
        private int _zoom;
        private int index = 0;
        /// <summary>
        /// zwraca adres do mapy
        /// </summary>
        public string MapsUrl
        {
            get
            {
                // The address is null while no point has parsed.
                if (index != 0)
                {
                    try
                    {
                        // Zoom and type are appended at read time, so setting them after
                        // construction still changes the address.
                        return url + "&zoom=" + _zoom + "&type=" + _MapType;
                    }
                    catch
                    {
                        return "Brak połączenia internetowego. Sprawdź połączenie.";
                    }
                }
                else
                    return null;
                         
            }
        }
        /// <summary>
        /// Typ mapy
        /// </summary>
        public MapsType MapType
        {
            set
            {
                _MapType = value;
            }
        }
        /// <summary>
        /// Przybliżenie mapy
        /// </summary>
        public int Zoom
        {
            set
            {
                _zoom = value;
            }
        }
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="gps">Lista punktów GPS</param>
        /// <param name="height">WYsokość mapy, wartość minimalna 80, maksymalna 2048</param>
        /// <param name="width">Szerokość mapy, wartość minimalna 100, maksymalna 2048</param>
        /// <param name="maptype">Typ mapy, domyślnie map</param>
        /// <param name="zoom">Przybliżenie mapy</param>
        public Maps(List<GPS> gps, int height, int width, MapsType maptype, int zoom)
        {
            // Sentinels lie outside every valid latitude and longitude, so the first parsed point
            // sets both the minimum and the maximum.
            maxLongitude = maxLatitude = -200;
            minLongitude = minLatitude = + 200;
            _MapType = MapsType.map;
            _zoom = zoom;
            // Each point appends "label,lat,lon|". The trailing "|" after the last point is cut
            // off further down.
            url += "size=" + width + "," + height +"&pois=";
            for (int i = 0; i < gps.Count; i++)
            {
                // A point that fails to parse gives "" and is skipped, so it gets no marker number
                // and does not widen the bounds. Calling the parser a second time repeats the same
                // bound updates, which leaves them unchanged.
                if (ToGoogleUnit(gps[i].DataGPS) != "")
                {
                    url += ToGoogleUnit(gps[i].DataGPS);
                    // Markers are numbered from 1 over parsed points only, because the label is
                    // index+1 read before this increment.
                    index++;
                }
            }
            // This drops the final "|". If no point parsed, it removes the "=" of "pois=" instead.
            url = url.Remove(url.Length - 1);
            // The bounds are complete only after the loop, so bestfit must be built here.
            SetBestfit();
            url = url + "&bestfit=" + bestfit;
        }
        private void SetCenter()
        {
            centerPosition = ((maxLatitude + minLatitude) / 2).ToString(CultureInfo.InvariantCulture) + "," + ((maxLongitude + minLongitude) / 2).ToString(CultureInfo.InvariantCulture);
        }
        private void SetBestfit()
        {
            bestfit = maxLatitude.ToString(CultureInfo.InvariantCulture) + "," + maxLongitude.ToString(CultureInfo.InvariantCulture) + ","
                + minLatitude.ToString(CultureInfo.InvariantCulture) + "," + minLongitude.ToString(CultureInfo.InvariantCulture);
        }
        private string ToGoogleUnit(string GPS)
        {
            try
            {
                // Spaces are removed first, so the index-based cuts also work on input written
                // with spaces.
                coordinateToParse = GPS.Replace(" ", string.Empty);
                //wycinam pierwszy pkt i wstawiam dla niego wszystko
                //put latitude
                string latitude = coordinateToParse.Substring(0, coordinateToParse.IndexOf(";"));
                //put longtitude
                string longitude = coordinateToParse.Substring(coordinateToParse.IndexOf(";") + 1);
                // Character 0 is the compass letter. Degrees run up to "°", minutes sit between
                // "°" and "'" and seconds between "'" and the closing quote, so N33°12'51" gives
                // 33 + 12/60 + 51/3600 = 33.2141666666667.
                double stopnie = double.Parse(latitude.Substring(1, latitude.IndexOf("°") - 1));
                double minuty = double.Parse(latitude.Substring(latitude.IndexOf("°") + 1, latitude.IndexOf("'") - 1 - latitude.IndexOf("°")));
                double sekundy = double.Parse(latitude.Substring(latitude.IndexOf("'") + 1, latitude.IndexOf("\"") - 1 - latitude.IndexOf("'")));
                double wartosc;
                // South latitudes become negative.
                if(latitude[0]=='S')
                    wartosc = (-1)*(sekundy/3600+minuty/60+stopnie);
                else
                    wartosc = sekundy/3600+minuty/60+stopnie;
                double latitudeValue = wartosc;
                coordinateAfterParse = wartosc.ToString(CultureInfo.InvariantCulture);
                stopnie = double.Parse(longitude.Substring(1, longitude.IndexOf("°") - 1));
                minuty = double.Parse(longitude.Substring(longitude.IndexOf("°") + 1, longitude.IndexOf("'") - 1 - longitude.IndexOf("°")));
                sekundy = double.Parse(longitude.Substring(longitude.IndexOf("'") + 1, longitude.IndexOf("\"") - 1 - longitude.IndexOf("'")));
                // West longitudes become negative.
                if (longitude[0] == 'W')
                    wartosc = (-1) * (sekundy / 3600 + minuty / 60 + stopnie);
                else
                    wartosc = sekundy / 3600 + minuty / 60 + stopnie;
                if (maxLatitude < latitudeValue)
                    maxLatitude = latitudeValue;
                if (minLatitude > latitudeValue)
                    minLatitude = latitudeValue;
                if (maxLongitude < wartosc)
                    maxLongitude = wartosc;
                if (minLongitude > wartosc)
                    minLongitude = wartosc;
                coordinateAfterParse = coordinateAfterParse + "," + wartosc.ToString(CultureInfo.InvariantCulture);
                // The result looks like "1,33.2141666666667,45.8786111111111|". Here the label is
                // the marker number and the values are decimal degrees in invariant culture.
                return (index+1) +","+ coordinateAfterParse + "|"; 
            }
            catch
            {
                // Any malformed input, such as a missing ";", "°", "'" or closing quote, ends up
                // here and leaves the bounds as they were.
                return "";
            }
        }
    }
}
