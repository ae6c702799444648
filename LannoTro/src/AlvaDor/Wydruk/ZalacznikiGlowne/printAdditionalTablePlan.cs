/*
 * Prints the table plan section of a printout, one page per call, resuming a table that did not
 * fit on the previous page. The first call builds the table object, prints a Header3-styled title
 * and the introduction, then prints the table. Later calls print only the page header and continue
 * the same table, until PrintTable reports that it is finished.
 */
using System;
using System.Drawing;
using BraroRa.Wydruki;
using System.Windows.Forms;
using System.Data.Common;
using LannoTro.Wydruki;
using LannoTro.Wydruk.WzorceTabel;
using LannoTro.DastawcyDanych.Protocol;

namespace AlvaDor.Wydruk.ZalacznikiGlowne
{
	class printAdditionalTablePlan : WzorTabelBase
	{
		/// <summary>
		/// Table still being printed across pages; null means the next Print call starts the
		/// section from its title.
		/// </summary>
		private static printAdditionalTablePlan printer;

		/// <summary>
		/// Drops any half-printed table so the next Print call starts again with the title and
		/// introduction.
		/// </summary>
		internal static void Reset()
	  {
	    printer = null;
	  }

		/// <summary>
		/// Returns true when the table has been printed to the end, and false when Print must be
		/// called again on a new page.
		/// </summary>
		internal static bool Print(Int64 treeID)
		{
			SP2ParametryDrukuClass.PrintHeader();
      // The title and introduction are printed only when a new table is started, not on the pages
      // that continue it.
      if (printer == null)
      {
        printer = new printAdditionalTablePlan(treeID);

				BraroRa.Wydruki.PrintInstruction.PrintTextParameter tpar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
				tpar.font = ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.font;
				tpar.format.Alignment = ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.wyrownanie;
				tpar.format.LineAlignment = System.Drawing.StringAlignment.Center;
				tpar.color = ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.fontColor;

				tpar.text = Program.Lang.ReadString("TablePlan", "TablePlan", "TablePlan");
				BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, BraroRa.Wydruki.PrintInstruction.CursorY, tpar, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal, ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.backgroundColor, 0, 0);
				// Leaves a 10-unit gap below the title.
				BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.CursorY + 10;

        printer.PrintWstep();
      }

      // On a true result the printer is cleared, so the next call starts a new section.
      bool result= printer.PrintTable();
      if (result == true)
      {
        printer = null;
      }
      return result;

		}

		/// <summary>
		/// Binds the shared table base to the table-plan element of the given tree node.
		/// </summary>
		public printAdditionalTablePlan(Int64 treeID)
      : base(treeID, LannoTro.DastawcyDanych.Protocol.TableAndElements.TablePlan)
    {
    }
	}
}
