using System;
using System.Collections.Generic;
using LannoTro.KontrolkiGlowne.zalaczniki;
using System.Data;
using System.Data.SQLite;

namespace LannoTro.DastawcyDanych.Protocol
{
	class ProtocolZalaczniki
	{
		classProtokol owner;
		/// <summary>
		/// Every attachment key starts with this prefix, then the type name, the TRE_ID and a field
		/// or table name, joined by dots.
		/// </summary>
		const string Key = "ZALACZNIK.";


		public static string ZalacznikLabel(ZalcznikiType typ)
		{
			switch (typ)
			{
				case ZalcznikiType.Inspection: return Program.interfaceLang.ReadString(nameof(AdditionInspection), typeof(AdditionInspection).Name, typeof(AdditionInspection).Name);
				case ZalcznikiType.BasicData: return Program.interfaceLang.ReadString(nameof(AdditionBasicData), typeof(AdditionBasicData).Name, typeof(AdditionBasicData).Name);
				case ZalcznikiType.Zakonczenie: return Program.interfaceLang.ReadString(nameof(ControlZakonczenie), typeof(ControlZakonczenie).Name, typeof(ControlZakonczenie).Name);
			}
			// Types with no label here, such as TablePlan, return null.
			return null;
		}

		/// <summary>
		/// Sluzy do konwersji ZalcznikiType na TableAndElements
		/// </summary>
		/// <param name="typ"></param>
		/// <returns></returns>
		public static TableAndElements ConvertToTableAndObjecElements(ZalcznikiType typ)
		{
			switch (typ)
			{
				case ZalcznikiType.Inspection: return TableAndElements.ZalacznikA;
				case ZalcznikiType.BasicData: return TableAndElements.ZalacznikB;
				case ZalcznikiType.Zakonczenie: return TableAndElements.ZalacznikC;
				case ZalcznikiType.TablePlan: return TableAndElements.TablePlan;
				case ZalcznikiType.Mierniki: return TableAndElements.TableMierniki;
			}
			// Types with no mapping give NoTableTyp instead of null.
			return TableAndElements.NoTableTyp;
		}

		public static ControlZalacznik UtworzKontrolkeZalacznika(ZalcznikiType typ, int TRE_ID)
		{
			switch (typ)
			{
				case ZalcznikiType.Inspection: return new AdditionInspection(TRE_ID);
				case ZalcznikiType.BasicData: return new AdditionBasicData(TRE_ID);
				case ZalcznikiType.Zakonczenie: return new ControlZakonczenie(TRE_ID);
				case ZalcznikiType.TablePlan: return new TablePlan(TRE_ID);
				case ZalcznikiType.Mierniki:
					TableMierniki mierniki = new TableMierniki();
					mierniki.SetSource(TRE_ID);
					return mierniki;
			}
			// Types with no editing control return null, so callers must check for it.
			return null;
		}
		/// <summary>
		/// Sluzy do pobrania Wszystkich zalacznikow do pracy wykonanymi na danym urzadzeniu
		/// ktore mozna podpisac
		/// </summary>
		/// <returns></returns>
		public static ZalcznikiType[] GetOnlyWorkAttachmet()
		{
			List<ZalcznikiType> typy = new List<ZalcznikiType>();
			typy.AddRange((ZalcznikiType[])Enum.GetValues(typeof(ZalcznikiType)));
			// Empty exists only for technical reasons and is never offered as an attachment.
			typy.Remove(ZalcznikiType.Empty);///usuwam pierwszy pusty typ z listy, gdyz on sluzy tylko do celow tecnicznych

			return typy.ToArray();
		}
		/// <summary>
		/// Sluzy do pobrania Wszystkich zalacznikow ktore powinny byc podpisane tylko na glownej kartce protokolu (strona koncowa protokolu)
		/// </summary>
		/// <returns></returns>
		public static ZalcznikiType[] GetOnlyForMainPageAttachment()
		{
			List<ZalcznikiType> typy = new List<ZalcznikiType>()
			{
				ZalcznikiType.Zakonczenie,
			};
			return typy.ToArray();
		}


		public ProtocolZalaczniki(classProtokol _owner)
		{
			owner=_owner;
		}
		/// <summary>
		/// Sprawdza czy dany przyrzad/obwod/kanal ma zalaczniki zwiazane z pomiarami
		/// </summary>
		/// <param name="TREk_1_ID">TRE_ID, dla ktorego zrobiono pomiary</param>
		/// <returns>True-jesli istnieja jakies zalaczniki do pomiarow, False-gdy NIE ma zalacznikow</returns>
		public bool CzyDodanoZalacznik(long TREk_1_ID)
		{
			// The trailing ".%" is a LIKE wildcard, so this matches every stored field or table of
			// that type for the circuit, e.g. "ZALACZNIK.Inspection.12.%" matches
			// "ZALACZNIK.Inspection.12.Table_A".
			if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Inspection + "." + TREk_1_ID + ".%", true)) return true;
			if (owner.SettingShortStringExistKey(Key + ZalcznikiType.BasicData + "." + TREk_1_ID + ".%", true)) return true;
			if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zakonczenie + "." + TREk_1_ID + ".%", true)) return true;
			// TablePlan is checked here by key, while the typed overload below checks it by
			// counting rows in its own table.
			if (owner.SettingShortStringExistKey(Key + ZalcznikiType.TablePlan + "." + TREk_1_ID + ".%", true)) return true;
			return false;
		}
		/// <summary>
		/// Sprawdza czy dany przyrzad/obwod/kanal ma dodany zalacznik danego typu
		/// </summary>
		/// <param name="TREk_1_ID">TRE_ID, dla ktorego zrobiono pomiary</param>
		/// <returns>True-jesli istnieją jakies zalaczniki</returns>
		public bool CzyDodanoZalacznik(ZalcznikiType typ,long TREk_1_ID)
		{
			switch (typ)
			{
				case ZalcznikiType.Mierniki: return owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.TableMierniki, -1) > 0;
				case ZalcznikiType.TablePlan: return owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.TablePlan, -1) > 0;
				// Mierniki and TablePlan are counted in their own tables with -1 instead of the
				// given TRE_ID; every other type is looked up by the prefixed key.
				default: return owner.SettingShortStringExistKey(Key + typ.ToString() + "." + TREk_1_ID + ".%", true);
			}
		}

		/// <summary>
		/// Laduje z bazy zalacznik zapisany jako slownik
		/// </summary>
		/// <returns></returns>
		public Dictionary<string, string> LoadAttachmentDictionary(ZalcznikiType typ,long TREk_1_ID)
		{
			return owner.LoadToDictionaryWithKeySettingShort(Key + typ.ToString() + "." + TREk_1_ID + ".%", true);
		}
		public DataTable LoadAttachmentDataTable(ZalcznikiType typ, long TREk_1_ID, string tableName)
		{
			DataTable wynik = new DataTable();
			SQLiteCommand cmd = new SQLiteCommand();
			//zapytanie o zapisanie danych do DataTable. Wazne aby w tabeli('DataTable') sie znalazly wszystkie kolumny o takiej samej nazwie jak pola w bazie
			if (tableName == "Table_A")
				cmd.CommandText = "SELECT `SETk_1_ID` AS 'Ak_1_ID',`SET_Value1` AS 'A_Name',`SET_Value2` AS 'A_Value',`SET_Value3` AS 'A_Description'";
			else if (tableName == "Table_B")
				cmd.CommandText = "SELECT `SETk_1_ID` AS 'Bk_1_ID',`SET_Value1` AS 'B_Name',`SET_Value2` AS 'B_Dobor',`SET_Value3` AS 'B_Montaz',`SET_Value4` AS 'B_Description'";
			else if(tableName=="Table_C")
				cmd.CommandText = "SELECT `SETk_1_ID` AS 'Ck_1_ID',`SET_Value1` AS 'C_Name',`SET_Value2` AS 'C_Obecnosc',`SET_Value3` AS 'C_Umiejscowienie',`SET_Value4` AS 'C_Sformulowanie',`SET_Value5` AS 'C_Description'";
			// Any tableName other than Table_A, B or C leaves no SELECT in front of this FROM, so
			// the query cannot run and null is returned.
			cmd.CommandText += " FROM `SettingShortTable` WHERE `SET_Key`=@SET_Key";
			// The key is exact rather than a LIKE pattern, so one call reads one table's rows,
			// e.g. "ZALACZNIK.BasicData.7.Table_B".
			cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID + "." + tableName;
			if (!owner.Execute(cmd, wynik))
			{
				// Null tells the caller the query failed; an empty table means nothing was saved.
				wynik = null;
			}
			cmd.Dispose();
			cmd = null;
			return wynik;
		}
		/// <summary>
		/// Zapisuje dane z tabeli z oglądami i pomiarami wykonanymi na danym TRE_ID (Przyrząd/Obwód/Kanał)
		/// </summary>
		/// <param name="TREk_1_ID">Identyfikator TRE_ID</param>
		/// <param name="tabela">Tabela z danymi</param>
		/// <returns>BRAK</returns>
		public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela, string undoText)
		{
			if (!string.IsNullOrEmpty(undoText))
			{
				owner.UNDOSetNewPoint(undoText);
			}
			// The undo point is set before the delete and insert, so undoing restores the rows as
			// they were before this save.
			SaveAttachmentDataTable(typ, TREk_1_ID, tableName, tabela);
		}
		/// <summary>
		/// Zapisuje dane z tabeli z oglądami i pomiarami wykonanymi na danym TRE_ID (Przyrząd/Obwód/Kanał)
		/// </summary>
		/// <param name="TREk_1_ID">Identyfikator TRE_ID</param>
		public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela)
		{
			//najpierw usuwam wszelkie dane jakie sa w tabeli dotyczacych tego TRE_ID z ogladami
			if (!DeleteAttachment(typ, TREk_1_ID,tableName))
				return;
			
			//jesli udalo sie usunac to wstawiam dane z tabeli do bazy
			if (tabela != null)
			{
				for (int x = 0; x < tabela.Rows.Count; x++)
				{
					SQLiteCommand cmd = new SQLiteCommand();
					cmd.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,";
					if (tableName == "Table_A")
						cmd.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`)";
					else if (tableName == "Table_B")
						cmd.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`)";
					else if (tableName == "Table_C")
						cmd.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`,`SET_Value5`)";
					cmd.CommandText += " VALUES (@SET_Key,";
					// Every row gets the same key, so row order and identity rest only on
					// insertion order and SETk_1_ID.
					cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = Key + typ + "." + TREk_1_ID + "." + tableName;
					if (tableName == "Table_A")
					{
						cmd.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3)";
						// The column names must match the aliases in LoadAttachmentDataTable so
						// that a loaded table can be saved back; a missing column throws here.
						cmd.Parameters.Add("@SET_Value1", DbType.String); cmd.Parameters["@SET_Value1"].Value = tabela.Rows[x]["A_Name"].ToString();
						cmd.Parameters.Add("@SET_Value2", DbType.String); cmd.Parameters["@SET_Value2"].Value = tabela.Rows[x]["A_Value"].ToString();
						cmd.Parameters.Add("@SET_Value3", DbType.String); cmd.Parameters["@SET_Value3"].Value = tabela.Rows[x]["A_Description"].ToString();
					}
					else if (tableName == "Table_B")
					{
						cmd.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4)";
						cmd.Parameters.Add("@SET_Value1", DbType.String); cmd.Parameters["@SET_Value1"].Value = tabela.Rows[x]["B_Name"].ToString();
						cmd.Parameters.Add("@SET_Value2", DbType.String); cmd.Parameters["@SET_Value2"].Value = tabela.Rows[x]["B_Dobor"].ToString();
						cmd.Parameters.Add("@SET_Value3", DbType.String); cmd.Parameters["@SET_Value3"].Value = tabela.Rows[x]["B_Montaz"].ToString();
						cmd.Parameters.Add("@SET_Value4", DbType.String); cmd.Parameters["@SET_Value4"].Value = tabela.Rows[x]["B_Description"].ToString();
					}
					else if (tableName == "Table_C")
					{
						cmd.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4,@SET_Value5)";
						cmd.Parameters.Add("@SET_Value1", DbType.String); cmd.Parameters["@SET_Value1"].Value = tabela.Rows[x]["C_Name"].ToString();
						cmd.Parameters.Add("@SET_Value2", DbType.String); cmd.Parameters["@SET_Value2"].Value = tabela.Rows[x]["C_Obecnosc"].ToString();
						cmd.Parameters.Add("@SET_Value3", DbType.String); cmd.Parameters["@SET_Value3"].Value = tabela.Rows[x]["C_Umiejscowienie"].ToString();
						cmd.Parameters.Add("@SET_Value4", DbType.String); cmd.Parameters["@SET_Value4"].Value = tabela.Rows[x]["C_Sformulowanie"].ToString();
						cmd.Parameters.Add("@SET_Value5", DbType.String); cmd.Parameters["@SET_Value5"].Value = tabela.Rows[x]["C_Description"].ToString();
					}
					// Each row is a separate command, so a failure partway leaves only some rows
					// written after the old ones were already deleted.
					owner.WykonajPolecenie(cmd);
					// Marking the report modified lets the owner know there are unsaved changes.
					owner.isModified = true;
					cmd.Dispose();
					cmd = null;
				}
			}
		}
		/// <summary>
		/// Zapisuje zalacznikk, jako slownik w SettingShort
		/// </summary>
		/// <param name="typ">Typ zalacznika</param>
		/// <param name="TREk_1_ID">Klucz do wiersza z wynikami</param>
		/// <param name="dane">Dane do zapisania w slowniku</param>
		public void SaveAttachmentDictionary(ZalcznikiType typ, int TREk_1_ID, Dictionary< string, string> dane, string undoText)
		{
			if (!string.IsNullOrEmpty(undoText))
			{
				owner.UNDOSetNewPoint(undoText);
			}
			SaveAttachmentDictionary(typ, TREk_1_ID, dane);
		}
		/// <summary>
		/// Zapisuje zalacznikk, jako slownik w SettingShort
		/// </summary>
		/// <param name="typ">Typ zalacznika</param>
		/// <param name="TREk_1_ID">Klucz do wiersza z wynikami</param>
		/// <param name="dane">Dane do zapisania w slowniku</param>
		public void SaveAttachmentDictionary(ZalcznikiType typ, int TREk_1_ID, Dictionary< string, string> dane)
		{
			// The whole key family of this type and circuit is deleted before writing, so a key
			// left out of the dictionary does not survive from an earlier save.
			if (owner.SettingStringDelete(Key + typ + "." + TREk_1_ID + ".%", true))
			{
				// An empty dictionary just clears the attachment.
				foreach (KeyValuePair<string, string> key in dane)
				{
					// Each dictionary entry becomes its own row, e.g. entry "Uwagi" for Inspection
					// on circuit 3 becomes key "ZALACZNIK.Inspection.3.Uwagi".
					owner.SettingShortStringZapisz(Key + typ + "." + TREk_1_ID + "." + key.Key, key.Value);
				}
			}
		}
		
		/// <summary>
		/// Usuwa dany zalacznik
		/// </summary>
		/// <param name="TREk_1_ID">klucz do wiersza z wynikami,dla ktorego zapisany jest zalacznik</param>
		/// <returns>True - udało się usunac, False - nie udało się usunąć</returns>
		public bool DeleteAttachment(ZalcznikiType typ,long TREk_1_ID)
		{
			try
			{
				SQLiteCommand cmdOgl = new SQLiteCommand();
				cmdOgl.CommandText = "";
				// LIKE with the trailing wildcard removes both dictionary fields and Table_A/B/C
				// rows of this type for the circuit.
				cmdOgl.CommandText += "DELETE FROM `SettingShortTable` WHERE `SET_Key` LIKE @SET_Key";
				cmdOgl.Parameters.Add("@SET_Key", DbType.String); cmdOgl.Parameters["@SET_Key"].Value = Key + typ + "." + TREk_1_ID + ".%";
				owner.ExecuteNonQuery(cmdOgl);
				cmdOgl.Dispose();
				// The result comes only from this second delete; the result of ExecuteNonQuery
				// above is not checked.
				return owner.SettingStringDelete(Key + typ + "." + TREk_1_ID + ".%", true);
			}
			catch (Exception e)
			{
				// Any exception is logged and reported as false, so callers such as
				// SaveAttachmentDataTable skip their inserts.
				Logger.WriteError("DeleteAttachment(): " + e.Message, true);
				return false;
			}
		}
		/// <summary>
		/// Sluzy do usuniecia danego zalacznika z konkretnego wiersza (Przyrzad/Obwod/Kanal) z danego protokolu
		/// </summary>
		/// <param name="TREk_1_ID"></param>
		/// <returns></returns>
		public bool DeleteAttachment(ZalcznikiType typ, int TREk_1_ID,string tableName)
		{
			///najpierw usuwam wszelkie dane jakie sa w tabeli dotyczacych tego TRE_ID z ogladami
			try
			{
				SQLiteCommand cmd = new SQLiteCommand();
				// Exact match on the key deletes just one table of the attachment and leaves the
				// other tables and dictionary fields in place.
				cmd.CommandText = "DELETE FROM`SettingShortTable` WHERE `SET_Key`=@SET_Key";
				cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID + "." + tableName;
				bool wynik = owner.ExecuteNonQuery(cmd);
				cmd.Dispose();
				cmd = null;
				return wynik;
			}
			catch (Exception e)
			{
				Logger.WriteError("DeleteAttachment(): " + e.Message, true);
				return false;
			}
		}
	}
}
