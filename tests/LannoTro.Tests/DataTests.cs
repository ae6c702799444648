using System;
using System.Data;
using System.IO;
using LannoTro.DastawcyDanych;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;
using Xunit;

// The tests share Program's static state and the user's data files, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LannoTro.Tests
{
    /// <summary>
    /// The program's own data: the user's settings, the catalogue of meters and persons, the fuse
    /// catalogue and the default protocol settings.
    /// </summary>
    public class DataTests
    {
        private static string NowyKatalog()
        {
            string katalog = Path.Combine(Path.GetTempPath(), "LannoTroData" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(katalog);
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            return katalog;
        }

        [Fact]
        public void UserSetting_SurvivesReopen_AndCompatibleWithMPI530IsTheSameKey()
        {
            string katalog = NowyKatalog();
            userProgramSettingClass ustawienia = new userProgramSettingClass(katalog);
            ustawienia.SetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "PR/");
            ustawienia.SetValue(userProgramSettingClass.settingElement.compatibleWithMPI530, true);
            ustawienia.Dispose();

            ustawienia = new userProgramSettingClass(katalog);
            try
            {
                Assert.Equal("PR/", ustawienia.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, ""));
                Assert.True(ustawienia.CompatibleWithMPI530);
            }
            finally
            {
                ustawienia.Dispose();
            }
        }

        [Fact]
        public void FuseIa_ComesFromTheCatalogue_AndIsMissingForAnUnknownFuse()
        {
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            Program.bazaDanych = new bazaDanychClass();
            try
            {
                Assert.Equal(0, Program.bazaDanych.errorCode);
                Fuse bezpiecznik = new Fuse { Name = "gG", Characteristic = "gG", In = 16, ta = 0.4m };
                Assert.Equal(107m, bezpiecznik.Ia);
                bezpiecznik = new Fuse { Name = "MCB", Characteristic = "B", In = 16, ta = 5 };
                Assert.Equal(80m, bezpiecznik.Ia);

                Fuse nieznany = new Fuse { Name = "gG", Characteristic = "gG", In = 17, ta = 0.4m };
                Assert.True(nieznany.Ia < 0);
                Assert.Equal("-", nieznany.IaString);
            }
            finally
            {
                Program.bazaDanych.Dispose();
            }
        }

        [Fact]
        public void DefaultProtocolSetting_ForATable_HoldsOnlyThatTablesColumnSetups()
        {
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            Program.bazaDanych = new bazaDanychClass();
            try
            {
                Program.bazaDanych.LoadDataNoLang();
                defaultSettingSQLite ustawienia = Program.bazaDanych.defaultProtocolSetting;
                Assert.True(ustawienia.VersionSettin > 0);
                DataTable tabela = ustawienia.GetDefaultSettingForTable(TableAndElements.TableR07);
                Assert.NotEmpty(tabela.Rows);
                foreach (DataRow wiersz in tabela.Rows)
                {
                    Assert.StartsWith("TableR07.", wiersz["SET_Key"].ToString());
                }
                Assert.Equal("Fuses", ustawienia.GetValue("TableR07.TAB_FuseName.typ", null));
                Assert.Null(ustawienia.GetValue("TableR07.TAB_NoSuchColumn.typ", null));
            }
            finally
            {
                Program.bazaDanych.Dispose();
            }
        }
    }
}
