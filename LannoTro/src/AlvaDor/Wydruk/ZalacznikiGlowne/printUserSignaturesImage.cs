/*
 * Prints the stored signature images one per page, each with its name above it. The shared
 * imageList holds the images that are still to be printed: the first Print call loads it and
 * prints the section title. Each call prints and removes the first entry, and Print returns true
 * only once the list is empty, so the caller keeps calling page by page. Landscape reads the same
 * list to choose the page orientation from the next image. Reset clears the list and the printer
 * field to abandon a printout that is under way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BraroRa.Wydruki;
using System.Windows.Forms;
using System.Data.Common;
using LannoTro.Wydruki;
using LannoTro.Wydruk.WzorceTabel;
using LannoTro.DastawcyDanych.Protocol;

namespace AlvaDor.Wydruk.ZalacznikiGlowne
{
	class printUserSignaturesImage:WzorTabelBase
	{
    /// <summary>
    /// This field is only ever set to null; the page state kept between calls is imageList.
    /// </summary>
    private static printUserSignaturesImage printer = null;
		/// <summary>
		/// Clears and releases the pending images, so the next Print or Landscape call loads a
		/// fresh list.
		/// </summary>
		internal static void Reset()
    {
      printer = null;
      if(imageList!=null)
      {
        imageList.Clear();
        imageList = null;
      }
    }
		/// <summary>
		/// Example with three images: call one prints the title and image 1 and returns false, call
		/// two prints image 2 and returns false, call three prints image 3 and returns true. With
		/// no images, the first call prints only the title and returns true.
		/// </summary>
		internal static bool Print(Int64 treeID)
		{
			SP2ParametryDrukuClass.PrintHeader();
      bool result = false;
      //jeżeli nie jest to kontynuacja wydruku na kolejnej kartce
      if (imageList == null)
      {
        // A null list marks the start of the section, so the images are loaded and the title is
        // printed only once.
        imageList = Program.protokol.mainInformationData.SignaturesGetAllImage();
        BraroRa.Wydruki.PrintInstruction.PrintTextParameter tpar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
        tpar.font = ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.font;
        tpar.format.Alignment = ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.wyrownanie;
        tpar.format.LineAlignment = System.Drawing.StringAlignment.Center;
        tpar.color = ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.fontColor;

        tpar.text = Program.Lang.ReadString("frmPrintOptions", "checkBoxPrintUprawnienia", "checkBoxPrintUprawnienia");
        BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, BraroRa.Wydruki.PrintInstruction.CursorY, tpar, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal, ((SP2ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header3.backgroundColor, 0, 0);
        BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.CursorY + 10;
      }

			//rozpoczyanam wydruk pierwszego obrazu z listy
		  if (imageList.Count > 0)
			{
				// Caption for the image: its key, printed in the 12-point font without a border.
				BraroRa.Wydruki.PrintInstruction.PrintTextParameter tpar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
				tpar.font = czcionkaBig;
				tpar.format.LineAlignment = System.Drawing.StringAlignment.Center;
				tpar.text = imageList[0].Key;
				BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, BraroRa.Wydruki.PrintInstruction.CursorY, tpar, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, 0, 0);
				BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.CursorY + 10;

				// The image may use the full printable width and everything from the current
				// cursor down to the bottom of the printable area.
				RectangleF r = new RectangleF();
				r.Y = BraroRa.Wydruki.PrintInstruction.CursorY;
				r.X = BraroRa.Wydruki.PrintInstruction.obszarZadruku.X;
				r.Width = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width;
				r.Height = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom - BraroRa.Wydruki.PrintInstruction.CursorY;

				// The image is scaled proportionally to fit the rectangle.
				BraroRa.Wydruki.PrintInstruction.PrintProporionalImage(BraroRa.Wydruki.PrintInstruction.kartka.Graphics, imageList[0].Value, r, true);
        // Removing the printed entry leaves the next page's image at index 0.
        imageList.RemoveAt(0);
			}

      //jeżeli jest pusta lista to nie ma nic do wydruku albo zakonczyło sie juz drukowanie listy
      if (imageList.Count == 0)
      {
        // Nulling the list lets the next Print call start the section again with its title.
        imageList = null;
        result = true;
      }
      else
      {
        result = false;
      }
      return result;
		}


    /// <summary>
    /// Passes the tree node and the TableMierniki element constant to the shared table base.
    /// </summary>
    public printUserSignaturesImage(Int64 treeID)
      : base(treeID, LannoTro.DastawcyDanych.Protocol.TableAndElements.TableMierniki)
    {
      
    }

    /// <summary>
    /// Zwraca info czy orientacja ma byc 
    /// poziomo true czy pionowo false
    /// </summary>
    public static bool Landscape
    {
      // Width greater than height gives true. A square image, an empty list or a missing list
      // gives false.
      get
      {
        // Before printing has started, the list is loaded only to inspect the first image, then
        // cleared and nulled again, so Print still finds null and prints the title.
        if (imageList == null)
        {
          imageList = Program.protokol.mainInformationData.SignaturesGetAllImage();
          bool result;
          if (imageList.Count > 0 && imageList[0].Value.Width > imageList[0].Value.Height)
          {
            result = true;
          }
          else
          {
            result = false;
          }
          imageList.Clear();
          imageList = null;
          return result;
        }
        else if (imageList != null && imageList.Count > 0)
        {
          // During printing, index 0 is the image that the next Print call will print, so calling
          // this before each page matches the orientation to that image.
          if (imageList[0].Value.Width > imageList[0].Value.Height)
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        return false;
      }
    }

    private static System.Drawing.Font czcionkaSmall = new System.Drawing.Font("Arial", 8, FontStyle.Italic);
    private static System.Drawing.Font czcionkaMidle = new System.Drawing.Font("Arial", 10);
    private static System.Drawing.Font czcionkaBig = new System.Drawing.Font("Arial", 12);

    /// <summary>
    /// Image name and picture pairs still to print; it is shared by Print, Landscape and Reset.
    /// </summary>
    private static List<KeyValuePair<string, Image>> imageList = null;
	}
}
