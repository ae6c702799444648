using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.KontrolkiGlowne.badania.tabele;

namespace LannoTro.KontrolkiGlowne.badania
{
    /// <summary>
    /// The panel of a tested object selected in the protocol's tree: the object's place in the
    /// tree and one page per measurement table of the object, each page holding the form of its
    /// table. While the panel is open, the ribbon's gallery of table kinds adds a table to the
    /// object.
    /// </summary>
    class mainObiectBadania : childUserControl
    {
        /// <summary>
        /// The table kinds that have a form, in the order the gallery offers them and the pages
        /// show them.
        /// </summary>
        private static readonly TableAndElements[] tabeleZFormularzem = new TableAndElements[]
        {
            TableAndElements.TableR01,
            TableAndElements.TableR03,
            TableAndElements.TableR05,
            TableAndElements.TableR07,
            TableAndElements.TableR08,
            TableAndElements.TableR12,
        };

        private KryptonPanel panel;
        private KryptonLabel labelSciezka;
        private KryptonLabel labelBrakTabel;
        private KryptonNavigator navigatorTabele;

        /// <summary>
        /// The ribbon's gallery of table kinds, from which tables are added to the object.
        /// </summary>
        private KryptonGallery galleryTables;

        /// <summary>
        /// The form of each table of the object shown, by table kind.
        /// </summary>
        private Dictionary<TableAndElements, parentTableForm> otwarteTabele = new Dictionary<TableAndElements, parentTableForm>();

        /// <summary>
        /// The table that receives the meter and schematic data: the one whose page is selected.
        /// </summary>
        private parentTableForm odbiorcaDanych;

        /// <summary>
        /// The table kinds added from the gallery to each tree element while this panel is open;
        /// they are shown before they hold a row.
        /// </summary>
        private Dictionary<int, List<TableAndElements>> dodaneTabele = new Dictionary<int, List<TableAndElements>>();

        public mainObiectBadania(ProtocolClassTree.TreeObject currentObject, KryptonGallery galleryTables)
        {
            InitializeComponent();
            this.galleryTables = galleryTables;
            ReloadLang();
            WypelnijGalerie();
            ReloadMainObjectBadania(currentObject);
        }

        /// <summary>
        /// Loads the panel's texts. The tables shown are shown again, since their parts take
        /// their texts when they are made.
        /// </summary>
        internal override void ReloadLang()
        {
            base.ReloadLang();
            if (otwarteTabele.Count > 0)
            {
                ReloadMainObjectBadania(new ProtocolClassTree.TreeObject { TREk_1_ID = _treeID, name = _label });
            }
        }

        /// <summary>
        /// The form of the table whose page is selected; null when the object has no table.
        /// </summary>
        internal parentTableForm AktywnaTabela
        {
            get
            {
                if (navigatorTabele.SelectedPage == null) return null;
                return otwarteTabele[(TableAndElements)navigatorTabele.SelectedPage.Tag];
            }
        }

        /// <summary>
        /// Shows another object: the tables shown are saved and closed, then the object's path and
        /// its tables (each kind that holds rows for it or was added to it) are shown. The page of
        /// the same table kind as before stays selected when the object has one.
        /// </summary>
        internal void ReloadMainObjectBadania(ProtocolClassTree.TreeObject currentObject)
        {
            TableAndElements wybrana = TableAndElements.NoTableTyp;
            if (navigatorTabele.SelectedPage != null) wybrana = (TableAndElements)navigatorTabele.SelectedPage.Tag;
            ZamknijTabele();
            _treeID = currentObject.TREk_1_ID;
            _label = currentObject.name;
            labelSciezka.Text = Program.protokol.ObiectTree.GetFullStringPathTo(_treeID);
            foreach (TableAndElements tabela in tabeleZFormularzem)
            {
                if (Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(tabela, _treeID) > 0
                    || (dodaneTabele.ContainsKey(_treeID) && dodaneTabele[_treeID].Contains(tabela)))
                {
                    DodajStrone(tabela);
                }
            }
            if (otwarteTabele.ContainsKey(wybrana))
            {
                navigatorTabele.SelectedPage = (KryptonPage)otwarteTabele[wybrana].Parent;
            }
            labelBrakTabel.Visible = otwarteTabele.Count == 0;
            navigatorTabele_SelectedPageChanged(navigatorTabele, EventArgs.Empty);
        }

        /// <summary>
        /// Adds a table of the kind to the object and selects its page; a table the object already
        /// has is only selected.
        /// </summary>
        internal void DodajTabele(TableAndElements typ)
        {
            if (!otwarteTabele.ContainsKey(typ))
            {
                if (!dodaneTabele.ContainsKey(_treeID)) dodaneTabele.Add(_treeID, new List<TableAndElements>());
                dodaneTabele[_treeID].Add(typ);
                DodajStrone(typ);
                labelBrakTabel.Visible = false;
            }
            navigatorTabele.SelectedPage = (KryptonPage)otwarteTabele[typ].Parent;
            navigatorTabele_SelectedPageChanged(navigatorTabele, EventArgs.Empty);
        }

        /// <summary>
        /// Creates the form of the table kind for the object on a new page.
        /// </summary>
        private void DodajStrone(TableAndElements typ)
        {
            parentTableForm tabela = null;
            switch (typ)
            {
                case TableAndElements.TableR01: tabela = new tableR01Form(_treeID); break;
                case TableAndElements.TableR03: tabela = new tableR03Form(_treeID); break;
                case TableAndElements.TableR05: tabela = new tableR05Form(_treeID); break;
                case TableAndElements.TableR07: tabela = new tableR07Form(_treeID); break;
                case TableAndElements.TableR08: tabela = new tableR08Form(_treeID); break;
                case TableAndElements.TableR12: tabela = new tableR12Form(_treeID); break;
            }
            tabela.Dock = DockStyle.Fill;
            KryptonPage strona = new KryptonPage();
            strona.Text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
            strona.TextTitle = strona.Text;
            strona.Tag = typ;
            strona.Controls.Add(tabela);
            otwarteTabele.Add(typ, tabela);
            navigatorTabele.Pages.Add(strona);
        }

        /// <summary>
        /// Saves the tables shown, then closes and removes their pages.
        /// </summary>
        private void ZamknijTabele()
        {
            SaveData(true);
            if (odbiorcaDanych != null) odbiorcaDanych.OdbiorcaDanych(false);
            odbiorcaDanych = null;
            foreach (parentTableForm tabela in otwarteTabele.Values)
            {
                tabela.Zamknij();
            }
            List<KryptonPage> strony = new List<KryptonPage>(navigatorTabele.Pages);
            navigatorTabele.Pages.Clear();
            foreach (KryptonPage strona in strony)
            {
                strona.Dispose();
            }
            otwarteTabele.Clear();
        }

        /// <summary>
        /// Hands the meter and schematic data on to the table whose page is now selected.
        /// </summary>
        private void navigatorTabele_SelectedPageChanged(object sender, EventArgs e)
        {
            parentTableForm aktywna = AktywnaTabela;
            if (aktywna == odbiorcaDanych) return;
            if (odbiorcaDanych != null) odbiorcaDanych.OdbiorcaDanych(false);
            odbiorcaDanych = aktywna;
            if (aktywna != null) aktywna.OdbiorcaDanych(true);
        }

        /// <summary>
        /// Offers the table kinds in the ribbon's gallery; clicking one adds that table to the
        /// object shown.
        /// </summary>
        private void WypelnijGalerie()
        {
            ImageList obrazki = new ImageList();
            obrazki.ColorDepth = ColorDepth.Depth32Bit;
            obrazki.ImageSize = new System.Drawing.Size(32, 32);
            obrazki.Images.Add(LannoTro.Properties.Resources.add_32);
            galleryTables.Items.Clear();
            galleryTables.LargeImageList = obrazki;
            galleryTables.ShowItemToolTips = true;
            foreach (TableAndElements tabela in tabeleZFormularzem)
            {
                ListViewItem element = new ListViewItem(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabela), 0);
                element.ToolTipText = element.Text;
                element.Tag = tabela;
                galleryTables.Items.Add(element);
            }
            galleryTables.Click += galleryTables_Click;
        }

        /// <summary>
        /// The item is unselected again, so that clicking the same kind later selects its page.
        /// </summary>
        private void galleryTables_Click(object sender, System.EventArgs e)
        {
            if (galleryTables.SelectedItems.Count == 0) return;
            ListViewItem element = galleryTables.SelectedItems[0];
            element.Selected = false;
            DodajTabele((TableAndElements)element.Tag);
        }

        /// <summary>
        /// Ends the editing of a cell and saves the upper panels of the tables shown.
        /// </summary>
        public override void SaveData(bool autoCreateUndo)
        {
            foreach (parentTableForm tabela in otwarteTabele.Values)
            {
                tabela.dataGridView.EndEdit();
                tabela.SaveData(autoCreateUndo);
            }
        }

        /// <summary>
        /// Saves and closes the tables and takes the table kinds out of the gallery, which offers
        /// nothing while no object is shown.
        /// </summary>
        public override void Zamknij()
        {
            ZamknijTabele();
            galleryTables.Click -= galleryTables_Click;
            galleryTables.Items.Clear();
            base.Zamknij();
        }

        /// <summary>
        /// Reloads the rows of the tables shown, and shows the tables that an undo gave rows.
        /// </summary>
        internal override void RefreshAfterUndo()
        {
            foreach (parentTableForm tabela in otwarteTabele.Values)
            {
                tabela.RefreshAfterUndo();
            }
            foreach (TableAndElements tabela in tabeleZFormularzem)
            {
                if (!otwarteTabele.ContainsKey(tabela) && Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(tabela, _treeID) > 0)
                {
                    DodajStrone(tabela);
                }
            }
            labelBrakTabel.Visible = otwarteTabele.Count == 0;
        }

        private void InitializeComponent()
        {
            this.panel = new KryptonPanel();
            this.navigatorTabele = new KryptonNavigator();
            this.labelBrakTabel = new KryptonLabel();
            this.labelSciezka = new KryptonLabel();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.navigatorTabele);
            this.panel.Controls.Add(this.labelBrakTabel);
            this.panel.Controls.Add(this.labelSciezka);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // labelSciezka
            // 
            this.labelSciezka.Dock = DockStyle.Top;
            this.labelSciezka.LabelStyle = LabelStyle.TitleControl;
            this.labelSciezka.Name = "labelSciezka";
            this.labelSciezka.Padding = new Padding(5);
            // 
            // labelBrakTabel
            // 
            this.labelBrakTabel.Dock = DockStyle.Top;
            this.labelBrakTabel.Name = "labelBrakTabel";
            this.labelBrakTabel.Padding = new Padding(5);
            this.labelBrakTabel.Text = "labelBrakTabel";
            // 
            // navigatorTabele
            // 
            this.navigatorTabele.Dock = DockStyle.Fill;
            this.navigatorTabele.Name = "navigatorTabele";
            this.navigatorTabele.SelectedPageChanged += new EventHandler(this.navigatorTabele_SelectedPageChanged);
            // 
            // mainObiectBadania
            // 
            this.Controls.Add(this.panel);
            this.Name = "mainObiectBadania";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
