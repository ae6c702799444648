using System;
using System.Reflection;
using System.Windows.Forms;
using LannoTro.DastawcyDanych;
using LannoTro.Pomocnicze;
using Xunit;

namespace LannoTro.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The steps of Program.Main up to the main window: settings, database, language,
        /// registration, then the window, whose Load shows the start screen and sets the title.
        /// </summary>
        [Fact]
        public void StartChain_OpensTheStartScreenWithTheDemoHolderInTheTitle()
        {
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory;
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            Assert.Equal(0, Program.bazaDanych.errorCode);
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataNoLang();
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            Registration.Initialise(256, false, Program.Lang.WczytajJezyk());
            Program.mainForm = new MainFormClass();
            Program.kryptonManager = Program.mainForm.kryptonManager;
            try
            {
                Program.mainForm.Show();
                Application.DoEvents();

                Assert.True(Registration.IsDemo);
                string template = Program.Lang.ReadString("MainFormClass", "RegisterFor", null);
                Assert.Contains("%3%", template);
                // The program's own product name and version (the test runner is the entry here).
                Assembly program = typeof(Program).Assembly;
                string product = program.GetCustomAttribute<AssemblyProductAttribute>().Product;
                string version = program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
                Assert.Equal(template.Replace("%1%", product).Replace("%2%", version).Replace("%3%", Registration.UserName), Program.mainForm.Text);
                Assert.True(Program.mainForm.Controls.ContainsKey("startControlClass"));
            }
            finally
            {
                Program.mainForm.Close();
                Program.mainForm.Dispose();
                Program.bazaDanych.Dispose();
            }
        }

        [Fact]
        public void ReadString_GivesTheFileTextOrTheCallersDefaultForAMissingKey()
        {
            myLang3 lang = new myLang3(langSource.PathToLangXML("English"));
            Assert.Equal("English", lang.WczytajJezyk());
            Assert.Equal("Protocol files (*.sp2)|*.sp2", lang.ReadString("Other", "filterPE5file", "default"));
            Assert.Equal("default", lang.ReadString("Other", "noSuchKey", "default"));
            Assert.Null(lang.ReadString("noSuchSection", "filterPE5file", null));
        }
    }
}
