namespace LannoTro
{
    using ComponentFactory.Krypton.Toolkit;
    using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
    using LannoTro.KontrolkiGlowne;
    using LannoTro.KontrolkiGlowne.navigationBar;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Timers;
    using System.Windows.Forms;

    public partial class MainFormClass
    {
        /// <summary>
        /// The navigation bar beside the workspace; it exists only while a protocol is open.
        /// </summary>
        private navigationControlClass navigationBar;

        /// <summary>
        /// The command-line arguments the program was started with.
        /// </summary>
        internal string[] startArguments;

        /// <summary>
        /// Period of the autosave of the working copy, in milliseconds (five minutes).
        /// </summary>
        private const double autoSaveInterval = 300000;

        /// <summary>
        /// Runs the autosave while a protocol is open; null when autosave is off.
        /// </summary>
        private System.Timers.Timer autoSaveTimer;

        public MainFormClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The window opens in the interface language on the start screen, which also puts the
        /// licence holder into the title.
        /// </summary>
        private void MainFormClass_Load(object sender, EventArgs e)
        {
            this.LoadAndSetLangInterface();
            this.LoadTableToolsState();
            this.ShowStartControlChild();
        }

        /// <summary>
        /// Once the window is on screen, opens the protocol named as the first command-line
        /// argument, if any, so that its status text and messages appear over the window.
        /// </summary>
        private void MainFormClass_Shown(object sender, EventArgs e)
        {
            if ((this.startArguments != null) && (this.startArguments.Length > 0))
            {
                this.OtworzProtokol(this.startArguments[0]);
            }
        }

        /// <summary>
        /// Opens the catalogue of meters.
        /// </summary>
        private void buttonMierniki_Click(object sender, EventArgs e)
        {
            frmMierniki.OtworzOknoMierniki();
        }

        /// <summary>
        /// Opens the catalogue of persons who carry out and sign the measurements.
        /// </summary>
        private void buttonPomiarowcy_Click(object sender, EventArgs e)
        {
            frmPomiarowcy.OtworzOknoPomiarowcy();
        }

        private void DisposeNavigationBar()
        {
            if (this.navigationBar != null)
            {
                base.Controls.Remove(this.navigationBar);
                this.navigationBar.Dispose();
                this.navigationBar = null;
            }
        }

        /// <summary>
        /// Starts the autosave: every autoSaveInterval the undo points of the open protocol are
        /// committed, so the working copy on disk holds every change made so far. The protocol
        /// file itself is written only by Save, Save as or closing with saving, and the protocol
        /// stays modified. The timer raises its event on the window's thread.
        /// </summary>
        private void InitialiseAutoSave()
        {
            this.OffAutoSave();
            this.autoSaveTimer = new System.Timers.Timer(autoSaveInterval);
            this.autoSaveTimer.SynchronizingObject = this;
            this.autoSaveTimer.Elapsed += new ElapsedEventHandler(this.autoSaveTimer_Elapsed);
            this.autoSaveTimer.Start();
        }

        /// <summary>
        /// Stops the autosave.
        /// </summary>
        private void OffAutoSave()
        {
            if (this.autoSaveTimer != null)
            {
                this.autoSaveTimer.Stop();
                this.autoSaveTimer.Dispose();
                this.autoSaveTimer = null;
            }
        }

        /// <summary>
        /// Commits the undo points when there are any; committing empties the undo list. An event
        /// already queued by a timer that has since been stopped is ignored, so nothing is
        /// committed after OffAutoSave.
        /// </summary>
        private void autoSaveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if ((sender != this.autoSaveTimer) || (Program.protokol == null))
            {
                return;
            }
            if (Program.protokol.UNDOList.Count > 0)
            {
                Program.protokol.UNDOSaveAllPoint();
            }
        }

        /// <summary>
        /// Shows a text in the status bar at once, also while a long operation keeps the window
        /// busy.
        /// </summary>
        internal void ShowStatusBarText(string text)
        {
            this.statusLabel.Text = text;
            this.statusStrip.Refresh();
        }

        /// <summary>
        /// Shows the progress bar in the status bar, starting at 0 of maxValue, with a text beside it.
        /// </summary>
        internal void ShowProgresBar(string text, int maxValue)
        {
            this.statusLabel.Text = text;
            this.statusProgressBar.Maximum = maxValue;
            this.statusProgressBar.Value = 0;
            this.statusProgressBar.Visible = true;
            this.statusStrip.Refresh();
        }

        /// <summary>
        /// Moves the progress bar to value, which lies between 0 and the maximum given to ShowProgresBar.
        /// </summary>
        internal void SetProgresBar(int value)
        {
            this.statusProgressBar.Value = value;
            this.statusStrip.Refresh();
        }

        /// <summary>
        /// Hides the progress bar and clears the text shown with it.
        /// </summary>
        internal void HideProgresBar()
        {
            this.statusProgressBar.Visible = false;
            this.statusLabel.Text = "";
            this.statusStrip.Refresh();
        }

        /// <summary>
        /// Called when the undo list of the open protocol changes: the Undo button is enabled while
        /// the list has entries.
        /// </summary>
        internal void UndoListchange(int itemsCount)
        {
            this.buttonUndo.Enabled = itemsCount > 0;
        }

        /// <summary>
        /// Shows the undo list as UNDOList gives it, the newest change first. An entry's index in
        /// the list is the key UNDORollbackTo takes, so 0 undoes the newest change only.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            for (int i = this.contextMenuUndo.Items.Count - 1; i >= 0; i--)
            {
                this.contextMenuUndo.Items[i].Dispose();
            }
            this.contextMenuUndo.Items.Clear();
            List<string> lista = Program.protokol.UNDOList;
            if (lista.Count == 0)
            {
                this.buttonUndo.Enabled = false;
                return;
            }
            for (int i = 0; i < lista.Count; i++)
            {
                KryptonContextMenuItem item = new KryptonContextMenuItem();
                item.Text = lista[i];
                item.Tag = i;
                item.Click += new EventHandler(this.undoItem_Click);
                this.contextMenuUndo.Items.Add(item);
            }
            this.contextMenuUndo.Show(this.buttonUndo);
        }

        /// <summary>
        /// Reverts the chosen change and every newer one, then reloads the tree and the open panel.
        /// </summary>
        private void undoItem_Click(object sender, EventArgs e)
        {
            base.Cursor = Cursors.WaitCursor;
            Program.protokol.UNDORollbackTo((int)((KryptonContextMenuItem)sender).Tag);
            Program.protokol.isModified = true;
            // The tree may have lost or regained objects; its reload closes the panel of a node that is gone.
            if (this.navigationBar != null)
            {
                this.navigationBar.ReloadTree();
            }
            if (kontrolkaChild.oknoDziecka != null)
            {
                kontrolkaChild.oknoDziecka.RefreshAfterUndo();
            }
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Called by classProtokol.Open when the protocol was written by a newer program and the
        /// user asked for an update. No update service is available, so the user is told so.
        /// </summary>
        internal void UpdateWindowShow()
        {
            KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(base.Name, "UpdateNotAvailable", "UpdateNotAvailable"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Saves the open protocol under a name the user picks. The protocol then refers to the new
        /// file, which SaveAs also puts into the recently opened list; its folder becomes the last
        /// used one, as in CreateNew.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            this.AcceptChangeInChildrenControl();
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
            dialog.Filter = Program.interfaceLang.ReadString("Other", "filterPE5fileSave", "filterPE5fileSave");
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                base.Cursor = Cursors.WaitCursor;
                base.SuspendLayout();
                this.SuspendPaint();
                Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(dialog.FileName);
                Program.protokol.SaveAs(dialog.FileName);
                this.ResumePaint();
                base.ResumeLayout();
                base.Cursor = Cursors.Default;
            }
            dialog.Dispose();
        }
    }
}
