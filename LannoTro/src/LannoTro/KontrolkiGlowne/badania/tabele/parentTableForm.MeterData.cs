/*
 * Takes readings from a meter and entries from the SS schematic source and puts them into the
 * protocol table behind the grid, either inserted before the current row, written over rows from
 * the current row down, copied cell by cell, or appended at the end. Meter paths read a binding
 * map from the database for the protocol type and meter, and fill one dictionary of column values
 * per reading. That map links each table column to ';'-separated reading keys. Each dictionary
 * starts as a default row from protocolTable. The finished list goes to protocolTable with a
 * localized undo label, then ReLoadRow is called and grid rows are added or inserted until their
 * count matches the table. Values are parsed into the default unit by KrookooUnit, and text
 * starting with ">" is reformatted to the column's prefix and rounding. Every meter row records
 * its source as "meter:bank/cell", and every SS row records "SS".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Resources;

using Reader5;
using LannoTro.DastawcyDanych.Protocol.Table;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic;

namespace LannoTro.KontrolkiGlowne.badania.tabele
{
	/// <summary>
	/// Klasa będącą pojemnikiem dal tabeli DataGridViewPE5 i przycisków funkcji
	/// <para>Wewnątrz zawiera funkcję odpowiedzialne za zarządzanie funkcjonalnością obsługiwaną przez przyciski tabeli</para>
	/// </summary>
	internal partial class parentTableForm : childUserControl
	{
		/// <summary>
		/// Wstawienie danych z miernika ze zdefiniowaniem struktory wkładanych danych nadpisanych z pliku ini
		/// </summary>
		protected virtual void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
		{
			// Inserts meter readings as new rows. The binding map read here has the target column
			// name as key and ';'-separated reading keys as value. It comes from the importFrom
			// subsection for this protocol type and meter. If the map is null or empty, the method
			// does nothing.
			Dictionary<string, string> bindings = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik.ToString(), "importFrom");
			if((bindings != null)&&(bindings.Count > 0))
			{
				// With no readings, nothing is touched, and layout and cursor are never changed.
				if( (dane.dane.Count > 0) )
				{
					this.dataGridView.SuspendLayout();
					this.Cursor = Cursors.WaitCursor;
					List<Dictionary<string,object>> rowDefault;
					
					// Exactly one default row is generated per reading, so rowDefault[ii] pairs
					// with dane.dane[ii]. These rows go at the table end when there is no current
					// cell or no rows; otherwise they go before the current row.
					if(( this.dataGridView.CurrentCell == null )||( this.dataGridView.Rows.Count == 0 ))
					{
						rowDefault = this.protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
					} else
					{
						rowDefault = this.protocolTable.GenerateDefaultDataToNewDataRowBefore(this.dataGridView.CurrentRow.Index, dane.dane.Count, this.GetWarunkiOgolne());
					}	
					
					// The loop runs backwards so that RemoveAt(ii) further down only shifts
					// entries already handled, and lower indexes stay paired with their readings.
					for (int ii = rowDefault.Count-1; ii > -1; ii--) 
					{
						bool add = false;
						// A reading flagged LannoTro_TitleRow replaces its default row with a
						// title-row template. That template keeps the generated TAB index and
						// takes LannoTro_Text as its title.
						if(dane.dane[ii].ContainsKey("LannoTro_TitleRow"))
						{
							var tableTime = this.protocolTable.DictionaryForTitleRowOnEnd(null);
							tableTime[this.protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = rowDefault[ii][this.protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
			
							tableTime.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[ii]["LannoTro_Text"]);
							rowDefault[ii] = tableTime;
							//przenumerowanie wierszy poniżej
							for (int i = ii+1; i < rowDefault.Count; i++) 
							{
								// A title row takes no number, so each later row that has ColumnNo
								// is lowered by one. For example, readings data, title, data
								// numbered 5, 6, 7 end with the third numbered 6. The unboxing
								// cast needs the stored value to be a boxed long.
								if(rowDefault[i].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnNo))
								{
									rowDefault[i][this.protocolTable.SpecyficzneKolumny.ColumnNo] = (long)rowDefault[i][this.protocolTable.SpecyficzneKolumny.ColumnNo]-1;
								}
							}
						} else
						{						
							
								//przejście po odpowiednioch danych
								foreach (KeyValuePair<string,string> binder in bindings) 
								{
									// Each binding's candidate keys are tried in order, and the
									// first key present in the reading wins. For example, with
									// "U;U1" and both keys present, U is used.
									string parserValue = null;
									string[] strValues = binder.Value.Split(';');
									for (int j = 0; j < strValues.Length; j++) 
									{
										if(dane.dane[ii].ContainsKey(strValues[j]) == true)
										{
											parserValue = dane.dane[ii][strValues[j]];
											break;
										}
									}
									// A missing or empty value keeps the default for that column
									// and does not count towards keeping the row.
									if(string.IsNullOrEmpty(parserValue)==false)
									{
											// The default is removed first because Dictionary.Add
											// throws on a key that already exists.
											if(rowDefault[ii].ContainsKey(binder.Key))
											{
												rowDefault[ii].Remove(binder.Key);
											}
											decimal parsedToDecimalValue;
											// A value that parses is stored as a decimal in the
											// default unit; anything else is stored as trimmed
											// text.
											if(KrookooUnit.ParseToDefaultUnit(parserValue, out parsedToDecimalValue))
											{
												rowDefault[ii].Add(binder.Key, parsedToDecimalValue);
											} else
											{
												parserValue = parserValue.Trim();
												// For text such as ">" followed by a number, the
												// number is parsed into the default unit. It is then
												// converted to the column's prefix and rounding and
												// kept as text with the ">" in front. This step
												// requires the column to be present in
												// columnOptions.
												if ( ( parserValue.StartsWith(">") )&&( KrookooUnit.ParseToDefaultUnit(parserValue.Substring(1), out parsedToDecimalValue) ) )
												{
													parserValue = ">"+KrookooUnit.ConvertFromTo(parsedToDecimalValue, EnumPrefix.NaN, this.protocolTable.columnOptions[binder.Key].prefix, this.protocolTable.columnOptions[binder.Key].round);
												}
												
												
												rowDefault[ii].Add(binder.Key, parserValue);
												//zabezpieczniki
												if( this.protocolTable.grupyFuse.Count > 0 )
												{
													int grupa = this.protocolTable.GetFuseGroupNumber(binder.Key);
													if(grupa != -1)
													{
														string[] grupaKolumn =  this.protocolTable.grupyFuse[grupa].Split(';');
														// A TAB_FuseType value gives the row a localized
														// default fuse name and TAB_FuseSetup 2. For other
														// fuse-group columns, the row must already hold
														// TAB_FuseName.
														if(binder.Key == "TAB_FuseType")
														{
															rowDefault[ii].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses","defaultFuseName", "Fuse"));
															rowDefault[ii].Add("TAB_FuseSetup", 2L);
														}
														// The value is registered in the fuse database as an
														// overcurrent fuse under the row's fuse name, but
														// only if that pair is not there yet.
														if( Program.bazaDanych.Bezpieczniki.checkFuseExist(rowDefault[ii]["TAB_FuseName"].ToString(), rowDefault[ii][binder.Key].ToString(),  FuseType.Przetezeniowy) == false )
														{
															List<string> vals = new List<string>();
															vals.Add(rowDefault[ii][binder.Key].ToString());
															Program.bazaDanych.Bezpieczniki.AddFuse(rowDefault[ii]["TAB_FuseName"].ToString(), FuseType.Przetezeniowy, vals);
														}
													}
												}
											}	
										
										add = true;
									}
								}
								
								//Dodanie info o źródle
								StringBuilder infoAboutRow = new StringBuilder(dane.miernik+":");
								// Source text has the form meter:bank/cell, with "—" for a missing
								// part. For example, bank 2 with no cell gives "meter:2/—".
								if(dane.dane[ii].ContainsKey("MIE_Bank"))
								{
									infoAboutRow.Append(dane.dane[ii]["MIE_Bank"]+"/");
								} else
								{
									infoAboutRow.Append("—/");
								}
								if(dane.dane[ii].ContainsKey("MIE_Cell"))
								{
									infoAboutRow.Append(dane.dane[ii]["MIE_Cell"]);
								} else
								{
									infoAboutRow.Append("—");
								}
								if(infoAboutRow.Length > 0)
								{
									rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, infoAboutRow.ToString());
								}
								// A reading that gave no bound value is dropped, so fewer rows can
								// be inserted than there were readings.
								if(add == false)	rowDefault.RemoveAt(ii);
						}
					}
					if(rowDefault.Count > 0)
					{
						// In the undo label, %1% is replaced by the number of readings received,
						// not the number of rows inserted.
						protocolTable.InsertDataRow(null, rowDefault, Program.interfaceLang.ReadString("Undo","AddDataFormMeter","AddDataFormMeter").Replace("%1%",dane.dane.Count.ToString()) );
						// The grid rows only track the table's row count. After the table reloads,
						// the same number of empty grid rows is added or inserted here.
						protocolTable.ReLoadRow();
						
						if(this.dataGridView.Rows.Count == 0) 
						{ //ten przypadek gdy tabela jest pusta
							this.dataGridView.Rows.Add(rowDefault.Count);
							this.dataGridView.CurrentCell = this.dataGridView.FirstDisplayedCell;
							
						} else
						{
							// Inserting at the current index pushes the current row down by the
							// count, so index minus count points back at the first new row. For
							// example, current row 4 with 3 rows inserted becomes 7, and 7 − 3 =
							// 4.
							this.dataGridView.Rows.Insert(this.dataGridView.CurrentRow.Index, rowDefault.Count);
							this.dataGridView.CurrentCell = this.dataGridView.Rows[this.dataGridView.CurrentRow.Index-rowDefault.Count].Cells[this.dataGridView.CurrentCell.ColumnIndex];
						}
						this.dataGridView.ClearSelection();
						this.dataGridView.CurrentRow.Selected = true;
					}
					this.dataGridView.ResumeLayout();
					this.Cursor = Cursors.Default;
				} 
			}
		}
		/// <summary>
		/// Writes readings over existing rows starting at the current cell's row; with no current
		/// cell, it adds them as new rows instead. Any exception is logged and not rethrown.
		/// </summary>
		protected virtual void NadpiszPomiarClick(EventArgDaneZmiernika dane)
		{
			try
			{
				//sprawdzenie czy jakakolwiek komórka aktywna
				if(this.dataGridView.CurrentCell == null)
				{
					this.DodajPomiarZMiernika(dane);
				} else
				{
					Dictionary<string, string> bindings = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik.ToString(), "importFrom");
					if((bindings != null)&&(bindings.Count > 0))
					{
						if( (dane.dane.Count > 0) )
						{
							this.dataGridView.SuspendLayout();
							this.Cursor = Cursors.WaitCursor;
							int possibleInsert = dane.dane.Count;
							int needInsert = 0;
							bool recreate =false ;
							// When fewer rows remain from the current row to the end than there
							// are readings, only the remaining rows are written and recreate is
							// set. For example, with 10 rows, current row 7 and 5 readings, 3 rows
							// are written.
							if((this.dataGridView.Rows.Count - this.dataGridView.CurrentCell.RowIndex) < possibleInsert)
							{
								possibleInsert = (this.dataGridView.Rows.Count - this.dataGridView.CurrentCell.RowIndex);
								recreate = true;
							}
							// Default data is generated for the rows being written, starting at
							// the current row.
							List<Dictionary<string,object>> rowDefaultPossible = this.protocolTable.GenerateDefaultDataToNewDataRowBefore(this.dataGridView.CurrentCell.RowIndex, possibleInsert, this.GetWarunkiOgolne());
							List<Dictionary<string,object>> rowDefaultToCreate = null; //opcjonalnie tylko
							if(needInsert > 0)
							{
								rowDefaultToCreate = this.protocolTable.GenerateDefaultDataToNewRowOnEnd(needInsert, this.GetWarunkiOgolne());
							}
							
							// Only the readings that overwrite rows are laid out here; the rest
							// are appended below (recreate).
							for (int ii =  possibleInsert-1; ii >-1; ii--) 
							{
								bool add = false;

									//przejście po odpowiednioch danych
									foreach (KeyValuePair<string,string> binder in bindings) 
									{
										string parserValue = null;
										string[] strValues = binder.Value.Split(';');
										// Unlike the insert path, there is no break here, so the
										// last candidate key present in the reading wins. For
										// example, with "U;U1" and both keys present, U1 is used.
										for (int j = 0; j < strValues.Length; j++) 
										{
											if(dane.dane[ii].ContainsKey(strValues[j])) parserValue = dane.dane[ii][strValues[j]];
										}
										
										if(string.IsNullOrEmpty(parserValue)==false)
										{
											if(( rowDefaultToCreate != null)&&( ii >= rowDefaultPossible.Count ))
											{ //dodawanie do DefautValue
												if(rowDefaultToCreate[ii-rowDefaultPossible.Count].ContainsKey(binder.Key))
												{
													rowDefaultToCreate[ii-rowDefaultPossible.Count].Remove(binder.Key);
												}
														decimal parsedToDecimalValue;
														if(KrookooUnit.ParseToDefaultUnit(parserValue, out parsedToDecimalValue))
														{
															rowDefaultToCreate[ii-rowDefaultPossible.Count].Add(binder.Key, parsedToDecimalValue);
														} else
														{
															parserValue = parserValue.Trim();
															if ( ( parserValue.StartsWith(">") )&&( KrookooUnit.ParseToDefaultUnit(parserValue.Substring(1), out parsedToDecimalValue) ) )
															{
																parserValue = ">"+KrookooUnit.ConvertFromTo(parsedToDecimalValue, EnumPrefix.NaN, this.protocolTable.columnOptions[binder.Key].prefix, this.protocolTable.columnOptions[binder.Key].round);
															}
															
															
															rowDefaultToCreate[ii-rowDefaultPossible.Count].Add(binder.Key, parserValue);
															//zabezpieczniki
															if( this.protocolTable.grupyFuse.Count > 0 )
															{
																int grupa = this.protocolTable.GetFuseGroupNumber(binder.Key);
																if(grupa != -1)
																{
																	string[] grupaKolumn =  this.protocolTable.grupyFuse[grupa].Split(';');
																	if(binder.Key == "TAB_FuseType")
																	{
																		rowDefaultToCreate[ii].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses","defaultFuseName", "Fuse"));
																		rowDefaultToCreate[ii].Add("TAB_FuseSetup", 2L);
																	}
																	if( Program.bazaDanych.Bezpieczniki.checkFuseExist(rowDefaultToCreate[ii]["TAB_FuseName"].ToString(), rowDefaultToCreate[ii][binder.Key].ToString(),  FuseType.Przetezeniowy) == false )
																	{
																		List<string> vals = new List<string>();
																		vals.Add(rowDefaultToCreate[ii][binder.Key].ToString());
																		Program.bazaDanych.Bezpieczniki.AddFuse(rowDefaultToCreate[ii]["TAB_FuseName"].ToString(), FuseType.Przetezeniowy, vals);
																	}
																}
															}
														}	
											} else
											{
												// The default is removed first because
												// Dictionary.Add throws on a key that already
												// exists.
												if(rowDefaultPossible[ii].ContainsKey(binder.Key))
												{
													rowDefaultPossible[ii].Remove(binder.Key);
												}
														decimal parsedToDecimalValue;
														// Parsing matches the insert path: a decimal in the
														// default unit, or trimmed text, with values
														// starting with ">" converted to the column's prefix
														// and rounding.
														if(KrookooUnit.ParseToDefaultUnit(parserValue, out parsedToDecimalValue))
														{
															rowDefaultPossible[ii].Add(binder.Key, parsedToDecimalValue);
														} else
														{
															parserValue = parserValue.Trim();
															if ( ( parserValue.StartsWith(">") )&&( KrookooUnit.ParseToDefaultUnit(parserValue.Substring(1), out parsedToDecimalValue) ) )
															{
																parserValue = ">"+KrookooUnit.ConvertFromTo(parsedToDecimalValue, EnumPrefix.NaN, this.protocolTable.columnOptions[binder.Key].prefix, this.protocolTable.columnOptions[binder.Key].round);
															}
															
															
															rowDefaultPossible[ii].Add(binder.Key, parserValue);
															//zabezpieczniki
															if( this.protocolTable.grupyFuse.Count > 0 )
															{
																int grupa = this.protocolTable.GetFuseGroupNumber(binder.Key);
																if(grupa != -1)
																{
																	string[] grupaKolumn =  this.protocolTable.grupyFuse[grupa].Split(';');
																	if(binder.Key == "TAB_FuseType")
																	{
																		rowDefaultPossible[ii].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses","defaultFuseName", "Fuse"));
																		rowDefaultPossible[ii].Add("TAB_FuseSetup", 2L);
																	}
																	if( Program.bazaDanych.Bezpieczniki.checkFuseExist(rowDefaultPossible[ii]["TAB_FuseName"].ToString(), rowDefaultPossible[ii][binder.Key].ToString(),  FuseType.Przetezeniowy) == false )
																	{
																		List<string> vals = new List<string>();
																		vals.Add(rowDefaultPossible[ii][binder.Key].ToString());
																		Program.bazaDanych.Bezpieczniki.AddFuse(rowDefaultPossible[ii]["TAB_FuseName"].ToString(), FuseType.Przetezeniowy, vals);
																	}
																}
															}
														}
											}
											add = true;
										}
									}
									
								//Dodanie info o źródle
								StringBuilder infoAboutRow = new StringBuilder(dane.miernik+":");
								// Source text uses the same meter:bank/cell form, with "—" for a
								// missing part.
								if(dane.dane[ii].ContainsKey("MIE_Bank"))
								{
									infoAboutRow.Append(dane.dane[ii]["MIE_Bank"]+"/");
								} else
								{
									infoAboutRow.Append("—/");
								}
								if(dane.dane[ii].ContainsKey("MIE_Cell"))
								{
									infoAboutRow.Append(dane.dane[ii]["MIE_Cell"]);
								} else
								{
									infoAboutRow.Append("—");
								}
								if(infoAboutRow.Length > 0)
								{
									rowDefaultPossible[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, infoAboutRow.ToString());
								}
								
								// A reading with no bound value leaves its row as it is; it keeps
								// its place so the later readings stay on their own rows.
								if(add == false)	rowDefaultPossible[ii] = new Dictionary<string, object>();
							}
							if(rowDefaultPossible.Count > 0)
							{
								// ColumnRowInfo goes into the list given to UpdateDataRow together
								// with the false flag. NadpiszDaneZSS instead passes true and
								// lists every column it filled.
								List<string> notEdit = new List<string>();
								notEdit.Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo);
							
								// The update starts at the current row, and the undo label counts
								// all readings received.
								protocolTable.UpdateDataRow(this.dataGridView.CurrentRow.Index, rowDefaultPossible, false, notEdit, Program.interfaceLang.ReadString("Undo","AddDataFormMeter","AddDataFormMeter").Replace("%1%",dane.dane.Count.ToString()) );
								// Readings are removed from the front until only those not written
								// remain; for example, 5 readings with 3 written leaves 2. Those
								// are then added as new rows.
								if(recreate)
								{
									int needCreate = dane.dane.Count;
									EventArgDaneZmiernika daneNext = dane;
									for (int i = 0; i < needCreate; i++) 
									{
										daneNext.dane.RemoveAt(0);
										if(daneNext.dane.Count == (needCreate - rowDefaultPossible.Count)) break;
									}
									this.DodajPomiarZMiernika(daneNext);
								}
									// ReLoadRow returns the table's new row count, and the grid
									// grows to match, which includes any rows appended above.
									int newCount = protocolTable.ReLoadRow();
									if(newCount > this.dataGridView.Rows.Count)
									{
										this.dataGridView.Rows.Add(newCount-dataGridView.Rows.Count);
									}
									// The current cell moves to the row of the last reading if
									// that row is still inside the grid; otherwise it stays on the
									// current row.
									if( (this.dataGridView.CurrentRow.Index + dane.dane.Count-1) < dataGridView.Rows.Count )
									{
										this.dataGridView.CurrentCell =  this.dataGridView.Rows[this.dataGridView.CurrentRow.Index + dane.dane.Count -1 ].Cells[dataGridView.CurrentCell.ColumnIndex];
									} else
									{
										this.dataGridView.CurrentCell =  this.dataGridView.Rows[this.dataGridView.CurrentRow.Index ].Cells[dataGridView.CurrentCell.ColumnIndex];
									}
									this.dataGridView.ClearSelection();
									this.dataGridView.CurrentRow.Selected = true;
								this.dataGridView.Refresh();
							}
							this.dataGridView.ResumeLayout();
							this.Cursor = Cursors.Default;
						} 
					}
				}
			} catch(Exception ex)
			{
				Logger.WriteError("ParentTableForm.NadpiszPomiarClick:"+ex.Message, true);
			}
		}
		/// <summary>
		/// Copies readings cell by cell from the current cell. Each reading fills one row, and each
		/// of its values goes one visible column further right. Nothing happens with no current
		/// cell or when it sits on a title row.
		/// </summary>
		protected virtual void KopiujKomorkeClick(EventArgDaneZmiernika dane)
		{
			if(this.dataGridView.CurrentCell == null) return;
			Point psr = new Point();
			psr.X = this.dataGridView.CurrentCell.ColumnIndex;
			psr.Y = this.dataGridView.CurrentCell.RowIndex;
			if(this.protocolTable.GetRowType(psr.Y) == ProtocolTableBase.rowType.TitleRow) return;
			// Only the first ValuePush of the whole copy gets the undo text; every later push
			// passes null.
			string un = Program.interfaceLang.ReadString("Undo","CopyCellFromMeter","CopyCellFromMeter");
			
			for (int i = 0; i < dane.dane.Count; i++) 
			{
				Point tmpPos = psr;
				tmpPos.Y += i;
				// When the copy runs past the last row, one data row is appended to the table end.
				if(tmpPos.Y >= this.dataGridView.RowCount)
				{ //zwiększenie tabli
					this.AddNewDataRowInEndTable(1);
				}
				
				// When the target row is a title row, the current cell is moved onto it first,
				// because the insert call places the new data row before the current row.
				if(this.protocolTable.GetRowType(tmpPos.Y) == ProtocolTableBase.rowType.TitleRow)
				{ //wstaw wiersz przed
					this.dataGridView.CurrentCell = this.dataGridView[tmpPos.X, tmpPos.Y];
					this.AddNewDataRowBeforeCurrentRow(1);
				}
				
				// Values are taken in the reading's own enumeration order. Their keys and the
				// binding map play no part here.
				foreach (KeyValuePair<string,string> var in dane.dane[i]) 
				{
					if(tmpPos.X >= this.dataGridView.Columns.Count ) break; //koniec tabeli
					
					ColumnSetup col = (ColumnSetup)this.dataGridView.Columns[tmpPos.X].Tag;
					// Text and value columns get parsed values, with the same ">" handling as the
					// insert path but using the column's own prefix and rounding. PunktPomirowy
					// columns get the raw text, and other column types are skipped while the
					// position still advances.
					if(( col.typ == ColumnSetup.EnumTypKolumny.Text)||( col.typ == ColumnSetup.EnumTypKolumny.Value )||( col.typ == ColumnSetup.EnumTypKolumny.OnlyValue ))
					{
						
						decimal parsedToDecimalValue;
						string parserValue = var.Value;
						if(KrookooUnit.ParseToDefaultUnit(parserValue, out parsedToDecimalValue))
						{
							this.protocolTable.ValuePush(tmpPos.Y, col.columnName, parsedToDecimalValue,  un);
							un = null;
						} else
						{
							parserValue = parserValue.Trim();
							if ( ( parserValue.StartsWith(">") )&&( KrookooUnit.ParseToDefaultUnit(parserValue.Substring(1), out parsedToDecimalValue) ) )
							{
								parserValue = ">"+KrookooUnit.ConvertFromTo(parsedToDecimalValue, EnumPrefix.NaN, col.prefix, col.round);
							}
							this.protocolTable.ValuePush(tmpPos.Y, col.columnName, parserValue,  un);
							un = null;
						}
					} else if(col.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
					{
						this.protocolTable.ValuePush(tmpPos.Y, col.columnName, var.Value, un);
						un = null;
					}
				
					// Hidden columns are stepped over, so each value lands in the next visible
					// column.
					tmpPos.X++;
                    while ( (tmpPos.X < this.dataGridView.Columns.Count)&&(this.dataGridView.Columns[tmpPos.X].Visible == false) ) tmpPos.X++;

				} 
			}
			this.dataGridView.Refresh();
		}
		/// <summary>
		/// Returns a two-column table: Key holds the grid column name and Value its header text, in
		/// grid column order. It lists visible, editable columns other than the symbol, title and
		/// ColumnOcena columns, and excludes Fuses, ComboBox and CheckBox column types.
		/// </summary>
		protected virtual DataTable GenerateColumnListForValueFromSS()
		{
            DataTable dt = new DataTable();
			dt.Columns.Add("Key");
			dt.Columns.Add("Value");
			
			for (int i = 0; i < this.dataGridView.Columns.Count; i++) 
			{
				if( (this.dataGridView.Columns[i].Visible)
				&&(this.dataGridView.Columns[i].Name != this.protocolTable.SpecyficzneKolumny.ColumnSymbol)
				&&(this.dataGridView.Columns[i].Name != this.protocolTable.SpecyficzneKolumny.ColumnTitleText)
				&&(this.dataGridView.Columns[i].Name != this.protocolTable.SpecyficzneKolumny.ColumnOcena)
				&&(((ColumnSetup)this.dataGridView.Columns[i].Tag).canEdit)
				&&(((ColumnSetup)this.dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.Fuses)
				&&(((ColumnSetup)this.dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.ComboBox)
				&&(((ColumnSetup)this.dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.CheckBox)
				)
				{
					DataRow newRow = dt.NewRow();
					newRow["Key"]=this.dataGridView.Columns[i].Name;
					newRow["Value"]=this.dataGridView.Columns[i].HeaderText;
					dt.Rows.Add(newRow);
				}
			}
			return dt;
		}
		/// <summary>
		/// Appends one row per SS entry at the table end. Symbol goes to the symbol column and
		/// Punkt to the title text. Value goes to the valueToColumn column when that name is set.
		/// </summary>
		protected virtual void DodajDaneZSS(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS dane)
		{
			this.dataGridView.SuspendLayout();
			this.Cursor = Cursors.WaitCursor;
			List<Dictionary<string,object>> rowDefault;
			rowDefault = this.protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
			
			for (int ii = rowDefault.Count-1; ii > -1; ii--) 
			{
				if(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Symbol))
				{
					if(rowDefault[ii].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnSymbol))
					{ //wyczyszczenie z aktualnej ustawionej wartości
						rowDefault[ii].Remove(this.protocolTable.SpecyficzneKolumny.ColumnSymbol);
					}
					rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[ii][EventArgDaneZSS.EnumValueType.Symbol]);
				}
				if(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Punkt))
				{
					if(rowDefault[ii].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnTitleText))
					{ //wyczyszczenie z aktualnej ustawionej wartości
						rowDefault[ii].Remove(this.protocolTable.SpecyficzneKolumny.ColumnTitleText);
					}
					rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[ii][EventArgDaneZSS.EnumValueType.Punkt]);
				}
				if( (string.IsNullOrEmpty(dane.valueToColumn)==false)&&(dane.dane[ii].ContainsKey(EventArgDaneZSS.EnumValueType.Value)))
				{
					if(rowDefault[ii].ContainsKey(dane.valueToColumn))
					{ //wyczyszczenie z aktualnej ustawionej wartości
						rowDefault[ii].Remove(dane.valueToColumn);
					}
					decimal std;
					// The value is parsed with decimal.TryParse using the current culture. It is
					// converted from the target column's prefix into the default unit, which
					// reverses the meter path's direction. Text that does not parse is stored as
					// it is.
					if(decimal.TryParse(dane.dane[ii][EventArgDaneZSS.EnumValueType.Value], out std))
					{
						// The grid must have a column named valueToColumn with a ColumnSetup tag.
						rowDefault[ii].Add(dane.valueToColumn, KrookooUnit.ConvertFromTo(std, ((ColumnSetup)this.dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
					} else
					{
						rowDefault[ii].Add(dane.valueToColumn, dane.dane[ii][EventArgDaneZSS.EnumValueType.Value]);
					}
					
				}
				rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
			}
			
			// The table is filled first; grid rows are then added in the same number so their
			// count matches after ReLoadRow.
			this.protocolTable.AddDataRowToEnd(rowDefault, Program.interfaceLang.ReadString("Undo","AddDataFromSS","AddDataFromSS"));
			this.protocolTable.ReLoadRow();
			this.dataGridView.Rows.Add(rowDefault.Count);
			// The last row becomes current and the current column index is kept, so a current cell
			// must exist at this point.
			this.dataGridView.CurrentCell = this.dataGridView.Rows[this.dataGridView.Rows.Count-1].Cells[dataGridView.CurrentCell.ColumnIndex];
			this.dataGridView.ClearSelection();
			this.dataGridView.CurrentRow.Selected = true;
			this.dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Inserts SS entries before the current row. Each row starts from an empty dictionary
		/// rather than generated defaults.
		/// </summary>
		protected virtual void WstawDaneZSS(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS dane)
		{
			this.dataGridView.SuspendLayout();
			this.Cursor = Cursors.WaitCursor;
			List<Dictionary<string,object>> rowDefault = new List<Dictionary<string, object>>();
			for (int ii = 0; ii < dane.dane.Count; ii++) 
			{
				rowDefault.Add(new Dictionary<string, object>());
				if(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Symbol))
				{
					if(rowDefault[ii].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnSymbol))
					{ //wyczyszczenie z aktualnej ustawionej wartości
						rowDefault[ii].Remove(this.protocolTable.SpecyficzneKolumny.ColumnSymbol);
					}
					rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[ii][EventArgDaneZSS.EnumValueType.Symbol]);
				}
				if(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Punkt))
				{
					if(rowDefault[ii].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnTitleText))
					{ //wyczyszczenie z aktualnej ustawionej wartości
						rowDefault[ii].Remove(this.protocolTable.SpecyficzneKolumny.ColumnTitleText);
					}
					rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[ii][EventArgDaneZSS.EnumValueType.Punkt]);
				}
				if( (string.IsNullOrEmpty(dane.valueToColumn)==false)&&(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value)))
				{
					if(rowDefault[ii].ContainsKey(dane.valueToColumn))
					{ //wyczyszczenie z aktualnej ustawionej wartości
						rowDefault[ii].Remove(dane.valueToColumn);
					}
					decimal std;
					if(decimal.TryParse(dane.dane[ii][EventArgDaneZSS.EnumValueType.Value], out std))
					{
						rowDefault[ii].Add(dane.valueToColumn, KrookooUnit.ConvertFromTo(std, ((ColumnSetup)this.dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
					} else
					{
						rowDefault[ii].Add(dane.valueToColumn, dane.dane[ii][EventArgDaneZSS.EnumValueType.Value]);
					}
				}
				rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
			}
			// The filled rows are handed to the grid-level insert, which places them before the
			// current row.
			this.AddNewDataRowBeforeCurrentRow(rowDefault.Count, rowDefault, true);
			this.dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Writes SS entries over rows starting at the current cell's row. Any exception is logged,
		/// and the cursor and layout are still restored afterwards.
		/// </summary>
		protected virtual void NadpiszDaneZSS(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS dane)
		{
			this.dataGridView.SuspendLayout();
			this.Cursor = Cursors.WaitCursor;
			try 
			{
				Dictionary<string,object> defaultValuesGlobal = null;
				// Defaults come from the row above the current one, or from row 0 when the current
				// row is the first. They are used only when kontrolkaWarunkowOgolnych exists and
				// are otherwise null.
				int indexAboveRow = this.dataGridView.CurrentRow.Index-1;
				if(indexAboveRow < 0) indexAboveRow = 0;
				if(kontrolkaWarunkowOgolnych != null)
				{
					defaultValuesGlobal = kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(this.dataGridView.Rows[indexAboveRow]);
				}
				List<Dictionary<string,object>> rowDefault = this.protocolTable.GenerateDefaultDataToNewDataRowBefore(this.dataGridView.CurrentCell.RowIndex, dane.dane.Count, defaultValuesGlobal);
				// Collects the name of every column written, once per entry that supplies it, and
				// passes the list to UpdateDataRow with the true flag.
				List<string> notEditTmp = new List<string>();
				for (int ii = 0; ii < dane.dane.Count; ii++) 
				{
					if(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Symbol))
					{
						if(rowDefault[ii].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnSymbol))
						{ //wyczyszczenie z aktualnej ustawionej wartości
							rowDefault[ii].Remove(this.protocolTable.SpecyficzneKolumny.ColumnSymbol);
						}
						rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[ii][EventArgDaneZSS.EnumValueType.Symbol]);
						notEditTmp.Add(this.protocolTable.SpecyficzneKolumny.ColumnSymbol);
					}
					if(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Punkt))
					{
						if(rowDefault[ii].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnTitleText))
						{ //wyczyszczenie z aktualnej ustawionej wartości
							rowDefault[ii].Remove(this.protocolTable.SpecyficzneKolumny.ColumnTitleText);
						}
						rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[ii][EventArgDaneZSS.EnumValueType.Punkt]);
						notEditTmp.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText);
					}
					if( (string.IsNullOrEmpty(dane.valueToColumn)==false)&&(dane.dane[ii].ContainsKey(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value)))
					{
						if(rowDefault[ii].ContainsKey(dane.valueToColumn))
						{ //wyczyszczenie z aktualnej ustawionej wartości
							rowDefault[ii].Remove(dane.valueToColumn);
						}
						decimal std;
						if(decimal.TryParse(dane.dane[ii][EventArgDaneZSS.EnumValueType.Value], out std))
						{
							rowDefault[ii].Add(dane.valueToColumn, KrookooUnit.ConvertFromTo(std, ((ColumnSetup)this.dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
						} else
						{
							rowDefault[ii].Add(dane.valueToColumn, dane.dane[ii][EventArgDaneZSS.EnumValueType.Value]);
						}
						notEditTmp.Add(dane.valueToColumn);
					}
					rowDefault[ii].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
				}
				string noDoUndo = Program.interfaceLang.ReadString("Undo","AddDataFromSS","AddDataFromSS");
				notEditTmp.Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo);
				this.protocolTable.UpdateDataRow(this.dataGridView.CurrentCell.RowIndex, rowDefault, true, notEditTmp, noDoUndo);
				
				// The grid gains rows if the reload produced more than it shows; otherwise it is
				// only invalidated to repaint the rows already updated.
				int newCount = protocolTable.ReLoadRow();
					if(newCount > this.dataGridView.Rows.Count)
					{
						this.dataGridView.Rows.Add(newCount-dataGridView.Rows.Count);
					} else
					{
						this.dataGridView.Invalidate();
					}
			} catch (Exception ex)
			{
				Logger.WriteError("parentTableForm.NadpiszDaneZSS:"+ex.Message, true);
			}
			this.dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}
		
		
		
		protected virtual void KopiujKomorkiZSS(LannoTro.DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS dane)
		{
		}
	}
}
