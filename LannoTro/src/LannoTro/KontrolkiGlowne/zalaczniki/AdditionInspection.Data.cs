/*
 * Fills ten tabbed pages of text boxes from a dictionary of saved values keyed by control name,
 * and writes them back as one dictionary for the current tree node. Each LoadDataPageN method
 * styles its panel, sets the page caption and title from language keys, attaches edit_ValueChange
 * to every direct KryptonTextBox child and fills it from the saved value or from the language
 * entry named after the box. edit_ValueChange raises the shared isModified flag, and SaveData
 * clears it after gathering all ten panels through buildData and storing them as an Inspection
 * attachment under _treeID. Zamknij saves with an undo point before running the base close.
 */
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoTro.KontrolkiGlowne.zalaczniki
{
    internal partial class AdditionInspection : ControlZalacznik
    {
        /// <summary>
        /// Loads panel 1 and page 1. The caption and title come from keys label_1_C1_1 and
        /// label_1_C2_1, with the key itself passed as the last argument. Only KryptonTextBox
        /// children are touched. Controls lists direct children only, so text boxes nested in inner
        /// containers are neither filled nor hooked.
        /// </summary>
        private void LoadDataPage1(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel1);
            kryptonPage1.Text = Program.Lang.ReadString("AdditionInspection", "label_1_C1_1", "label_1_C1_1");
            kryptonPage1.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_1_C2_1", "label_1_C2_1");
            for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
            {
                if (tableLayoutPanel1.Controls[i] is KryptonTextBox)
                {
                    // The handler is attached before the text is assigned. Assigning a text that
                    // differs from the current one therefore raises TextChanged and sets
                    // isModified during the load itself. Calling this method twice attaches the
                    // handler twice.
                    tableLayoutPanel1.Controls[i].TextChanged += edit_ValueChange;
                    // A saved entry wins even when its value is an empty string. A key present
                    // with "" leaves the box empty instead of showing the default.
                    if (dane.ContainsKey(tableLayoutPanel1.Controls[i].Name))
                    {
                        tableLayoutPanel1.Controls[i].Text = dane[tableLayoutPanel1.Controls[i].Name];
                    }
                    else
                    {
                        // With no saved entry, the box gets the language entry stored under its
                        // own control name, read with "" as the last argument. buildData later
                        // keeps every box for which this same read is non-empty.
                        tableLayoutPanel1.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel1.Controls[i].Name, "");
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel2 and kryptonPage2 with keys
        /// label_2_C1_1 and label_2_C2_1. A change to the loading rules has to be repeated in all
        /// ten page loaders to stay in step with buildData.
        /// </summary>
        private void LoadDataPage2(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel2);
            kryptonPage2.Text = Program.Lang.ReadString("AdditionInspection", "label_2_C1_1", "label_2_C1_1");
            kryptonPage2.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_2_C2_1", "label_2_C2_1");
            for (int i = 0; i < tableLayoutPanel2.Controls.Count; i++)
            {
                if (tableLayoutPanel2.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel2.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel2.Controls[i].Name))
                    {
                        tableLayoutPanel2.Controls[i].Text = dane[tableLayoutPanel2.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel2.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel2.Controls[i].Name, "");
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel3 and kryptonPage3 with keys
        /// label_3_C1_1 and label_3_C2_1.
        /// </summary>
        private void LoadDataPage3(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel3);
            kryptonPage3.Text = Program.Lang.ReadString("AdditionInspection", "label_3_C1_1", "label_3_C1_1");
            kryptonPage3.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_3_C2_1", "label_3_C2_1");
            for (int i = 0; i < tableLayoutPanel3.Controls.Count; i++)
            {
                if (tableLayoutPanel3.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel3.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel3.Controls[i].Name))
                    {
                        tableLayoutPanel3.Controls[i].Text = dane[tableLayoutPanel3.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel3.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel3.Controls[i].Name, "");
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel4 and kryptonPage4 with keys
        /// label_4_C1_1 and label_4_C2_1.
        /// </summary>
        private void LoadDataPage4(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel4);
            kryptonPage4.Text = Program.Lang.ReadString("AdditionInspection", "label_4_C1_1", "label_4_C1_1");
            kryptonPage4.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_4_C2_1", "label_4_C2_1");
            for (int i = 0; i < tableLayoutPanel4.Controls.Count; i++)
            {
                if (tableLayoutPanel4.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel4.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel4.Controls[i].Name))
                    {
                        tableLayoutPanel4.Controls[i].Text = dane[tableLayoutPanel4.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel4.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel4.Controls[i].Name, "");
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel5 and kryptonPage5 with keys
        /// label_5_C1_1 and label_5_C2_1.
        /// </summary>
        private void LoadDataPage5(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel5);
            kryptonPage5.Text = Program.Lang.ReadString("AdditionInspection", "label_5_C1_1", "label_5_C1_1");
            kryptonPage5.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_5_C2_1", "label_5_C2_1");
            for (int i = 0; i < tableLayoutPanel5.Controls.Count; i++)
            {
                if (tableLayoutPanel5.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel5.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel5.Controls[i].Name))
                    {
                        tableLayoutPanel5.Controls[i].Text = dane[tableLayoutPanel5.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel5.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel5.Controls[i].Name, "");
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel6 and kryptonPage6 with keys
        /// label_6_C1_1 and label_6_C2_1.
        /// </summary>
        private void LoadDataPage6(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel6);
            kryptonPage6.Text = Program.Lang.ReadString("AdditionInspection", "label_6_C1_1", "label_6_C1_1");
            kryptonPage6.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_6_C2_1", "label_6_C2_1");
            for (int i = 0; i < tableLayoutPanel6.Controls.Count; i++)
            {
                if (tableLayoutPanel6.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel6.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel6.Controls[i].Name))
                    {
                        tableLayoutPanel6.Controls[i].Text = dane[tableLayoutPanel6.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel6.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel6.Controls[i].Name, "");
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel7 and kryptonPage7 with keys
        /// label_7_C1_1 and label_7_C2_1.
        /// </summary>
        private void LoadDataPage7(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel7);
            kryptonPage7.Text = Program.Lang.ReadString("AdditionInspection", "label_7_C1_1", "label_7_C1_1");
            kryptonPage7.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_7_C2_1", "label_7_C2_1");
            for (int i = 0; i < tableLayoutPanel7.Controls.Count; i++)
            {
                if (tableLayoutPanel7.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel7.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel7.Controls[i].Name))
                    {
                        tableLayoutPanel7.Controls[i].Text = dane[tableLayoutPanel7.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel7.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel7.Controls[i].Name, "");
                    }
                }
            }
        }


        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel8 and kryptonPage8 with keys
        /// label_8_C1_1 and label_8_C2_1.
        /// </summary>
        private void LoadDataPage8(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel8);
            kryptonPage8.Text = Program.Lang.ReadString("AdditionInspection", "label_8_C1_1", "label_8_C1_1");
            kryptonPage8.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_8_C2_1", "label_8_C2_1");
            for (int i = 0; i < tableLayoutPanel8.Controls.Count; i++)
            {
                if (tableLayoutPanel8.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel8.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel8.Controls[i].Name))
                    {
                        tableLayoutPanel8.Controls[i].Text = dane[tableLayoutPanel8.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel8.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel8.Controls[i].Name, "");
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel9 and kryptonPage9 with keys
        /// label_9_C1_1 and label_9_C2_1.
        /// </summary>
        private void LoadDataPage9(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel9);
            kryptonPage9.Text = Program.Lang.ReadString("AdditionInspection", "label_9_C1_1", "label_9_C1_1");
            kryptonPage9.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_9_C2_1", "label_9_C2_1");
            for (int i = 0; i < tableLayoutPanel9.Controls.Count; i++)
            {
                if (tableLayoutPanel9.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel9.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel9.Controls[i].Name))
                    {
                        tableLayoutPanel9.Controls[i].Text = dane[tableLayoutPanel9.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel9.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel9.Controls[i].Name, "");
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as LoadDataPage1, for tableLayoutPanel10 and kryptonPage10 with keys
        /// label_10_C1_1 and label_10_C2_1. Its panel is the last one SaveData reads.
        /// </summary>
        private void LoadDataPage10(Dictionary<string, string> dane)
        {
            PrepareStyle(tableLayoutPanel10);
            kryptonPage10.Text = Program.Lang.ReadString("AdditionInspection", "label_10_C1_1", "label_10_C1_1");
            kryptonPage10.TextTitle = Program.Lang.ReadString("AdditionInspection", "label_10_C2_1", "label_10_C2_1");
            for (int i = 0; i < tableLayoutPanel10.Controls.Count; i++)
            {
                if (tableLayoutPanel10.Controls[i] is KryptonTextBox)
                {
                    tableLayoutPanel10.Controls[i].TextChanged += edit_ValueChange;
                    if (dane.ContainsKey(tableLayoutPanel10.Controls[i].Name))
                    {
                        tableLayoutPanel10.Controls[i].Text = dane[tableLayoutPanel10.Controls[i].Name];
                    }
                    else
                    {
                        tableLayoutPanel10.Controls[i].Text = Program.Lang.ReadString("AdditionInspection", tableLayoutPanel10.Controls[i].Name, "");
                    }
                }
            }
        }



        /// <summary>
        /// One TextChanged handler is shared by the text boxes of all ten panels. It only raises
        /// isModified, which SaveData clears. Nothing here saves or validates the value.
        /// </summary>
        private void edit_ValueChange(object sender, EventArgs e)
        {
            // The type check leaves the flag unchanged if this handler is ever attached to a
            // control that is not a KryptonTextBox.
            if (sender is KryptonTextBox)
            {
                isModified = true;
            }
        }

        /// <summary>
        /// Closing always saves with an undo point, whether or not isModified is set, and only then
        /// runs the base close.
        /// </summary>
        public override void Zamknij()
        {
            SaveData(true);
            base.Zamknij();
        }

        /// <summary>
        /// Writes the contents of all ten pages as a single dictionary, replacing the stored
        /// Inspection attachment for _treeID. The AutoCreateUndo argument only decides whether an
        /// undo point is registered first.
        /// </summary>
        public override void SaveData(bool AutoCreateUndo)
        {
            string tx = null;

            // The undo point is registered before the new data is written, so undoing returns to
            // the state from before this save. Its label is the interface string for
            // Undo/EditAttachment followed directly by _label, with no separator added.
            if (AutoCreateUndo)
            {
                tx = Program.interfaceLang.ReadString("Undo", "EditAttachment", "EditAttachment") + _label;
                Program.protokol.UNDOSetNewPoint(tx);
                tx = null;
            }

            Dictionary<string, string> dd = new Dictionary<string, string>();

            // Panels are read in order 1 to 10 into one dictionary. Because buildData uses Add, a
            // control name that appears in two panels throws ArgumentException here, and nothing
            // is saved.
            buildData(tableLayoutPanel1, dd);
            buildData(tableLayoutPanel2, dd);
            buildData(tableLayoutPanel3, dd);
            buildData(tableLayoutPanel4, dd);
            buildData(tableLayoutPanel5, dd);
            buildData(tableLayoutPanel6, dd);
            buildData(tableLayoutPanel7, dd);
            buildData(tableLayoutPanel8, dd);
            buildData(tableLayoutPanel9, dd);
            buildData(tableLayoutPanel10, dd);
            // The dictionary is rebuilt from scratch on every save, so it holds only the currently
            // non-empty fields and fields with a localized default of all ten pages; nothing from
            // the previously loaded entries is carried over.
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(ZalcznikiType.Inspection, _treeID, dd);

            // The flag is cleared only after the save call returns. If that call throws,
            // isModified stays set.
            isModified = false;
        }
        /// <summary>
        /// Copies each direct KryptonTextBox child of panel into dane, keyed by the control name,
        /// following the keep-or-skip rule below. It adds entries and never removes any, so dane
        /// can collect several panels in one pass.
        /// </summary>
        private void buildData(TableLayoutPanel panel, Dictionary<string, string> dane)
        {
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                if (panel.Controls[i] is KryptonTextBox)
                {
                    // Whitespace-only fields are skipped unless the field has a localized default,
                    // and a kept field is stored untrimmed. A field with a default is always
                    // stored, so a field cleared by the user stays empty on the next load.
                    if (!string.IsNullOrEmpty(( panel.Controls[i]).Text.Trim())
                        || !string.IsNullOrEmpty(Program.Lang.ReadString("AdditionInspection", panel.Controls[i].Name, "")))
                    {
                        // Add rather than the indexer, so a name already present in dane throws
                        // instead of overwriting the earlier value. For example, a box on panel 3
                        // with the same name as one on panel 1 stops the save.
                        dane.Add(panel.Controls[i].Name, panel.Controls[i].Text);
                    }
                }
            }
        }
        /// <summary>
        /// Hands the current tree id and the attachment type's name to the signatures control, so
        /// it shows the signatures belonging to this attachment.
        /// </summary>
        private void LoadSignatures()
        {
            // _TypZalacznika is passed as its ToString() text, not as the enum value.
            controlSignaturesButtonEdit1.SetSignatures(_treeID, _TypZalacznika.ToString());
        }


        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are disposed only on an
            // explicit Dispose call, when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs in every case, including when disposing is false or components
            // is null.
            base.Dispose(disposing);
        }
    }
}
