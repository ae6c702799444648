using System.Windows.Forms;

using LannoTro.DastawcyDanych.Protocol;


namespace LannoTro.KontrolkiGlowne
{
    internal class childUserControl : UserControl
    {
        public string Label { get { return _label; } }
        protected string _label = Application.ProductName;
        protected TableAndElements _TableTyp;
        protected int _treeID = int.MinValue;
        internal bool isModified;
        private System.ComponentModel.IContainer components;

        public childUserControl()
        {
            InitializeComponent();
        }

        internal virtual int GetTreeID
        { get { return _treeID; } }


        internal virtual TableAndElements GetTableTyp
        { get { return _TableTyp; } }


        internal virtual void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
        }


        public virtual void Zamknij()
        {
            Hide();
        }


        public virtual void LoadData()
        { }


        public virtual void UpdateColumnListAndConfig()
        { }


        public virtual void SaveData(bool autoCreateUndo)
        { }


        internal virtual void RefreshAfterUndo()
        { }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
