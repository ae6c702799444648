/*
 * Edits one Zakonczenie attachment for a tree id by mapping a string dictionary onto Krypton text
 * boxes and check boxes, matched by control Name. SetData stores the id and type, loads labels,
 * colours the layout, binds the signatures editor and then calls LoadData, so it must run before
 * loading or saving. Loading walks the control tree, hooks change handlers and fills values. Each
 * edit marks its control's Tag true and sets isModified. Saving clears the dictionary, collects
 * only the tagged controls and hands the result to the protocol layer, with an undo label if one
 * was asked for.
 */
using AlvaDor.KontrolkiGlowne;
using LannoTro.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoTro.KontrolkiGlowne.zalaczniki
{
    internal partial class ControlZakonczenie : ControlZalacznik 
    {
        public ControlZakonczenie()
        {
            InitializeComponent();
        }
        public ControlZakonczenie(int TRE_ID):this()
        {
            SetData(TRE_ID);
        }
        public void SetData(int TRE_ID)
        {
            _treeID = TRE_ID;
            _TypZalacznika = ZalcznikiType.Zakonczenie;
            // The label depends on _TypZalacznika, so the type must be set first.
            _label = ProtocolZalaczniki.ZalacznikLabel(_TypZalacznika);
            ReloadLang();
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCustom1, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            // The signatures editor is keyed by the tree id and the enum name of the attachment
            // type.
            controlSignaturesButtonEdit1.SetSignatures(_treeID, _TypZalacznika.ToString());
            LoadData();
        }

        internal override void ReloadLang()
        {
            List<string> ignoredControls = new List<string>();
            // The signatures editor is left out of automatic translation.
            ignoredControls.Add(controlSignaturesButtonEdit1.Name);

            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false,nameof(ControlZakonczenie),ignoredControls);
        }

        public override void LoadData()
        {
            // Replaces dane with the stored dictionary for this attachment type and tree id.
            dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(this.TypZalacznika, this.GetTreeID);
            LoadDataToControl(this);
            // Setting Text or Checked while loading can raise edit_ValueChange, so the flag is
            // cleared after the fill.
            isModified = false;
        }
        private void LoadDataToControl(Control kontrolka)
        {
            // Removing the handler before adding it keeps repeated LoadData calls from stacking
            // subscriptions.
            if (kontrolka is ComponentFactory.Krypton.Toolkit.KryptonTextBox)
            {
                ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)kontrolka).TextChanged -= new EventHandler(edit_ValueChange);
                ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)kontrolka).TextChanged += new EventHandler(edit_ValueChange);
                // A control whose Name has no key keeps its current value.
                if (dane.ContainsKey(kontrolka.Name))
                {
                    ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)kontrolka).Text = dane[kontrolka.Name];
                }
            }

            else if (kontrolka is ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
            {
                ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).CheckedChanged -= new EventHandler(edit_ValueChange);
                ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).CheckedChanged += new EventHandler(edit_ValueChange);
                // Only the exact string "True" checks the box; any other stored value unchecks it.
                if (dane.ContainsKey(kontrolka.Name))
                {
                    ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).Checked = dane[kontrolka.Name] == bool.TrueString;
                }
            }

            else if(kontrolka is AlvaDor.KontrolkiGlowne.definitinControl.controlSignaturesButtonEdit)
            {

            }
            else
            {
                // Other containers are searched recursively; the signatures editor is neither
                // filled nor descended into.
                for (int a = 0; a < kontrolka.Controls.Count; a++)
                {
                    LoadDataToControl(kontrolka.Controls[a]);
                }
            }
        }
        private void edit_ValueChange(object sender, EventArgs e)
        {
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonTextBox || sender is ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
            {
                ((Control)sender).Tag = true;
                // Together with the Tag, this tells SaveData which controls the user changed.
                this.isModified = true;
            }
        }

        public override void SaveData(bool AutoCreateUndo)
        {
            // Stored values for unchanged controls are dropped, so the dictionary holds only
            // edited fields.
            dane.Clear();
            SaveDataFromControl(this);
            string UndoLabel = null;
            if (AutoCreateUndo)
            {
                // The undo label is the localized prefix plus this attachment's label; it stays
                // null when no undo is wanted.
                UndoLabel = (Program.interfaceLang.ReadString("Undo", "EditAttachment", "EditAttachment") + this._label);
            }
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(this.TypZalacznika, this.GetTreeID, dane, UndoLabel);
            isModified = false;
        }
        private void SaveDataFromControl(Control kontrolka)
        {
            if(dane== null)
            {
                dane = new Dictionary<string, string>();
            }
            // A text box or check box without a bool Tag falls through to the child loop below.
            if (kontrolka.Tag != null && kontrolka.Tag is bool)
            {
                if (kontrolka is ComponentFactory.Krypton.Toolkit.KryptonTextBox)
                {
                    if ((bool)kontrolka.Tag)
                    {
                        // Dictionary.Add throws if two tagged controls share a Name.
                        dane.Add(kontrolka.Name, ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)kontrolka).Text);
                    }
                    return;
                }
                else if (kontrolka is ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
                {
                    if ((bool)kontrolka.Tag)
                    {
                        // Stored as "True" or "False", which matches the comparison used when
                        // loading.
                        dane.Add(kontrolka.Name, ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).Checked.ToString());
                    }
                    return;
                }
            }
            for (int a = 0; a < kontrolka.Controls.Count; a++)
            {
                SaveDataFromControl(kontrolka.Controls[a]);
            }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            string ConclusionFromDictionary = frmSlownik.GetFromDictionary(frmSlownik.dictionaryTyp.Zakonczenie);
            // A null result leaves the text unchanged; a picked entry replaces it and raises the
            // change handler.
            if (ConclusionFromDictionary != null)
            {
                textBoxValue.Text = ConclusionFromDictionary;
            }
        }

        private void ControlZakonczenie_Load(object sender, EventArgs e)
        {

        }
    }
}
