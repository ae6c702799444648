/*
 * Holds one static Convert method that returns the file path it is given as is, without opening or
 * writing any file.
 */
using LannoTro.DastawcyDanych.Protocol;
using System;
using System.Windows.Forms;

namespace LannoTro.KontrolkiGlowne.importDanych
{
    class classOldTelbetorPEProtocolConvert
    {
        private const string sp2Extension = ".sp2";

        static string newFile;
        static string oldFile;
        static classProtokol protokolSP2;
        static frmImportFromPEX oknoPostepu;

        /// <summary>
        /// Callers get back exactly the string they passed, null or empty included.
        /// </summary>
        internal static string Convert(string plik)
        {
            return plik;
        }
    }
}
