/*
 * Holds the settings of one table column: its kind, position, texts, rounding pattern, unit with
 * prefix, width, and edit, visibility and print flags. Derived values, such as the decimal places,
 * the unit label and the effective print flag, are computed on each read from the stored fields.
 * Columns can be copied with Clone and sorted by index through CompareTo.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;


namespace LannoTro.DastawcyDanych.Protocol {


    /// <summary>
    /// wszystkie properties używane w zakładce 'szablony' (naglowki tabeli)
    /// </summary>
    internal class ColumnSetup : ICloneable, IComparable {

        #region enum
        internal enum EnumTypKolumny {
            NaN,
            ComboBox,
            CheckBox,
            PunktPomirowy,
            Fuses,
            Text,
            Value,
            OnlyValue,
            Image
        }
        #endregion

        #region sharable properties

        internal EnumTypKolumny typ;
        internal int lockStatus;
        internal int index;
        internal string columnName;
        internal string headerText;
        internal string shortValue;
        internal string text;
        internal string hint;
        internal string dataSource;
        internal string round;
        /// <summary>
        /// A null or empty round gives 0 decimal places. Otherwise the result is the number of
        /// characters after the last '.', or 0 when there is no '.'.
        /// </summary>
        internal int decimalPlace {
            get {
                if (string.IsNullOrEmpty(round)) return 0;

                int a = this.round.LastIndexOf('.');
                if (a < 0) return 0;
                // The count is the characters after the last dot, for example a round of "0.00"
                // has length 4 and its dot at 1, giving 4 - 1 - 1 = 2.
                int ia = this.round.Length - a - 1;
                if (ia < 0) ia = 0;

                return ia;
            }
        }
        internal List<BazaDanych.FuseType> fuseTyp = new List<BazaDanych.FuseType>();

        internal EnumPrefix prefix;
        internal EnumUnit unit = EnumUnit.NaN;

        internal int width = 10;
        internal bool canEdit;
        internal bool visible;

        /// <summary>
        /// The label is the prefix name followed by the unit name, both from the enum ToString. It
        /// is empty whenever the unit is NaN, even if a prefix is set.
        /// </summary>
        internal string getUnit {
            get {
                if (unit != EnumUnit.NaN) {
                    string txt = unit.ToString();
                    if (prefix != EnumPrefix.NaN) txt = prefix.ToString() + txt;

                    return txt;
                } else
                    return "";
            }
        }

        bool _print;
        /// <summary>
        /// The setter stores the raw flag, and the getter also requires visible. Hiding a column
        /// therefore stops its printing without losing the stored choice.
        /// </summary>
        internal bool print {
            get { return _print && visible; }
            set { _print = value; }
        }
        internal bool printLegend;

        #endregion

        /// <summary>
        /// The copy is shallow, so the clone shares the same fuseTyp list instance as the original.
        /// </summary>
        public object Clone() {
            return MemberwiseClone();
        }

        /// <summary>
        /// Orders columns by index alone. The cast throws when obj is not a ColumnSetup.
        /// </summary>
        public int CompareTo(object obj) {
            int lhs = this.index;
            int rhs = ((ColumnSetup)obj).index;

            return lhs.CompareTo(rhs);
        }
    }
}
