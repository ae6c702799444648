using System.Collections.Generic;
using System.ComponentModel;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Base of the attachment panels (inspection, basic data, conclusion, plan and meters): the
    /// attachment type, the data read from the protocol and saving of the edits on close.
    /// </summary>
    internal class ControlZalacznik : childUserControl
    {
        protected ZalcznikiType _TypZalacznika;

        /// <summary>
        /// The attachment's fields as stored in the protocol, by control name.
        /// </summary>
        protected Dictionary<string, string> dane = new Dictionary<string, string>();

        /// <summary>
        /// True when the panel is open in the forms designer; set in the constructor, where
        /// DesignMode is not known yet.
        /// </summary>
        protected bool designTime;

        public ControlZalacznik()
        {
            designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        internal ZalcznikiType TypZalacznika
        {
            get { return _TypZalacznika; }
        }

        /// <summary>
        /// Stores the edits made since the last load or save, then hides the panel.
        /// </summary>
        public override void Zamknij()
        {
            if (isModified)
            {
                SaveData(true);
            }
            base.Zamknij();
        }

        internal override void RefreshAfterUndo()
        {
            LoadData();
        }
    }
}
