namespace HereMaps
{
    /// <summary>
    /// Klasa przechowująca nazwę markera (kolejny numer markera) oraz dane GPS.
    /// Format zapisu "N33°12'51";"E45°52'43"
    /// </summary>
    public struct GPS
    {
        public string MarkerName;
        /// <summary>
        /// Latitude and longitude are separated by ";", and each starts with its compass letter.
        /// </summary>
        public string DataGPS;
    }
}
