/*
 * Icon properties all lead to one loader: each property hands Icon a file base name, Icon turns it
 * into a resource path and casts the loaded image to Bitmap.
 */
using System.Drawing;

namespace LannoTro.Properties
{
    /// <summary>
    /// The program's icons, embedded in the resource assembly under Icons/. Each read returns a
    /// new bitmap, or null when the image is missing.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Builds the path from the name, so "add_16" loads "Icons.add_16.png"; a null from the
        /// loader passes through the cast, while an image that is not a Bitmap makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private static Bitmap Icon(string name)
        {
            return (Bitmap)lannoTro.resource.Zasoby.LoadImage("Icons." + name + ".png");
        }

        /// <summary>
        /// Each property passes its name as a string literal, so renaming a property leaves the
        /// loaded file unchanged, and a new icon needs a property whose literal is the file's base
        /// name.
        /// </summary>
        internal static Bitmap add_16 { get { return Icon("add_16"); } }
        internal static Bitmap add_32 { get { return Icon("add_32"); } }
        internal static Bitmap BasicData { get { return Icon("BasicData"); } }
        internal static Bitmap BasicData1 { get { return Icon("BasicData1"); } }
        internal static Bitmap close_32 { get { return Icon("close_32"); } }
        internal static Bitmap default_16 { get { return Icon("default_16"); } }
        internal static Bitmap default_load_16 { get { return Icon("default_load_16"); } }
        internal static Bitmap default_save_16 { get { return Icon("default_save_16"); } }
        internal static Bitmap delete_16 { get { return Icon("delete_16"); } }
        internal static Bitmap delete_32 { get { return Icon("delete_32"); } }
        internal static Bitmap edit_16 { get { return Icon("edit_16"); } }
        internal static Bitmap edit_32 { get { return Icon("edit_32"); } }
        internal static Bitmap i_16 { get { return Icon("i_16"); } }
        internal static Bitmap Inspection1 { get { return Icon("Inspection1"); } }
        internal static Bitmap Mierniki { get { return Icon("Mierniki"); } }
        internal static Bitmap mierniki_32 { get { return Icon("mierniki_32"); } }
        internal static Bitmap ok_16 { get { return Icon("ok_16"); } }
        internal static Bitmap ok_32 { get { return Icon("ok_32"); } }
        internal static Bitmap ok3x1_24 { get { return Icon("ok3x1_24"); } }
        internal static Bitmap signature_32 { get { return Icon("signature_32"); } }
        internal static Bitmap TablePlan { get { return Icon("TablePlan"); } }
    }
}
