/*
 * Gathers TableAndElements items under a numeric id and a text. Contains checks membership with
 * List.Contains and treats a null list as empty.
 */
using System.Collections.Generic;

namespace LannoTro.DastawcyDanych.Protocol {
    internal class Group {
        internal int id;
        internal string text;
        internal List<TableAndElements> elementy;

        internal Group(int _id, string _text)
        {
            id = _id;
            text = _text;
            elementy = new List<TableAndElements>();
        }

        internal bool Contains(TableAndElements element) {
            if (this.elementy == null) return false;
            return this.elementy.Contains(element);
        }
    }
}
