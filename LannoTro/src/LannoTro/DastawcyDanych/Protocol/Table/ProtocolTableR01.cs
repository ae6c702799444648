/*
 * Defines a protocol table whose rows hold measurement columns, and derives two of them whenever a
 * row's edited values are processed. TAB_Rsx is computed as TAB_Rs times TAB_Kp, and the
 * evaluation column is then set by comparing TAB_Rsx with TAB_Ra. Values absent from the edit
 * dictionary are read from the stored row through ValueNeed, but only when rowIndex is above -1.
 * Any exception raised during calculation is logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Reg = System.Text.RegularExpressions;
using System.Data.SQLite;

namespace LannoTro.DastawcyDanych.Protocol.Table
{
	class ProtocolTableR01 : ProtocolTableBase
	{
		
		protected override string createString()
		{
			string createel = base.createString();
			// The base string is extended rather than closed, so the closing parenthesis is
			// appended only after these columns.
			createel += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT," +
				"TAB_Place TEXT,TAB_Length TEXT,TAB_Ra TEXT,TAB_Rs TEXT,TAB_Rsx TEXT,TAB_Kp TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + 
                SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
			createel += ")";

			return createel;
		}
		
		/// <summary>
		/// Construction fails with an exception if the table cannot be created, so no instance
		/// exists without its table.
		/// </summary>
		public ProtocolTableR01(long TREk_1_ID) : base(TREk_1_ID) {
			
			TypProtokolu = TableAndElements.TableR01;
			//Tworzenie tabeli jeżeli nie istniej
			if (!TRECreateTable()) {
				//creating table failed
				throw new Exception("ProtocolTableR01: Table not exist and can't create.");
			}
			
		}
		/// <summary>
		/// Acts only when the edit touches TAB_Rs, TAB_Kp or the evaluation, writing TAB_Rsx into
		/// dane; for example Rs "2.5" and Kp "4" give 10.0.
		/// </summary>
		private void CalculateRsx(int rowIndex, Dictionary<string, object> dane) {
			object Rs = null; object Kp = null;
			if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_Kp") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)) {
				if(dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)) {
					if(dane[SpecyficzneKolumny.ColumnOcena].ToString() == "3") {
						//nie wpisuj obliczeń bo pomimo innych danych OCENY jest ukryte więc nie obliczaj
						return;
					}
					else if(dane[SpecyficzneKolumny.ColumnOcena].ToString() == "") {
						dane.Remove(SpecyficzneKolumny.ColumnOcena);
					}
				}
				if (dane.ContainsKey("TAB_Rs")) {
					decimal d;
					if (decimal.TryParse(dane["TAB_Rs"].ToString(), out d)) {
						Rs = d;
					} else {
						// A non-numeric Rs is copied into TAB_Rsx as text, and Kp is never
						// consulted.
						dane.Remove("TAB_Rsx");
						dane.Add("TAB_Rsx", dane["TAB_Rs"].ToString());
						return;
					}
				} else if (rowIndex > -1) {
					object o = this.ValueNeed(rowIndex, "TAB_Rs");
					decimal d;
					if (decimal.TryParse(o.ToString(), out d)) {
						Rs = d;
					}
					else {
						dane.Remove("TAB_Rsx");
						dane.Add("TAB_Rsx", o);
						return;
					}
				}
				if (dane.ContainsKey("TAB_Kp")) {
					decimal d;
					if (decimal.TryParse(dane["TAB_Kp"].ToString(), out d)) {
						Kp = d;
					}
				} else if (rowIndex > -1) {
					object o = this.ValueNeed(rowIndex, "TAB_Kp");
					decimal d;
					if (decimal.TryParse(o.ToString(), out d)) {
						Kp = d;
					}
				}
				if (Rs is decimal && Kp is decimal) {
					object o = (decimal)Rs * (decimal)Kp;
					dane.Remove("TAB_Rsx");
					dane.Add("TAB_Rsx", (decimal)o);
					return;
				}
				// Reached when Kp, or a looked-up Rs, is not numeric, so TAB_Rsx is cleared to an
				// empty string.
				dane.Remove("TAB_Rsx");
				dane.Add("TAB_Rsx", "");
			}
		}
		/// <summary>
		/// Sets '1' when Rsx &lt;= Ra (Ra 12, Rsx 10 gives '1'), '2' when Rsx is larger, and '0'
		/// when either value is not numeric.
		/// </summary>
		private void CalculateOcena(int rowIndex, Dictionary<string, object> dane) {
			
			object Ra = null; object Rsx = null;
			if(!CanCalculateEvaluate(rowIndex, dane)) {
				return;
			}
			//can calculate
			if (dane.ContainsKey("TAB_Rsx") || dane.ContainsKey("TAB_Ra")) {

				decimal d;
				//przypisanie
				if(dane.ContainsKey("TAB_Ra")) {
					if(decimal.TryParse(dane["TAB_Ra"].ToString(), out d)) {
						Ra = d;
					}
				}
				else if(rowIndex > -1 && decimal.TryParse(this.ValueNeed(rowIndex, "TAB_Ra").ToString(), out d)) {
					Ra = d;
				}
				if (dane.ContainsKey("TAB_Rsx")) {
					if (decimal.TryParse(dane["TAB_Rsx"].ToString(), out d)) {
						Rsx = d;
					}
				}
				else if (rowIndex > -1 && decimal.TryParse(this.ValueNeed(rowIndex, "TAB_Rsx").ToString(), out d)) {
					Rsx = d;
				}

				//obliczanie oceny
				char Ocena = '0';
				if (Ra is decimal && Rsx is decimal) {
					if((decimal)Rsx <= (decimal)Ra) {
						Ocena = '1';
					}
					else {
						Ocena = '2';
					}
				}
				// Dictionary.Add throws on a duplicate key, so the old entry is removed first.
				dane.Remove(SpecyficzneKolumny.ColumnOcena);
				dane.Add(SpecyficzneKolumny.ColumnOcena, Ocena);
			}
		}
		internal override void CalculateField(int rowIndex, Dictionary<string, object> dane) {
			try {
                if (!CanCalculateRow(rowIndex, dane))
                {
                    return;
                }
				// Rsx must be computed first, because CalculateOcena reads the TAB_Rsx just
				// written into dane.
				CalculateRsx(rowIndex, dane);
				CalculateOcena(rowIndex, dane);
			}
			catch (Exception ex) {
				Logger.WriteError("tableR01Form.CalculateField:" + ex.Message, true);
			}
		}
	}
}
