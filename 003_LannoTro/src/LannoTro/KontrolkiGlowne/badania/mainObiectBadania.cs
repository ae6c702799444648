using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.KontrolkiGlowne.badania
{
    /// <summary>
    /// The panel of a tested object selected in the protocol's tree: the object's place in the
    /// tree and the measurement tables that hold rows for it.
    /// </summary>
    class mainObiectBadania : childUserControl
    {
        private KryptonPanel panel;
        private KryptonLabel labelSciezka;
        private KryptonLabel labelTabele;
        private ListBox listTabele;

        /// <summary>
        /// The ribbon's gallery of table kinds, from which tables are added to the object.
        /// </summary>
        private KryptonGallery galleryTables;

        public mainObiectBadania(ProtocolClassTree.TreeObject currentObject, KryptonGallery galleryTables)
        {
            InitializeComponent();
            this.galleryTables = galleryTables;
            ReloadLang();
            ReloadMainObjectBadania(currentObject);
        }

        /// <summary>
        /// Shows the object: its path in the tree and its tables with their row counts.
        /// </summary>
        internal void ReloadMainObjectBadania(ProtocolClassTree.TreeObject currentObject)
        {
            _treeID = currentObject.TREk_1_ID;
            _label = currentObject.name;
            labelSciezka.Text = Program.protokol.ObiectTree.GetFullStringPathTo(_treeID);
            listTabele.Items.Clear();
            foreach (TableAndElements tabela in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (!Program.protokol.TableAndProtocolElements.TableExists(tabela)) continue;
                long wiersze = Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(tabela, _treeID);
                if (wiersze > 0)
                {
                    listTabele.Items.Add(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabela) + " (" + wiersze + ")");
                }
            }
        }

        internal override void RefreshAfterUndo()
        {
            ReloadMainObjectBadania(new ProtocolClassTree.TreeObject { TREk_1_ID = _treeID, name = _label });
        }

        private void InitializeComponent()
        {
            this.panel = new KryptonPanel();
            this.labelSciezka = new KryptonLabel();
            this.labelTabele = new KryptonLabel();
            this.listTabele = new ListBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.listTabele);
            this.panel.Controls.Add(this.labelTabele);
            this.panel.Controls.Add(this.labelSciezka);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // labelSciezka
            // 
            this.labelSciezka.LabelStyle = LabelStyle.TitleControl;
            this.labelSciezka.Location = new System.Drawing.Point(20, 20);
            this.labelSciezka.Name = "labelSciezka";
            this.labelSciezka.Size = new System.Drawing.Size(700, 30);
            // 
            // labelTabele
            // 
            this.labelTabele.LabelStyle = LabelStyle.BoldControl;
            this.labelTabele.Location = new System.Drawing.Point(20, 65);
            this.labelTabele.Name = "labelTabele";
            this.labelTabele.Size = new System.Drawing.Size(400, 20);
            this.labelTabele.Text = "labelTabele";
            // 
            // listTabele
            // 
            this.listTabele.Location = new System.Drawing.Point(20, 90);
            this.listTabele.Name = "listTabele";
            this.listTabele.Size = new System.Drawing.Size(500, 200);
            // 
            // mainObiectBadania
            // 
            this.Controls.Add(this.panel);
            this.Name = "mainObiectBadania";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
