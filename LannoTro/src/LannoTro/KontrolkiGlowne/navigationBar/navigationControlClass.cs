using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.KontrolkiGlowne.navigationBar
{
    /// <summary>
    /// The bar beside the workspace that shows the tree of the open protocol. Selecting a node
    /// passes its key to the protocol's tree, which tells the main window which panel to show.
    /// Tested objects can be added (at the top or under the selected object), renamed in place
    /// and removed; attachments missing from the tree can be added, and the selected attachment
    /// removed with its data.
    /// </summary>
    class navigationControlClass : UserControl
    {
        private KryptonHeaderGroup headerGroup;
        private TableLayoutPanel panelPrzyciskow;
        private KryptonButton buttonAddTopObject;
        private KryptonButton buttonAddObject;
        private KryptonButton buttonRenameObject;
        private KryptonButton buttonRemoveObject;
        private KryptonButton buttonAddAttachment;
        private KryptonButton buttonRemoveAttachment;
        private KryptonContextMenu contextMenuAddAttachment;
        private TreeView treeView;

        /// <summary>
        /// True while the tree is being filled, so the selections made then are not passed on.
        /// </summary>
        private bool ladowanie;

        public navigationControlClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the texts of the bar in the current language and the node labels again.
        /// </summary>
        internal void RealodLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            this.headerGroup.ValuesPrimary.Heading = Program.interfaceLang.ReadString(this.Name, "headerTree", "headerTree");
            if (Program.protokol != null)
            {
                this.ReloadTree();
            }
        }

        /// <summary>
        /// Fills the tree again from the protocol (after Undo) and keeps the selected node when
        /// its key still exists; the selection is not passed on again. When the selected node is
        /// gone, its panel is closed.
        /// </summary>
        internal void ReloadTree()
        {
            string klucz = (this.treeView.SelectedNode != null) ? this.treeView.SelectedNode.Name : null;
            this.ZaladujDrzewo(klucz, false);
            if ((klucz != null) && (this.treeView.SelectedNode == null))
            {
                kontrolkaChild.ZamknijOknoDziecka();
            }
        }

        /// <summary>
        /// Fills the tree from the protocol, all nodes expanded, and selects the node with the key
        /// (none when it is null or missing). With zglosWybor the selection is passed to the
        /// protocol's tree, so the main window shows that node's panel.
        /// </summary>
        private void ZaladujDrzewo(string klucz, bool zglosWybor)
        {
            this.ladowanie = true;
            this.treeView.BeginUpdate();
            this.treeView.Nodes.Clear();
            // The protocol's own nodes (definition, attachments) first, then the tested objects.
            this.treeView.Nodes.AddRange(Program.protokol.ObiectTree.GetNodsChildFor(-1));
            this.treeView.Nodes.AddRange(Program.protokol.ObiectTree.GetNodsChildFor(0));
            this.treeView.ExpandAll();
            TreeNode[] znalezione = (klucz == null) ? new TreeNode[0] : this.treeView.Nodes.Find(klucz, true);
            this.treeView.SelectedNode = (znalezione.Length > 0) ? znalezione[0] : null;
            this.treeView.EndUpdate();
            this.ladowanie = false;
            if (zglosWybor && (this.treeView.SelectedNode != null))
            {
                Program.protokol.ObiectTree.CurrentTREk_1_ID = this.treeView.SelectedNode.Name;
            }
            this.UstawPrzyciski();
        }

        /// <summary>
        /// A tested object is any node other than the protocol definition and the attachment
        /// sections, told apart the way the main window tells them apart.
        /// </summary>
        private static bool CzyObiektBadany(TreeNode wezel)
        {
            ProtocolClassTree.TreeObject obiekt = (wezel == null) ? null : wezel.Tag as ProtocolClassTree.TreeObject;
            if (obiekt == null)
            {
                return false;
            }
            if ((obiekt.TREk_1_ID == -1) && (obiekt.name == TableAndElements.DEFINITION.ToString()))
            {
                return false;
            }
            return !Enum.IsDefined(typeof(ZalcznikiType), obiekt.name ?? "");
        }

        /// <summary>
        /// The attachment type of an attachment node, or Empty for any other node.
        /// </summary>
        private static ZalcznikiType TypZalacznika(TreeNode wezel)
        {
            ProtocolClassTree.TreeObject obiekt = (wezel == null) ? null : wezel.Tag as ProtocolClassTree.TreeObject;
            if ((obiekt != null) && (obiekt.TREk_1_ID == -1) && Enum.IsDefined(typeof(ZalcznikiType), obiekt.name ?? ""))
            {
                return (ZalcznikiType)Enum.Parse(typeof(ZalcznikiType), obiekt.name);
            }
            return ZalcznikiType.Empty;
        }

        /// <summary>
        /// Adding under, renaming and removing need a selected tested object; removing an
        /// attachment needs a selected attachment.
        /// </summary>
        private void UstawPrzyciski()
        {
            bool obiekt = CzyObiektBadany(this.treeView.SelectedNode);
            this.buttonAddObject.Enabled = obiekt;
            this.buttonRenameObject.Enabled = obiekt;
            this.buttonRemoveObject.Enabled = obiekt;
            this.buttonRemoveAttachment.Enabled = TypZalacznika(this.treeView.SelectedNode) != ZalcznikiType.Empty;
        }

        private void PokazBlad()
        {
            KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction") + Logger.PathToLogFile, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Adds a tested object with the default name under parentID (0 = at the top), selects it
        /// and starts editing its name.
        /// </summary>
        private void DodajObiekt(long parentID)
        {
            long id = Program.protokol.ObiectTree.AddObject(parentID, Program.interfaceLang.ReadString(this.Name, "newObjectName", "newObjectName"));
            if (id <= 0)
            {
                this.PokazBlad();
                return;
            }
            this.ZaladujDrzewo(id.ToString(), true);
            if (this.treeView.SelectedNode != null)
            {
                this.treeView.Focus();
                this.treeView.SelectedNode.BeginEdit();
            }
        }

        private void buttonAddTopObject_Click(object sender, EventArgs e)
        {
            this.DodajObiekt(0);
        }

        private void buttonAddObject_Click(object sender, EventArgs e)
        {
            if (CzyObiektBadany(this.treeView.SelectedNode))
            {
                this.DodajObiekt(((ProtocolClassTree.TreeObject)this.treeView.SelectedNode.Tag).TREk_1_ID);
            }
        }

        private void buttonRenameObject_Click(object sender, EventArgs e)
        {
            if (CzyObiektBadany(this.treeView.SelectedNode))
            {
                this.treeView.Focus();
                this.treeView.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Removes the selected tested object after a confirmation and selects its parent; when it
        /// had none, its panel is closed.
        /// </summary>
        private void buttonRemoveObject_Click(object sender, EventArgs e)
        {
            TreeNode wezel = this.treeView.SelectedNode;
            if (!CzyObiektBadany(wezel))
            {
                return;
            }
            string pytanie = Program.interfaceLang.ReadString(this.Name, "confirmRemoveObject", "confirmRemoveObject").Replace("%1%", wezel.Text);
            if (KryptonMessageBox.Show(Program.mainForm, pytanie, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            string rodzic = (wezel.Parent != null) ? wezel.Parent.Name : null;
            if (!Program.protokol.ObiectTree.RemoveObject(((ProtocolClassTree.TreeObject)wezel.Tag).TREk_1_ID))
            {
                this.PokazBlad();
                return;
            }
            this.ZaladujDrzewo(rodzic, true);
            if (this.treeView.SelectedNode == null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
            }
        }

        /// <summary>
        /// Offers the attachments that are not in the tree; none offered means all are there.
        /// </summary>
        private void buttonAddAttachment_Click(object sender, EventArgs e)
        {
            this.contextMenuAddAttachment.Items.Clear();
            List<ZalcznikiType> typy = Program.protokol.ObiectTree.GetAttachmentsToAdd();
            foreach (ZalcznikiType typ in typy)
            {
                KryptonContextMenuItem item = new KryptonContextMenuItem();
                item.Text = Program.interfaceLang.ReadString("ProtocolClassTree", typ.ToString(), typ.ToString());
                item.Tag = typ;
                item.Click += new EventHandler(this.itemAddAttachment_Click);
                this.contextMenuAddAttachment.Items.Add(item);
            }
            if (typy.Count == 0)
            {
                KryptonContextMenuItem item = new KryptonContextMenuItem();
                item.Text = Program.interfaceLang.ReadString(this.Name, "noAttachmentToAdd", "noAttachmentToAdd");
                item.Enabled = false;
                this.contextMenuAddAttachment.Items.Add(item);
            }
            this.contextMenuAddAttachment.Show(this.buttonAddAttachment);
        }

        /// <summary>
        /// Adds the chosen attachment to the tree and opens it.
        /// </summary>
        private void itemAddAttachment_Click(object sender, EventArgs e)
        {
            ZalcznikiType typ = (ZalcznikiType)((KryptonContextMenuItem)sender).Tag;
            if (!Program.protokol.ObiectTree.AddAttachment(typ))
            {
                this.PokazBlad();
                return;
            }
            this.ZaladujDrzewo(typ.ToString(), true);
        }

        /// <summary>
        /// Removes the selected attachment with its data after a confirmation; its panel is
        /// closed without saving first.
        /// </summary>
        private void buttonRemoveAttachment_Click(object sender, EventArgs e)
        {
            TreeNode wezel = this.treeView.SelectedNode;
            ZalcznikiType typ = TypZalacznika(wezel);
            if (typ == ZalcznikiType.Empty)
            {
                return;
            }
            string pytanie = Program.interfaceLang.ReadString(this.Name, "confirmRemoveAttachment", "confirmRemoveAttachment").Replace("%1%", wezel.Text);
            if (KryptonMessageBox.Show(Program.mainForm, pytanie, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            if (kontrolkaChild.oknoDziecka != null)
            {
                kontrolkaChild.oknoDziecka.isModified = false;
            }
            kontrolkaChild.ZamknijOknoDziecka();
            if (!Program.protokol.ObiectTree.RemoveAttachment(typ))
            {
                this.PokazBlad();
            }
            this.ZaladujDrzewo(null, false);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.ladowanie)
            {
                return;
            }
            Program.protokol.ObiectTree.CurrentTREk_1_ID = e.Node.Name;
            this.UstawPrzyciski();
        }

        /// <summary>
        /// Only tested objects can be renamed.
        /// </summary>
        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = !CzyObiektBadany(e.Node);
        }

        /// <summary>
        /// Stores a changed, non-empty name. The edit itself is always cancelled: the tree is
        /// filled again from the protocol after the edit ends, and the renamed node is selected
        /// again so that its panel gets the new name.
        /// </summary>
        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = true;
            if (e.Label == null)
            {
                return;
            }
            string nazwa = e.Label.Trim();
            if ((nazwa.Length == 0) || (nazwa == e.Node.Text))
            {
                return;
            }
            if (!Program.protokol.ObiectTree.RenameObject(((ProtocolClassTree.TreeObject)e.Node.Tag).TREk_1_ID, nazwa))
            {
                this.PokazBlad();
                return;
            }
            string klucz = e.Node.Name;
            this.BeginInvoke(new Action(() => this.ZaladujDrzewo(klucz, true)));
        }

        private void InitializeComponent()
        {
            this.headerGroup = new KryptonHeaderGroup();
            this.panelPrzyciskow = new TableLayoutPanel();
            this.buttonAddTopObject = new KryptonButton();
            this.buttonAddObject = new KryptonButton();
            this.buttonRenameObject = new KryptonButton();
            this.buttonRemoveObject = new KryptonButton();
            this.buttonAddAttachment = new KryptonButton();
            this.buttonRemoveAttachment = new KryptonButton();
            this.contextMenuAddAttachment = new KryptonContextMenu();
            this.treeView = new TreeView();
            this.headerGroup.Panel.SuspendLayout();
            this.headerGroup.SuspendLayout();
            this.panelPrzyciskow.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerGroup
            // 
            this.headerGroup.Dock = DockStyle.Fill;
            this.headerGroup.HeaderStylePrimary = HeaderStyle.DockActive;
            this.headerGroup.HeaderVisibleSecondary = false;
            this.headerGroup.Name = "headerGroup";
            this.headerGroup.Panel.Controls.Add(this.treeView);
            this.headerGroup.Panel.Controls.Add(this.panelPrzyciskow);
            // 
            // panelPrzyciskow
            // 
            this.panelPrzyciskow.AutoSize = true;
            this.panelPrzyciskow.ColumnCount = 2;
            this.panelPrzyciskow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.panelPrzyciskow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.panelPrzyciskow.Controls.Add(this.buttonAddTopObject, 0, 0);
            this.panelPrzyciskow.Controls.Add(this.buttonAddObject, 1, 0);
            this.panelPrzyciskow.Controls.Add(this.buttonRenameObject, 0, 1);
            this.panelPrzyciskow.Controls.Add(this.buttonRemoveObject, 1, 1);
            this.panelPrzyciskow.Controls.Add(this.buttonAddAttachment, 0, 2);
            this.panelPrzyciskow.Controls.Add(this.buttonRemoveAttachment, 1, 2);
            this.panelPrzyciskow.Dock = DockStyle.Top;
            this.panelPrzyciskow.Name = "panelPrzyciskow";
            this.panelPrzyciskow.Padding = new Padding(2);
            this.panelPrzyciskow.RowCount = 3;
            this.panelPrzyciskow.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.panelPrzyciskow.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.panelPrzyciskow.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // 
            // buttonAddTopObject
            // 
            this.buttonAddTopObject.Dock = DockStyle.Fill;
            this.buttonAddTopObject.Height = 26;
            this.buttonAddTopObject.Name = "buttonAddTopObject";
            this.buttonAddTopObject.Text = "buttonAddTopObject";
            this.buttonAddTopObject.Values.Image = LannoTro.Properties.Resources.add_16;
            this.buttonAddTopObject.Click += new EventHandler(this.buttonAddTopObject_Click);
            // 
            // buttonAddObject
            // 
            this.buttonAddObject.Dock = DockStyle.Fill;
            this.buttonAddObject.Height = 26;
            this.buttonAddObject.Enabled = false;
            this.buttonAddObject.Name = "buttonAddObject";
            this.buttonAddObject.Text = "buttonAddObject";
            this.buttonAddObject.Values.Image = LannoTro.Properties.Resources.add_16;
            this.buttonAddObject.Click += new EventHandler(this.buttonAddObject_Click);
            // 
            // buttonRenameObject
            // 
            this.buttonRenameObject.Dock = DockStyle.Fill;
            this.buttonRenameObject.Height = 26;
            this.buttonRenameObject.Enabled = false;
            this.buttonRenameObject.Name = "buttonRenameObject";
            this.buttonRenameObject.Text = "buttonRenameObject";
            this.buttonRenameObject.Values.Image = LannoTro.Properties.Resources.edit_16;
            this.buttonRenameObject.Click += new EventHandler(this.buttonRenameObject_Click);
            // 
            // buttonRemoveObject
            // 
            this.buttonRemoveObject.Dock = DockStyle.Fill;
            this.buttonRemoveObject.Height = 26;
            this.buttonRemoveObject.Enabled = false;
            this.buttonRemoveObject.Name = "buttonRemoveObject";
            this.buttonRemoveObject.Text = "buttonRemoveObject";
            this.buttonRemoveObject.Values.Image = LannoTro.Properties.Resources.delete_16;
            this.buttonRemoveObject.Click += new EventHandler(this.buttonRemoveObject_Click);
            // 
            // buttonAddAttachment
            // 
            this.buttonAddAttachment.Dock = DockStyle.Fill;
            this.buttonAddAttachment.Height = 26;
            this.buttonAddAttachment.Name = "buttonAddAttachment";
            this.buttonAddAttachment.Text = "buttonAddAttachment";
            this.buttonAddAttachment.Values.Image = LannoTro.Properties.Resources.add_16;
            this.buttonAddAttachment.Click += new EventHandler(this.buttonAddAttachment_Click);
            // 
            // buttonRemoveAttachment
            // 
            this.buttonRemoveAttachment.Dock = DockStyle.Fill;
            this.buttonRemoveAttachment.Height = 26;
            this.buttonRemoveAttachment.Enabled = false;
            this.buttonRemoveAttachment.Name = "buttonRemoveAttachment";
            this.buttonRemoveAttachment.Text = "buttonRemoveAttachment";
            this.buttonRemoveAttachment.Values.Image = LannoTro.Properties.Resources.delete_16;
            this.buttonRemoveAttachment.Click += new EventHandler(this.buttonRemoveAttachment_Click);
            // 
            // treeView
            // 
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.LabelEdit = true;
            this.treeView.Name = "treeView";
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.BeforeLabelEdit += new NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
            this.treeView.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            // 
            // navigationControlClass
            // 
            this.Controls.Add(this.headerGroup);
            this.Name = "navigationControlClass";
            this.Size = new System.Drawing.Size(250, 500);
            this.headerGroup.Panel.ResumeLayout(false);
            this.headerGroup.Panel.PerformLayout();
            this.headerGroup.ResumeLayout(false);
            this.panelPrzyciskow.ResumeLayout(false);
            this.panelPrzyciskow.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
