using System;
using LannoTro;
using System.Windows.Forms;

namespace LannoTro.DastawcyDanych.BazaDanych
{
    class Fuse
    {
        /// <summary>
        /// nazwa bezpiecznika
        /// </summary>
        internal string Name;
        /// <summary>
        /// charakterystyka bezpiecznika
        /// </summary>
        internal string Characteristic;
        internal decimal In;
        internal decimal Idn;
        /// <summary>
        /// czas wyzwolenia bezpiecznika
        /// </summary>
        decimal _ta;
        /// <summary>
        /// czas wyzwalenia w ms jako string
        /// </summary>
        string tams;
        /// <summary>
        /// czas wyzwolenia bezpiecznika
        /// </summary>
        internal decimal ta
        {
            get
            {
                return _ta;
            }
            set
            {
                _ta = value;
                // Store the time as a whole number of milliseconds in text, since GetIa looks
                // values up by that string. Example: 0.4 s gives "400". Convert.ToInt32 rounds
                // half to even, so 0.0025 s gives "2".
                tams = Convert.ToInt32(_ta * 1000).ToString();
            }
        }
        /// <summary>
        /// prąd wyzwalający na podstawie czasu wyzwalania i In
        /// </summary>
        internal decimal Ia
        {
            get
            {
                // Looked up again on every read, so it follows later changes to Characteristic and
                // In. Until ta is first set, tams is still null.
                return Program.bazaDanych.Bezpieczniki.GetIa(Characteristic, In, tams);
            }
        }
        /// <summary>
        /// łańcuch znakowy Ia (z uwzględnieniem ewentualnego braku wartości Ia)
        /// </summary>
        internal string IaString
        {
            get
            {
                decimal r = Ia;
                // A negative result from GetIa is treated as a missing value and shown as a dash.
                if (r < 0)
                {
                    return "-";
                }
                else
                {
                    return r.ToString();
                }                
            }
        }
        /// <summary>
        /// typ bezpiecznika
        /// </summary>
        internal FuseType Typ = FuseType.Przetezeniowy;
    }
}
