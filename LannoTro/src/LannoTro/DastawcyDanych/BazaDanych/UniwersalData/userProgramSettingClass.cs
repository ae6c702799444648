using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using LannoTro.DastawcyDanych.Protocol;

namespace LannoTro.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Settings of the current user, kept as key/value text pairs in a small SQLite file in the
    /// user's data folder. Numbers are stored in the invariant culture.
    /// </summary>
    class userProgramSettingClass : System.IDisposable
    {
        internal enum settingElement
        {
            NumberProtocolMask, NumberPrzedrostekProtocol, NumberNextProtocol, compatibleWithMPI530, UseUserPrintStyle,
            mainForm_PastOnlyIfEmpty, lastPDFSaveDirectory, zakonczenie_default,
            FazaGeneratorValue, FazaGeneratorValueUnit, FazaGeneratorDelta, FazaGeneratorDeltaUnit,
            FazaGeneratorFillName, FazaGeneratorAddAsNewRow, FazaGeneratorAddCount, FazaGeneratorAddOnEnd,
            autoSymbolEnable
        }

        internal enum ConstansValue { Ra, Kp, ta, Un, Uiso }

        /// <summary>
        /// How the cursor moves in a table after an edit ended with Enter.
        /// </summary>
        internal class autoFingerSetting
        {
            internal bool enable;
            internal bool goToOnlyEmpty;
            internal bool autoEdit;
        }

        private const string nazwaPliku = "userProgramSetting.db5";
        private const string keyInterfaceLang = "interfaceLang";
        private const string keyLastOpenDirectory = "lastOpenDirectory";
        internal const string keyAutoFingerEnable = "autoFinger_enable";
        internal const string keyAutoFingerGoToOnlyEmpty = "autoFinger_goToOnlyEmpty";
        internal const string keyAutoFingerAutoEdit = "autoFinger_autoEdit";
        private const string keyStatystykiAuto = "StatystykiProtocolAutoObiectList";
        private const string keyStatystykiTree = "StatystykiProtocolTreeObiectList";
        private const string keyStatystykiTitleRow = "StatystykiProtocolTitleRowObiectList";

        private string _PlikBazyDanych;
        private SQLiteConnection _connection;
        private bool transactionIsOn;

        /// <summary>
        /// Loaded once by the constructor. Changes are stored only through explicit SetValue
        /// calls on the autoFinger_* keys (the main window's auto finger menu makes them).
        /// </summary>
        internal autoFingerSetting autoFinger;

        /// <summary>
        /// Opens or creates the settings file in katalogDanych and loads autoFinger. Errors are
        /// thrown to the caller.
        /// </summary>
        public userProgramSettingClass(string katalogDanych)
        {
            _PlikBazyDanych = Path.Combine(katalogDanych, nazwaPliku);
            _connection = new SQLiteConnection("Data Source=" + _PlikBazyDanych + ";Version=3;");
            _connection.Open();
            SQLiteCommand command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `Setting` (SET_Key TEXT PRIMARY KEY, SET_Value TEXT);", _connection);
            command.ExecuteNonQuery();
            command.Dispose();

            autoFinger = new autoFingerSetting
            {
                enable = GetBoolValue(keyAutoFingerEnable, false),
                goToOnlyEmpty = GetBoolValue(keyAutoFingerGoToOnlyEmpty, false),
                autoEdit = GetBoolValue(keyAutoFingerAutoEdit, false)
            };
        }

        /// <summary>
        /// Name of the interface language; "English" when none is stored.
        /// </summary>
        internal string interfaceLang
        {
            get { return GetValue(keyInterfaceLang, "English"); }
            set { SetValue(keyInterfaceLang, value); }
        }

        /// <summary>
        /// Folder of the last opened or created protocol; the user's documents folder when none is
        /// stored.
        /// </summary>
        internal string lastOpenDirectory
        {
            get { return GetValue(keyLastOpenDirectory, Environment.GetFolderPath(Environment.SpecialFolder.Personal)); }
            set { SetValue(keyLastOpenDirectory, value); }
        }

        internal bool CompatibleWithMPI530
        {
            get { return GetValue(settingElement.compatibleWithMPI530, false); }
        }

        /// <summary>
        /// Objects in the protocol statistics are counted automatically (by the tree when it has
        /// more than one element, else by title rows) unless this is switched off.
        /// </summary>
        internal bool StatystykiProtocolAutoObiectList
        {
            get { return GetBoolValue(keyStatystykiAuto, true); }
        }

        internal bool StatystykiProtocolTreeObiectList
        {
            get { return GetBoolValue(keyStatystykiTree, false); }
        }

        internal bool StatystykiProtocolTitleRowObiectList
        {
            get { return GetBoolValue(keyStatystykiTitleRow, false); }
        }

        internal string GetValue(settingElement element, string defaultValue)
        {
            return GetValue(element.ToString(), defaultValue);
        }

        internal int GetValue(settingElement element, int defaultValue)
        {
            return GetIntValue(element.ToString(), defaultValue);
        }

        internal bool GetValue(settingElement element, bool defaultValue)
        {
            return GetBoolValue(element.ToString(), defaultValue);
        }

        /// <summary>
        /// Returns the stored text, or defaultValue when the key is missing or the read fails.
        /// </summary>
        internal string GetValue(string key, string defaultValue)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("SELECT `SET_Value` FROM `Setting` WHERE `SET_Key`=@key", _connection);
                command.Parameters.Add("@key", DbType.String);
                command.Parameters["@key"].Value = key;
                object value = command.ExecuteScalar();
                command.Dispose();
                if (value == null || value is DBNull) return defaultValue;
                return value.ToString();
            }
            catch (Exception ex)
            {
                Logger.WriteError("userProgramSettingClass.GetValue('" + key + "'):" + ex.Message, true);
                return defaultValue;
            }
        }

        internal void SetValue(settingElement element, string value)
        {
            SetValue(element.ToString(), value);
        }

        internal void SetValue(settingElement element, int value)
        {
            SetValue(element.ToString(), value.ToString(CultureInfo.InvariantCulture));
        }

        internal void SetValue(settingElement element, bool value)
        {
            SetValue(element.ToString(), value.ToString(CultureInfo.InvariantCulture));
        }

        internal void SetValue(settingElement element, decimal value)
        {
            SetValue(element.ToString(), value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the text under the key, replacing an earlier value. Errors are only logged.
        /// </summary>
        internal void SetValue(string key, string value)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT OR REPLACE INTO `Setting` (`SET_Key`,`SET_Value`) VALUES (@key,@value)", _connection);
                command.Parameters.Add("@key", DbType.String);
                command.Parameters["@key"].Value = key;
                command.Parameters.Add("@value", DbType.String);
                command.Parameters["@value"].Value = value;
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("userProgramSettingClass.SetValue('" + key + "'):" + ex.Message, true);
            }
        }

        /// <summary>
        /// Reads "True"/"False" in any letter case; anything else gives defaultValue.
        /// </summary>
        internal bool GetBoolValue(string key, bool defaultValue)
        {
            bool value;
            if (bool.TryParse(GetValue(key, null), out value)) return value;
            return defaultValue;
        }

        /// <summary>
        /// Reads an integer. A stored decimal such as "3.0" (written by the decimal SetValue) is
        /// truncated to its integer part; anything else gives defaultValue.
        /// </summary>
        internal int GetIntValue(string key, int defaultValue)
        {
            string text = GetValue(key, null);
            int value;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return value;
            decimal decimalValue;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue)
                && decimalValue >= int.MinValue && decimalValue <= int.MaxValue)
            {
                return (int)decimalValue;
            }
            return defaultValue;
        }

        /// <summary>
        /// Reads a measurement constant of one table, stored under "table_constans".
        /// </summary>
        internal decimal GetConstansValue(TableAndElements table, ConstansValue constans, decimal defaultValue)
        {
            decimal value;
            if (decimal.TryParse(GetValue(table.ToString() + "_" + constans.ToString(), null), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        internal void SetConstansValue(TableAndElements table, ConstansValue constans, decimal value)
        {
            SetValue(table.ToString() + "_" + constans.ToString(), value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Starts a transaction for a batch of SetValue calls. A second call while one is open is
        /// ignored rather than nested.
        /// </summary>
        internal void TransactionStart()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION", this._connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = true;
            }
        }

        /// <summary>
        /// Commits the transaction; does nothing when none is open.
        /// </summary>
        internal void TransactionStop()
        {
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("COMMIT TRANSACTION", this._connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Commits an open transaction and closes the file. A second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this._connection != null)
            {
                if (this._connection.State == ConnectionState.Open)
                {
                    TransactionStop();
                    this._connection.Close();
                }
                this._connection.Dispose();
                this._connection = null;
            }
        }
    }
}
