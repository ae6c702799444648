/*
 * Checks the protocol's table forms by driving them as a user would and reading the stored values
 * back through the table class that Tabela returns for the table and object. Each test uses
 * ObiektDlaFormy to make a protocol with one object, builds a form for that object and shows it
 * with one row through PokazZWierszem. It then types through Wpisz or presses keys, and calls
 * ReLoadRow before reading a value that is recalculated. Handlers for dialogs and message boxes
 * are set up with NaOknie or NaKomunikacie before the click or key that opens them. The meters
 * test adds meters to Program.bazaDanych, which later runs share.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.badania.tabele;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// The table forms on a protocol made by classProtokol: a row added and typed into through the
    /// grid lands in the table class.
    /// </summary>
    public partial class ProtocolTests
    {
        /// <summary>
        /// The table form shown in a window, with one empty row appended as the down arrow on the
        /// last row does.
        /// </summary>
        private static Form PokazZWierszem(parentTableForm tabela)
        {
            Form okno = new Form();
            okno.Size = new System.Drawing.Size(1000, 700);
            tabela.Dock = DockStyle.Fill;
            okno.Controls.Add(tabela);
            // The form is shown before the row is added, so the row goes into a grid on a visible
            // window.
            okno.Show();
            // Exactly one row is required, so every test can address it as row 0.
            tabela.AddNewDataRowInEndTable(1);
            Assert.Equal(1, tabela.dataGridView.Rows.Count);
            return okno;
        }

        /// <summary>
        /// Types the text into the cell through the grid's editor and ends the edit.
        /// </summary>
        private static void Wpisz(parentTableForm tabela, int wiersz, string kolumna, string tekst)
        {
            Wpisz(tabela.dataGridView, wiersz, kolumna, tekst);
        }

        /// <summary>
        /// BeginEdit(true) opens the cell's editor with its text selected, and EndEdit commits the
        /// text. Asserting both results makes a refused edit fail here, not at a later value check.
        /// </summary>
        private static void Wpisz(DataGridView grid, int wiersz, string kolumna, string tekst)
        {
            grid.CurrentCell = grid.Rows[wiersz].Cells[kolumna];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = tekst;
            Assert.True(grid.EndEdit());
        }

        /// <summary>
        /// A new protocol with one tested object, for a table form.
        /// </summary>
        private long ObiektDlaFormy(string plik)
        {
            // The returned object id is the key that both the form constructors and Tabela take.
            return NowyProtokol(plik).ObiectTree.AddObject(0, "Switchboard A");
        }

        [Fact]
        public void TableR03Form_TypedEarthResistance_IsStoredAndGraded_AndTheClosingTextIsKept()
        {
            long obiekt = ObiektDlaFormy("f03.sp2");
            tableR03Form tabela = new tableR03Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                Wpisz(tabela, 0, "TAB_Ra", "10");
                Wpisz(tabela, 0, "TAB_Rs", "8");
                ProtocolTableBase dane = Tabela(TableAndElements.TableR03, obiekt);
                Assert.Equal("10", dane.ValueNeed(0, "TAB_Ra"));
                Assert.Equal("8", dane.ValueNeed(0, "TAB_Rs"));
                Assert.Equal("1", dane.ValueNeed(0, "TAB_Ocena"));
                // The value is stored as typed ("8"), but the grid shows "8.00", so the
                // two-decimal format applies to the display only.
                Assert.Equal("8.00", tabela.dataGridView.Rows[0].Cells["TAB_Rs"].FormattedValue);

                // The stored closing text comes back when the table is opened again.
                Pole<KryptonTextBox>(tabela, "textBoxTheEnd").Text = "Earth fine.";
                // Saving before a second form is built lets that form read the closing text from
                // the protocol, not from this form.
                tabela.SaveData(false);
                Assert.Equal("Earth fine.", Pole<KryptonTextBox>(new tableR03Form(obiekt), "textBoxTheEnd").Text);
            }
        }

        [Fact]
        public void TableR01Form_TheSevenLinesAreLabelledAsTheyArePrinted_AndKeptWithTheTable()
        {
            long obiekt = ObiektDlaFormy("f01.sp2");
            using (tableR01Form tabela = new tableR01Form(obiekt))
            {
                // The seven fields are pairs named label1…label7 and textBox1…textBox7.
                for (int i = 1; i <= 7; i++)
                {
                    // The R01 printer joins the label of the form's language section and the value
                    // with nothing between, so the label ends with its separator.
                    string etykieta = Pole<KryptonLabel>(tabela, "label" + i).Text;
                    Assert.Equal(Program.interfaceLang.ReadString("tableR01Form", "label" + i, null), etykieta);
                    Assert.EndsWith(": ", etykieta);
                    Pole<KryptonTextBox>(tabela, "textBox" + i).Text = "value " + i;
                }
                tabela.SaveData(false);
            }
            // The first form is disposed and a new one is built, so these values can only come
            // from the saved table.
            using (tableR01Form tabela = new tableR01Form(obiekt))
            {
                for (int i = 1; i <= 7; i++)
                {
                    Assert.Equal("value " + i, Pole<KryptonTextBox>(tabela, "textBox" + i).Text);
                }
            }
        }

        [Fact]
        public void TableR05Form_TypedTripTimeInMilliseconds_IsStoredInSeconds()
        {
            long obiekt = ObiektDlaFormy("f05.sp2");
            tableR05Form tabela = new tableR05Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                Wpisz(tabela, 0, "TAB_Ta", "25");
                Wpisz(tabela, 0, "TAB_Name", "RCD 1");
                ProtocolTableBase dane = Tabela(TableAndElements.TableR05, obiekt);
                // A typed 25 is stored as 0.025, which is 25 ms divided by 1000. Parsing
                // ToString() compares the number whatever type holds it.
                Assert.Equal(0.025m, decimal.Parse(dane.ValueNeed(0, "TAB_Ta").ToString()));
                Assert.Equal("RCD 1", dane.ValueNeed(0, "TAB_Name"));

                Wpisz(tabela, 0, "TAB_T", "30");
                // The row is re-read so that the grade reflects the trip time typed after the row
                // was first stored.
                dane.ReLoadRow();
                Assert.Equal("2", dane.ValueNeed(0, "TAB_Ocena"));
            }
        }

        [Fact]
        public void TableR07Form_NewRowTakesTheGeneralConditions_AndALetterIsKeptAsUngradedText()
        {
            long obiekt = ObiektDlaFormy("f07.sp2");
            tableR07Form tabela = new tableR07Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                ProtocolTableBase dane = Tabela(TableAndElements.TableR07, obiekt);
                // A new row copies TAB_Un from the form's general conditions, compared as
                // decimals.
                Assert.Equal(tabela.GetWarunkiOgolne()["TAB_Un"], decimal.Parse(dane.ValueNeed(0, "TAB_Un").ToString()));

                Wpisz(tabela, 0, "TAB_RL1", "2");
                Wpisz(tabela, 0, "TAB_RL2", "x");
                dane.ReLoadRow();
                Assert.Equal("2", dane.ValueNeed(0, "TAB_RL1"));
                Assert.Equal("x", dane.ValueNeed(0, "TAB_RL2"));
                // The number stays the text "2" in the table class but is a decimal 2 in the grid
                // cell. The letter "x" is kept as text in both places.
                Assert.Equal(2m, tabela.dataGridView.Rows[0].Cells["TAB_RL1"].Value);
                Assert.Equal("x", tabela.dataGridView.Rows[0].Cells["TAB_RL2"].FormattedValue);

                // A typed letter opens the cell's editor with that letter, q as any other.
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_RL3"];
                // The current cell is set first, so the key press goes to TAB_RL3. EndEdit must
                // accept the letter, as it did "x".
                NacisnijKlawisz(tabela, 'q');
                Assert.Equal("q", tabela.dataGridView.EditingControl.Text);
                Assert.True(tabela.dataGridView.EndEdit());
                // The conditions' OK refuses a value that is not a number and leaves the row as it was.
                warunkiOgolne warunki = Pole<warunkiOgolne>(tabela, "kontrolkaWarunkowOgolnych");
                // The stored TAB_Ta is kept so it can be compared after the refused OK.
                object ta = dane.ValueNeed(0, "TAB_Ta");
                Pole<KryptonTextBox>(warunki, "textBoxTa").Text = "abc";
                // This answers the message box that OK shows for "abc", so the click does not
                // block.
                NaKomunikacie(DialogResult.OK);
                Kliknij(warunki, "buttonOk_Click");
                dane.ReLoadRow();
                Assert.Equal(ta, dane.ValueNeed(0, "TAB_Ta"));

                Fuse mcb = dane.GetFuseFromGroup("TAB_FuseName", 0);
                mcb.Name = "MCB"; mcb.Characteristic = "B"; mcb.In = 16; mcb.Typ = FuseType.Przetezeniowy;
                dane.InsertFuseIntoField("TAB_FuseName", mcb, 0);
                // For a B-characteristic 16 A overcurrent breaker the stored tripping current is
                // 80, five times the In of 16.
                Assert.Equal("80", dane.ValueNeed(0, "TAB_FuseIa"));
            }
        }

        [Fact]
        public void TableR08Form_TypedMegaohms_AreStoredInOhmsAndGraded()
        {
            long obiekt = ObiektDlaFormy("f08.sp2");
            tableR08Form tabela = new tableR08Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                // The heading comes from the language file, so it is English text, not a key.
                Assert.Equal("Generate readings", Pole<KryptonHeaderGroup>(tabela, "headerGroupAutoFill").ValuesPrimary.Heading);
                Wpisz(tabela, 0, "TAB_Ra", "1");
                Wpisz(tabela, 0, "TAB_RL1PE", "5");
                ProtocolTableBase dane = Tabela(TableAndElements.TableR08, obiekt);
                // Values typed in the grid are multiplied by 1,000,000 when stored: 1 becomes
                // 1000000 and 5 becomes 5000000.
                Assert.Equal(1000000m, decimal.Parse(dane.ValueNeed(0, "TAB_Ra").ToString()));
                Assert.Equal(5000000m, decimal.Parse(dane.ValueNeed(0, "TAB_RL1PE").ToString()));
                Assert.Equal("1", dane.ValueNeed(0, "TAB_Ocena"));

                Wpisz(tabela, 0, "TAB_RL1PE", "0.5");
                dane.ReLoadRow();
                // Lowering TAB_RL1PE to 0.5 (500000 stored) turns the grade to 2.
                Assert.Equal("2", dane.ValueNeed(0, "TAB_Ocena"));

                Wpisz(tabela, 0, "TAB_Ra", "0.4");
                dane.ReLoadRow();
                // With TAB_RL1PE still 0.5, lowering TAB_Ra to 0.4 brings the grade back to 1, so
                // the grade depends on both columns.
                Assert.Equal("1", dane.ValueNeed(0, "TAB_Ocena"));
            }
        }

        [Fact]
        public void TableR12Form_TypedTripCurrent_IsStored()
        {
            long obiekt = ObiektDlaFormy("f12.sp2");
            tableR12Form tabela = new tableR12Form(obiekt);
            using (Form okno = PokazZWierszem(tabela))
            {
                Wpisz(tabela, 0, "TAB_Ia_P", "145");
                ProtocolTableBase dane = Tabela(TableAndElements.TableR12, obiekt);
                // The trip current is stored as the typed text.
                Assert.Equal("145", dane.ValueNeed(0, "TAB_Ia_P"));

                // The fuse picker on the device column fills the row's device.
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_FuseName"];
                // The picker handler is set before Enter, because Enter on the device column is
                // what opens frmFuses.
                NaOknie<frmFuses>(f =>
                {
                    Pole<KryptonComboBox>(f, "comboBoxName").Text = "MCB";
                    Pole<KryptonComboBox>(f, "comboBoxIn").Text = "16";
                    Kliknij(f, "buttonOK_Click");
                });
                NacisnijKlawisz(tabela, (char)13);
                dane.ReLoadRow();
                // After the picker's OK, the row holds the chosen name, and its In is stored as a
                // number.
                Assert.Equal("MCB", dane.ValueNeed(0, "TAB_FuseName"));
                Assert.Equal(16m, decimal.Parse(dane.ValueNeed(0, "TAB_FuseIn").ToString()));
            }
        }

        [Fact]
        public void MetersOfATable_AddedOneAfterTheOther_OnlyTheLastIsSelected_AndDeleteTakesOnlyIt()
        {
            long obiekt = ObiektDlaFormy("tm.sp2");
            // An eight-character GUID suffix gives this run's serial numbers, so rows added to the
            // shared database by earlier runs do not match.
            string numer = System.Guid.NewGuid().ToString("N").Substring(0, 8);
            foreach (string litera in new[] { "A", "B" })
                Assert.True(Program.bazaDanych.Zasoby.DodajMiernik("Tester " + litera + numer, "", litera + numer, "", "", System.DateTime.MinValue, System.DateTime.MinValue, "", "", null));
            using (AlvaDor.KontrolkiGlowne.badania.tabele.frmTableProtocolMeters okno = new AlvaDor.KontrolkiGlowne.badania.tabele.frmTableProtocolMeters(obiekt, TableAndElements.TableR03))
            {
                okno.Show();
                DataGridView siatka = Pole<KryptonDataGridView>(okno, "kryptonDataGridView1");
                foreach (string litera in new[] { "A", "B" })
                {
                    // For each letter, the catalog's current cell is moved to the row with that
                    // serial number before Select. Only after that does Add copy the meter into
                    // the table.
                    NaOknie<LannoTro.DastawcyDanych.BazaDanych.UniwersalData.frmMierniki>(f =>
                    {
                        DataGridView katalog = Pole<DataGridView>(f, "dataGridView1");
                        foreach (DataGridViewRow wiersz in katalog.Rows)
                            if (wiersz.Cells["MIE_SN"].Value.ToString() == litera + numer) katalog.CurrentCell = wiersz.Cells["MIE_Name"];
                        Kliknij(f, "ribbonButtonSelect_Click");
                    });
                    Kliknij(okno, "buttonAdd_Click");
                }
                // After two adds, only the meter added last (B) is selected.
                Assert.Equal(1, siatka.SelectedRows.Count);
                Assert.Equal("B" + numer, siatka.SelectedRows[0].Cells["MIE_SN"].Value);

                // The answer Yes confirms deletion, which removes only the selected B, leaving A
                // as the single row.
                NaKomunikacie(DialogResult.Yes);
                Kliknij(okno, "buttonDelete_Click");
                Assert.Equal(1, siatka.Rows.Count);
                Assert.Equal("A" + numer, siatka.Rows[0].Cells["MIE_SN"].Value);
            }
        }
    }
}
