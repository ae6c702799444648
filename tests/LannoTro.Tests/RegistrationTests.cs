using System;
using System.Windows.Forms;
using Microsoft.Win32;
using reg;
using reg.FunkcjeWewnetrzne;
using reg_wspulne.Programy;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// The registration part: what the wizard stores never makes this machine registered.
    /// </summary>
    public class RegistrationTests
    {
        [Fact]
        public void StoredRecordWithAnActivationKey_LeavesTheProgramInDemo()
        {
            Registration.Initialise(256, false, "English");
            string klucz = string.Format(Reg.KluczRekordu, Application.CompanyName, ListaProgramow.LannoTro);
            try
            {
                funkcjeReg.ZapiszREG("Firm", "Firm Ltd", "Street 1", "00-001", "Town", "Country", "123", "", "a@b.c",
                    false, false, ListaProgramow.LannoTro, "SN-1", "", true, "01234567890123456789012345678901", funkcjeReg.DajHIDCPU(1));
                Assert.Equal(ListaProgramow.LannoTro, Reg.aktualnyProgram);
                using (RegistryKey rekord = Registry.CurrentUser.OpenSubKey(klucz))
                {
                    Assert.Equal("Firm", rekord.GetValue(Reg.WartoscNazwa));
                }
                Assert.True(Registration.CheckRegistration());
                Assert.True(Registration.IsDemo);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(klucz, false);
            }
        }
    }
}
