// Stand-in for the part of the meter library (Reader5) that sends a protocol's structure to a
// measuring device that is not here. It takes the client and the tree of elements the program
// builds, asks the program for each element's measuring points, and shows all that it received
// in a window instead of sending it. Compiled into the LannoTro project (linked from LannoTro.csproj).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.SendStructure
{
    /// <summary>
    /// The client a structure is sent for, with the meter's data, and the top elements of the tree.
    /// </summary>
    class Klient
    {
        internal List<StructureElement> elementy;

        private readonly string[] dane;

        internal Klient(string nazwaWlasna, string mac, string klient, string nrFabryczny, string nrKal, string osoba)
        {
            dane = new string[] { nazwaWlasna, mac, klient, nrFabryczny, nrKal, osoba };
        }

        /// <summary>
        /// The client's and the meter's data that are set, separated by commas.
        /// </summary>
        public override string ToString()
        {
            return string.Join(", ", Array.FindAll(dane, d => !string.IsNullOrEmpty(d)));
        }
    }

    /// <summary>
    /// One element of the tree: its key (the tree node's key in the protocol), its text and its
    /// children. A top element is on level 1.
    /// </summary>
    class StructureElement
    {
        internal List<StructureElement> children;

        private readonly StructureElement parent;
        private readonly string key;
        private readonly string text;

        internal StructureElement(StructureElement parent, string key, string text)
        {
            this.parent = parent;
            this.key = key;
            this.text = text;
        }

        internal int Level
        {
            get { return parent == null ? 1 : parent.Level + 1; }
        }

        /// <summary>
        /// The texts of the element and its parents, from the top, separated by "\".
        /// </summary>
        internal string Path
        {
            get { return parent == null ? text : parent.Path + "\\" + text; }
        }

        internal string Key
        {
            get { return key; }
        }

        internal string Text
        {
            get { return text; }
        }
    }

    /// <summary>
    /// Shows the structure as the meter would receive it: the client (when any of its data is set),
    /// then each element with its
    /// measuring points (given by punktyElementu for the element's key) and its children.
    /// </summary>
    class frmSendStructure : KryptonForm
    {
        private TreeView drzewo;
        private KryptonButton buttonClose;

        internal frmSendStructure(Klient klient, Func<string, List<string>> punktyElementu)
        {
            drzewo = new TreeView { Dock = DockStyle.Fill, Name = "drzewo" };
            buttonClose = new KryptonButton { Dock = DockStyle.Bottom, Name = "buttonClose", Text = "Close", DialogResult = DialogResult.OK };
            Controls.Add(drzewo);
            Controls.Add(buttonClose);
            AcceptButton = buttonClose;
            Name = "frmSendStructure";
            Text = "Structure received by the meter";
            ClientSize = new System.Drawing.Size(420, 480);
            StartPosition = FormStartPosition.CenterParent;
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            TreeNodeCollection wezly = drzewo.Nodes;
            if (klient.ToString().Length > 0)
            {
                wezly = drzewo.Nodes.Add(klient.ToString()).Nodes;
            }
            Dodaj(wezly, klient.elementy, punktyElementu);
            drzewo.ExpandAll();
        }

        private static void Dodaj(TreeNodeCollection wezly, List<StructureElement> elementy, Func<string, List<string>> punktyElementu)
        {
            foreach (StructureElement element in elementy)
            {
                TreeNode wezel = wezly.Add(element.Text);
                foreach (string punkt in punktyElementu(element.Key))
                {
                    wezel.Nodes.Add(punkt);
                }
                Dodaj(wezel.Nodes, element.children, punktyElementu);
            }
        }
    }
}
