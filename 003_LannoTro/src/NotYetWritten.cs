// Declarations of classes that the first commit uses and does not hold. Each stands here with just
// the members its callers use, every body throwing NotImplementedException, until the issue that
// writes it for real moves it into its own file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;

namespace Reader5.SendStructure
{
    class Klient
    {
        internal List<StructureElement> elementy;
        internal Klient(string nazwaWlasna, string mac, string klient, string nrFabryczny, string nrKal, string osoba) { throw new NotImplementedException(); }
    }

    class StructureElement
    {
        internal List<StructureElement> children;
        internal StructureElement(StructureElement parent, string key, string text) { throw new NotImplementedException(); }
        internal int Level { get { throw new NotImplementedException(); } }
        internal string Path { get { throw new NotImplementedException(); } }
        internal string Key { get { throw new NotImplementedException(); } }
    }
}

namespace LannoTro
{
    public partial class MainFormClass
    {
        private void LoadAndSetLangInterface() { throw new NotImplementedException(); }
    }
}

namespace LannoTro.KontrolkiGlowne.importDanych
{
    class frmImportFromPEX : KryptonForm
    {
    }

    class frmImportDataFromPE4 : KryptonForm
    {
        internal static void importDataFromPE4() { throw new NotImplementedException(); }
    }
}
