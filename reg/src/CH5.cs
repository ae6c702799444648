/*
 * Runs the last step of a registration wizard. When loaded, it animates a progress bar and,
 * depending on metodaWysylki, starts a worker thread. That thread either writes the registration
 * data to a text file on the desktop, or sends it to an activation server and checks the
 * activation code that comes back. All data is read from the owning frmRejestruj form's
 * KlasaRejestracji, and many reads are preceded by counter steps on that form. Worker threads
 * touch the UI only through Invoke calls to ChangeTextLabel, SetEnd and ChangeCursor. SetEnd
 * stores an outcome code that the Next button later uses to close the form or open CH7.
 */
using System;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Web;
using System.Text;
using ComponentFactory.Krypton.Toolkit;
using reg.FunkcjeWewnetrzne;

namespace reg
{
    /// <summary>
    /// User control for the send or save step; it must be hosted by a frmRejestruj, because every
    /// method casts Owner to that type.
    /// </summary>
    class CH5 : UserControl
    {
        /// <summary>
        /// When a hardware key is in use, this selects the "Hardware Key2" variant: a single SN is
        /// sent instead of the comma-joined SN list, and Back passes the flag on to CH4.
        /// </summary>
        public bool FastHardwareKeyRegister = false;
        /// <summary>
        /// The hosting wizard form, set only by the one-argument constructor; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private Form Owner;
        /// <summary>
        /// Chooses the action in CH5_Przygotowanie: 1 saves to a file, 3 sends online, and 2 starts
        /// nothing.
        /// </summary>
        public int metodaWysylki = 0;
        /// <summary>
        /// Outcome code written by SetEnd (0 failed, 1 saved or mailed, 2 activated) and read by
        /// ribbonButtonNext_Click to decide where Next leads.
        /// </summary>
        private int efektPowodzenia = 0;

        private System.ComponentModel.IContainer components = null;
        private VistaStyleProgressBar.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton ribbonButtonNext;
        private ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton ribbonButtonBack;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public static void Reset()
        {

        }

        #region Konstruktory
        public CH5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls, takes its colours from the owner's Krypton palette, stores the
        /// owner, then loads translated texts for all child controls keyed by this control's Name
        /// and asks the owner to show its "Info5" info text.
        /// </summary>
        public CH5(Form owner)
        {
            InitializeComponent();
            this.BackColor = ((frmRejestruj)owner).kryptonManager1.GlobalPalette.GetBackColor1((PaletteBackStyle)57, PaletteState.Normal);
            tableLayoutPanel1.BackColor = ((frmRejestruj)owner).kryptonManager1.GlobalPalette.GetBackColor1((PaletteBackStyle)19, PaletteState.Normal);
            // Owner must be set here before any handler runs, because Load, the workers and both
            // buttons all read it.
            Owner = owner;
            ((frmRejestruj)Owner).lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            ((frmRejestruj)Owner).ZmienInfo("Info5");
        }
        #endregion

        #region Delegata

        /// <summary>
        /// Delegate used with Invoke so a worker thread can change label1 on the UI thread.
        /// </summary>
        private delegate void DelegateChangeTextLabel(string s);
        private void ChangeTextLabel(string s)
        {
            label1.Text = s;
        }

        private delegate void DelegateSetEnd(int kod);
        /// <summary>
        /// Shows the final state on the UI thread and records kod in efektPowodzenia. 1 shows an
        /// orange full bar and enables only Next; 0 shows a red bar and enables both buttons so the
        /// user can go back; 2 shows a green bar, enables only Next and enlarges the label text.
        /// Any other code changes only the cursor.
        /// </summary>
        private void SetEnd(int kod)
        {
            efektPowodzenia = kod;
            if (kod == 1)
            {
                progressBar1.Styl = VistaStyleProgressBar.StylePaska.Office2007;
                progressBar1.Value = progressBar1.MaxValue;
                progressBar1.EndColor = Color.Orange;
                progressBar1.StartColor = Color.Orange;
                this.ribbonButtonBack.Enabled = false;
                this.ribbonButtonNext.Enabled = true;
            }
            else if (kod == 0)
            {
                progressBar1.Styl = VistaStyleProgressBar.StylePaska.Office2007;
                progressBar1.Value = progressBar1.MaxValue;
                progressBar1.EndColor = Color.Red;
                progressBar1.StartColor = Color.Red;
                this.ribbonButtonBack.Enabled = true;
                this.ribbonButtonNext.Enabled = true;
            }
            else if (kod == 2)
            {
                progressBar1.Styl = VistaStyleProgressBar.StylePaska.Office2007;
                progressBar1.Value = progressBar1.MaxValue;
                progressBar1.EndColor = Color.LimeGreen;
                progressBar1.StartColor = Color.LimeGreen;
                this.ribbonButtonBack.Enabled = false;
                this.ribbonButtonNext.Enabled = true;
                // Makes the success message, which carries the activation code, stand out at 12
                // point bold.
                this.label1.Font = new Font(this.label1.Font.FontFamily, 12F, FontStyle.Bold);
            }
            // Resets the wait cursor set in CH5_Przygotowanie, whatever the code.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Delegate for resetting the cursor from a worker thread through Invoke.
        /// </summary>
        private delegate void DelegateChangeCursor(Cursor cursor);
        private void ChangeCursor(Cursor cursor)
        {
            this.Cursor = cursor;
        }

        #endregion

        #region metoda zapisu do pliku
        /// <summary>
        /// Worker-thread body for the save-to-file method. It picks the product, reads a hardware
        /// id, and writes one "Key:[value]" line per field to REGISTRATION_&lt;product&gt;.txt on
        /// the desktop. It then reports the file path and stores the data unsent with
        /// ZapiszDoRejestru(false). Any exception shows the error text and outcome 0 instead, and
        /// the data is still stored.
        /// </summary>
        private void ZapiszDoPlikuSoftware()
        {
            try
            {
                // The label change is marshalled with Invoke because this runs on a background
                // thread.
                this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelZapis", "!!!"));
                pictureBox1.Image = imageList1.Images["zapis"];
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                // Product taken from the serial number data; replaced just below by SPRZETOWY when
                // a hardware key type is set, so the file name then names the hardware product.
                reg_wspulne.Programy.ListaProgramow aktProgram = ((frmRejestruj)Owner).KlasaRejestracji.SN.Programy;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    aktProgram = reg_wspulne.Programy.ListaProgramow.SPRZETOWY;
                }
                // Built from the user's desktop folder. If the product formats as several
                // comma-joined names, for example "A, B", each comma becomes an underscore, giving
                // REGISTRATION_A_ B.txt. An existing file of that name is overwritten by
                // File.CreateText.
                string plik = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\REGISTRATION_" + aktProgram.ToString().Replace(",", "_") + ".txt";

                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                // The hardware id comes from the USB key's identifier when a key type is set, and
                // otherwise from DajHIDCPU with code 4. It is stored in KlasaRejestracji.HID, and
                // the HID line below reads it from there.
                reg_wspulne.TeleKeyTyp typDongla = ((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable;
                if (typDongla != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.HID = reg.FunkcjeWewnetrzne.funkcjeReg.OdczytajPeselKluczaUSB(typDongla);
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.HID = reg.FunkcjeWewnetrzne.funkcjeReg.DajHIDCPU(4);
                }

                StreamWriter w = File.CreateText(plik);
                // The header repeats the product names with commas replaced by spaces, so "A, B"
                // becomes "A  B".
                w.WriteLine("REJESTRACJA: " + aktProgram.ToString().Replace(",", " "));
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                // For a hardware key, ProgramID holds a fixed key label, Program holds the program
                // id, and Version holds the number of serial numbers on the key rather than a
                // version string.
                if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    if (FastHardwareKeyRegister)
                    {
                        w.WriteLine("ProgramID:[" + "Hardware Key2" + "]");
                    }
                    else
                    {
                        w.WriteLine("ProgramID:[" + "Hardware Key" + "]");
                    }
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    w.WriteLine("Program:[" + ((frmRejestruj)Owner).KlasaRejestracji.IDProgramu.ToString() + "]");
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    w.WriteLine("Version:[" + ((frmRejestruj)Owner).KlasaRejestracji.SN.ListaSN.Count + "]");
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    // Without a hardware key, ProgramID is the program id and Program and Version
                    // come from the running application's product name and version.
                    w.WriteLine("ProgramID:[" + ((frmRejestruj)Owner).KlasaRejestracji.IDProgramu.ToString() + "]");
                    w.WriteLine("Program:[" + Application.ProductName + "]");
                    w.WriteLine("Version:[" + Application.ProductVersion + "]");
                }
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Nazwa:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("FullName:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.FullName + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Ulica:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Ulica + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Kod:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kod + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Miasto:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Miasto + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Kraj:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kraj + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Tel:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.tel + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Fax:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.fax + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("EMail:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Email + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("HID:[" + ((frmRejestruj)Owner).KlasaRejestracji.HID + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Update:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.AcceptPE.ToString() + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                w.WriteLine("Reklama:[" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Reklamy.ToString() + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;

                // The SN line has the same three cases as GetUrlResponseBySerwer: one SN for the
                // fast hardware-key variant or for no key, and otherwise all serial numbers of the
                // key joined by commas.
                if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    if (FastHardwareKeyRegister)
                    {
                        ((frmRejestruj)Owner).NrPublicznyDostepu++;
                        ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                        ((frmRejestruj)Owner).NrPublicznyDostepu++;
                        w.WriteLine("SN:[" + ((frmRejestruj)Owner).KlasaRejestracji.SN.SN + "]");
                    }
                    else
                    {
                        ((frmRejestruj)Owner).NrPublicznyDostepu++;
                        ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                        ((frmRejestruj)Owner).NrPublicznyDostepu++;
                        List<string> Temp = ((frmRejestruj)Owner).KlasaRejestracji.SN.ListaSN;
                        string TempStr = "";
                        // Joins the list with commas and no trailing separator; for ["A","B"] this
                        // gives "A,B", and an empty list gives an empty field.
                        foreach (string ss in Temp)
                        {
                            if (TempStr.Length > 0)
                            {
                                TempStr += ",";
                            }
                            TempStr += ss;
                        }
                        w.WriteLine("SN:[" + TempStr + "]");
                    }
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    w.WriteLine("SN:[" + ((frmRejestruj)Owner).KlasaRejestracji.SN.SN + "]");
                }
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                // OldSN carries the serial number being updated, as stored in SNUpdate.
                w.WriteLine("OldSN:[" + ((frmRejestruj)Owner).KlasaRejestracji.SN.SNUpdate + "]");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                // UID is the user's Nazwa passed through ZakodujASCI, the same value sent as UID
                // in the online request.
                w.WriteLine("UID:[" + reg_wspulne.funkcjeWspulne.ZakodujASCI(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa) + "]");
                // The writer is closed before the label is updated, so the file is complete on
                // disk when its path is shown.
                w.Close();
                // For patManager and GMST, the message is looked up under "labelZapisEndDranelor"
                // with a null fallback. Only when that key is missing does it fall back to
                // "labelZapisEnd". In every case "#plik#" is replaced by the full file path.
                if (Reg.aktualnyProgram == reg_wspulne.Programy.ListaProgramow.patManager || Reg.aktualnyProgram == reg_wspulne.Programy.ListaProgramow.GMST)
                {
                    string dranelor = ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelZapisEndDranelor", null);
                    if (dranelor == null)
                    {
                        this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelZapisEnd", "!!!").Replace("#plik#", plik));
                    }
                    else
                    {
                        this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), dranelor.Replace("#plik#", plik));
                    }
                }
                else
                {
                    this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelZapisEnd", "!!!").Replace("#plik#", plik));
                }
                // Outcome 1 makes Next close the wizard and keeps Back disabled, since the file
                // has already been written.
                this.Invoke(new DelegateSetEnd(SetEnd), 1);
                // Stores the entered data with wyslano false, so no activation code is recorded
                // for the file method.
                ZapiszDoRejestru(false);
                this.Invoke(new DelegateChangeCursor(ChangeCursor), Cursors.Default);
            }
            catch
            {
                // On any failure while reading data or writing the file, the user sees the error
                // text and outcome 0, which enables Back.
                this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelZapisError", "!!!"));
                this.Invoke(new DelegateSetEnd(SetEnd), 0);
                ZapiszDoRejestru(false);
                this.Invoke(new DelegateChangeCursor(ChangeCursor), Cursors.Default);
            }
        }
        #endregion

        #region Metoda sprawdzenia poprawnoœci kodu
        /// <summary>
        /// Checks an activation code received from the server against one generated locally with
        /// GenerujAK. The code is valid only if, with dashes removed, it has exactly 32 characters
        /// and equals that generated code. On failure nowyAK is overwritten with " AK CRC error"
        /// and false is returned; on success it is left unchanged.
        /// </summary>
        private bool SprawdzPoprawnoscKodu(ref string nowyAK)
        {
            int numerKodu = 0;

            string nazwa = "";
            string hid = "";
            string sn = "";

            // The length check ignores dashes and surrounding spaces; "0412-…" with 32 other
            // characters passes.
            string tmp = nowyAK.Replace("-", null).Trim();
            if (tmp.Length != 32)
            {
                nowyAK = " AK CRC error";
                return false;
            }
            else
            {
                // The code number is read from the first two characters of the code as received,
                // dashes included. For "04AB…" it is 4. If those characters are not a number,
                // TryParse leaves 0.
                Int32.TryParse(nowyAK.Substring(0, 2), out numerKodu);
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                nazwa = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                sn = ((frmRejestruj)Owner).KlasaRejestracji.SN.SN;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                reg_wspulne.TeleKeyTyp typDongla = ((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable;
                // The hardware id is taken from the USB key when a key type is set; otherwise it
                // comes from DajHIDCPU with the code number parsed above, so the code's first two
                // digits choose how the CPU id is derived.
                if (typDongla != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    hid = funkcjeReg.OdczytajPeselKluczaUSB(typDongla);
                }
                else
                {
                    hid = funkcjeReg.DajHIDCPU(numerKodu);
                }
                reg_wspulne.funkcjeWspulne.NRPublicznyAK++;
                // Generates the expected code from the code number, the user's Nazwa, the hardware
                // id and the single SN. The comparison below strips only dashes, not spaces.
                string CRC = reg_wspulne.funkcjeWspulne.GenerujAK(numerKodu, nazwa, hid, sn);
                if (nowyAK.Replace("-", "") == CRC)
                {
                    return true;
                }
                else
                {
                    nowyAK = " AK CRC error";
                    return false;
                }
            }
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Builds the activation request and fetches the server's reply. It refreshes the hardware
        /// id, assembles the SN field, and appends every user field URL-encoded, plus an MD5 check
        /// value over selected fields and today's date. It tries up to three times. The raw reply
        /// is returned. If the reply starts with "OK;" and the user accepted PE, a second URL with
        /// the contact data is also opened for the partner portal.
        /// </summary>
        private String GetUrlResponseBySerwer()
        {
            
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            reg_wspulne.TeleKeyTyp typDongla = ((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable;
            // Stores the hardware id in KlasaRejestracji.HID before anything else, because both
            // the HID parameter and the check value read it from there.
            if (typDongla != reg_wspulne.TeleKeyTyp.BRAK)
            {
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.HID = reg.FunkcjeWewnetrzne.funkcjeReg.OdczytajPeselKluczaUSB(typDongla);
            }
            else
            {
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.HID = reg.FunkcjeWewnetrzne.funkcjeReg.DajHIDCPU(4);
            }
            // SN field: a single SN for the fast hardware-key variant or without a key, otherwise
            // the key's serial numbers joined with commas, for example "A,B".
            string sn_temp = "";
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable != reg_wspulne.TeleKeyTyp.BRAK)
            {
                if (FastHardwareKeyRegister)
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    sn_temp = ((frmRejestruj)Owner).KlasaRejestracji.SN.SN;
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    List<string> Temp = ((frmRejestruj)Owner).KlasaRejestracji.SN.ListaSN;
                    foreach (string ss in Temp)
                    {
                        if (sn_temp.Length > 0)
                        {
                            sn_temp += ",";
                        }
                        sn_temp += ss;
                    }
                }
            }

            else
            {
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                sn_temp = ((frmRejestruj)Owner).KlasaRejestracji.SN.SN;
            }

            StringBuilder sb = new StringBuilder("http://activation.example/registration/autoAct.aspx?");
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            // Uses the same ProgramID and Version pairs as the file format, so both methods
            // describe the product the same way.
            if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable != reg_wspulne.TeleKeyTyp.BRAK)
            {
                if (FastHardwareKeyRegister)
                {
                    sb.Append("ProgramID=" + System.Web.HttpUtility.UrlEncode("Hardware Key2"));
                }
                else
                {
                    sb.Append("ProgramID=" + System.Web.HttpUtility.UrlEncode("Hardware Key"));
                }
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                // Version is the count of the key's serial numbers, converted to text before URL
                // encoding.
                sb.Append("&Version=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.SN.ListaSN.Count.ToString()));
            }
            else
            {
                sb.Append("ProgramID=" + System.Web.HttpUtility.UrlEncode(Application.ProductName));
                sb.Append("&Version=" + System.Web.HttpUtility.UrlEncode(Application.ProductVersion));
            }
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Nazwa=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Ulica=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Ulica));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Kod=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kod));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Miasto=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Miasto));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Kraj=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kraj));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Tel=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.tel));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Fax=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.fax));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&EMail=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Email));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&HID=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.HID));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            // Booleans are sent upper-cased, "TRUE" or "FALSE", unlike the file, which writes
            // "True" or "False".
            sb.Append("&Update=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.AcceptPE.ToString().ToUpper()));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&Reklama=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Reklamy.ToString().ToUpper()));
            sb.Append("&SN=" + System.Web.HttpUtility.UrlEncode(sn_temp));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            sb.Append("&OldSN=" + System.Web.HttpUtility.UrlEncode(((frmRejestruj)Owner).KlasaRejestracji.SN.SNUpdate));
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            // UID is the encoded Nazwa, the same as the file's UID line.
            sb.Append("&UID=" + System.Web.HttpUtility.UrlEncode(reg_wspulne.funkcjeWspulne.ZakodujASCI(((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa)));
            string crc = "";
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            // The check value concatenates the fields in a fixed order: Nazwa, a fixed marker, the
            // SN field, another marker, HID, Ulica, EMail, and finally the local date as
            // yyyy-MM-dd. Changing the order or any literal changes the MD5 and therefore the CRC
            // parameter.
            crc = "NaZwA:" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa;
            crc += "<CRC_SALT_1>" + sn_temp + "<CRC_SALT_2>";
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            crc += "HID=" + ((frmRejestruj)Owner).KlasaRejestracji.HID;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            crc += "Ulica=" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Ulica;
            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            crc += "EMail=" + ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Email;
            // Because the local date is part of the hash, the same data gives a different CRC on
            // another day.
            crc += DateTime.Now.ToString("yyyy-MM-dd");
            crc = reg_wspulne.funkcjeWspulne.KodujMD5(crc);
            Logger.LogInfo("CRC:" + crc);
            sb.Append("&CRC=" + crc);
            
            // Stays null only if the loop never ran; it is then replaced by "ERROR" below.
            string response = null;
            // Up to three attempts. Each failed attempt logs the exception, sets "ERROR" and waits
            // 3 seconds, so three failures take about 9 seconds plus timeouts. A successful read
            // leaves the loop before the sleep.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(sb.ToString());
                    req.Proxy = WebRequest.DefaultWebProxy;
                    // Each attempt waits at most 5000 ms for the server.
                    req.Timeout = 5000;
                    StreamReader reader = new StreamReader(req.GetResponse().GetResponseStream(), Encoding.UTF8);
                    StringBuilder tempstr = new StringBuilder();
                    // Reads all lines and joins them without separators, so a multi-line reply
                    // becomes one string.
                    while (-1 != reader.Peek())
                    {
                        tempstr.Append(reader.ReadLine());
                    }
                    response = tempstr.ToString();
                    // Setting i past the limit together with break guarantees no further attempt
                    // after a successful read.
                    i = int.MaxValue;
                    break;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z po³¹czeniem z serwerem: " + ex.ToString());
                    response = "ERROR";
                }
                Thread.Sleep(3000);
            }
            //----wyslanie danych do portalu partnera---

            if (response == null)
                response = "ERROR";

            // Any reply that does not start with "OK;" is returned unchanged, including "NO;…"
            // replies and "ERROR". The partner-portal step then never runs.
            if (!response.StartsWith("OK;"))
            {
                return response.ToString();
            }

            ((frmRejestruj)Owner).NrPublicznyDostepu++;
            // Runs only when the user accepted PE, and only after the server has accepted the
            // activation.
            if (((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.AcceptPE)
            {
                crc = "";
                // Contact fields are both appended to the URL and chained with dots into a second
                // check value, ending with a fixed marker, then hashed with MD5.
                sb = new StringBuilder("http://partner-portal.example/rejestroj.php?");
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.FullName;
                sb.Append("&Nazwa=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Ulica;
                sb.Append("&Ulica=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kod;
                sb.Append("&Kod=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Miasto;
                sb.Append("&Miasto=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kraj;
                sb.Append("&Kraj=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.tel;
                sb.Append("&Tel=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.fax;
                sb.Append("&Fax=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                temp = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Email;
                sb.Append("&EMail=" + System.Web.HttpUtility.UrlEncode(temp));
                crc += temp + ".";
                crc += "<CRC_SALT_3>";
                crc = reg_wspulne.funkcjeWspulne.KodujMD5(crc);
                sb.Append("&CRC=" + crc);
                try
                {
                    // Hands the URL to the shell, which opens it in the default browser. Failures
                    // are ignored so that they cannot affect the activation result.
                    Process.Start(sb.ToString());
                }
                catch (Exception)
                { }
            }
            // The returned reply is the activation server's reply, not anything from the partner
            // portal.
            return response.ToString();
        }
        /// <summary>
        /// Worker-thread body for the online method. It fetches the server reply and validates its
        /// shape. For "OK;code" it verifies the code, then stores it on the USB key or in the
        /// registry and shows success. For "NO;errors;mail flag" it lists the error texts, or
        /// reports that the data will be handled by mail. Every branch ends with SetEnd and a
        /// cursor reset on the UI thread.
        /// </summary>
        private void WyslijPrzezNeta()
        {
            try
            {
                this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelWyslij1", "!!!"));
                pictureBox1.Image = imageList1.Images["wyslij"];

                // Blocks this worker thread for the whole request, including the retry pauses.
                string response = GetUrlResponseBySerwer();
                //OK;[nowy ak]
                //NO;[przyczyna];[mail]

                if (response.StartsWith("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\""))
                {
                    response = "ERROR";
                }

                // The accepted shapes are exactly two parts starting with "OK", or exactly three
                // parts starting with "NO". For example, "NO;ErrorCod:12,7;Mail:YES" splits into
                // three parts. A semicolon inside the code or the message makes the reply count as
                // "ERROR".
                string[] split = response.Split(';');
                if (split.Length == 2)
                {
                    if (split[0] != "OK")
                    {
                        response = "ERROR";
                    }
                }
                else if (split.Length == 3)
                {
                    if (split[0] != "NO")
                    {
                        response = "ERROR";
                    }
                }
                else
                {
                    response = "ERROR";
                }

                // A malformed reply, an HTML page or a connection failure stores the data unsent
                // and ends with outcome 0, so Back is enabled.
                if (response == "ERROR")
                {
                    ZapiszDoRejestru(false);
                    this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelWyslij5", "labelWyslij5"));
                    this.Invoke(new DelegateSetEnd(SetEnd), 0);
                    this.Invoke(new DelegateChangeCursor(ChangeCursor), Cursors.Default);
                    return;
                }

                bool PoprawnaOdpowiedzSerwera = false;
                string wiadomoscSerwer = "";
                bool wyslacMaila = false;
                if (split[0] == "OK")
                {
                    PoprawnaOdpowiedzSerwera = true;
                    wiadomoscSerwer = split[1];
                    wyslacMaila = false;
                }
                else
                {
                    PoprawnaOdpowiedzSerwera = false;
                    wiadomoscSerwer = split[1];
                    // Turns "ErrorCod:12,7" into lines "[12] text" and "[7] text". Each text is
                    // read from section "Error" under key "Error12" or "Error7", and the number
                    // itself is used if no text exists. Empty entries, such as the one after a
                    // trailing comma, are skipped.
                    wiadomoscSerwer = wiadomoscSerwer.Replace("ErrorCod:", null);
                    string[] tempCodErr = wiadomoscSerwer.Split(',');
                    wiadomoscSerwer = "\n";
                    for (int i = 0; i < tempCodErr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(tempCodErr[i]))
                        {
                            wiadomoscSerwer += "[" + tempCodErr[i] + "] " + ((frmRejestruj)Owner).lang.ReadString("Error", "Error" + tempCodErr[i], tempCodErr[i]) + "\n";
                        }
                    }
                    // Only the exact third part "Mail:YES" counts as the server having taken the
                    // data for handling by mail.
                    wyslacMaila = (split[2] == "Mail:YES");
                }

                // SprawdzPoprawnoscKodu runs only for an OK reply, because of short-circuit
                // evaluation. On success wiadomoscSerwer still holds the code; on failure it now
                // holds the error text, which is shown via labelWyslij3.
                if (PoprawnaOdpowiedzSerwera && SprawdzPoprawnoscKodu(ref wiadomoscSerwer))
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.AK = wiadomoscSerwer;
                    //////program sprzêtowy zapis do klucza////////// /// /  /   /     /        /
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    reg_wspulne.TeleKeyTyp typDongla = ((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable;
                    // With a hardware key the verified code goes onto the key and the registry is
                    // not written. Without one, ZapiszDoRejestruPoAktywacji stores the full data
                    // including the code.
                    if (typDongla != reg_wspulne.TeleKeyTyp.BRAK)
                    {
                        this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString("CH3", "labelWriteToUSB", "Zapis danych do klucza"));
                        ((frmRejestruj)Owner).NrPublicznyDostepu++;
                        funkcjeReg.ZapiszAKDoKluczaUSB(typDongla, ((frmRejestruj)Owner).KlasaRejestracji.AK);
                    }
                    else
                    {
                        ZapiszDoRejestruPoAktywacji(true);
                    }
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    // "%1%" in the success text is replaced by the stored activation code.
                    string temp2 = ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelWyslij6", "labelWyslij6").Replace("%1%", ((frmRejestruj)Owner).KlasaRejestracji.AK);
                    this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), temp2);
                    // SetEnd(2) must run before ShowDialogInfo, because that dialog finishes by
                    // calling the Next handler, which moves to CH7 only when efektPowodzenia is 2.
                    this.Invoke(new DelegateSetEnd(SetEnd), 2);
                    this.Invoke(new DelegateChangeCursor(ChangeCursor), Cursors.Default);
                    // Invoke with an EventHandler runs ShowDialogInfo on the UI thread, and this
                    // worker waits until the dialog is closed.
                    this.Invoke(new EventHandler(this.ShowDialogInfo));
                }
                else
                {
                    Logger.WriteError("REJESTRACJA:" + response);
                    // When the server reports that mail will be used, the data is stored as sent
                    // and the outcome is 1, so Next closes the wizard and Back stays disabled.
                    if (wyslacMaila)
                    {
                        ZapiszDoRejestru(true);
                        string temp2 = ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelWyslij4", "labelWyslij4");
                        // Products listed in frmRejestruj.DranelorProduct get the
                        // "labelWyslij4Dranelor" text, and fall back to "labelWyslij4" if that key
                        // is missing.
                        if (frmRejestruj.DranelorProduct.Contains(Reg.aktualnyProgram))
                        {
                            temp2 = ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelWyslij4Dranelor", temp2);
                        }
                        this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), temp2);
                        this.Invoke(new DelegateSetEnd(SetEnd), 1);
                        this.Invoke(new DelegateChangeCursor(ChangeCursor), Cursors.Default);
                    }
                    else
                    {
                        // Any other rejection, including a code that failed verification, stores
                        // the data unsent and shows the translated error lines after the
                        // labelWyslij3 text.
                        ZapiszDoRejestru(false);
                        this.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelWyslij3", "labelWyslij3") + wiadomoscSerwer);
                        this.Invoke(new DelegateSetEnd(SetEnd), 0);
                        this.Invoke(new DelegateChangeCursor(ChangeCursor), Cursors.Default);
                    }
                }
            }
            catch
            {
                // Any exception in the online path ends in the same state as a rejection: data
                // stored unsent, error text shown, outcome 0.
                ZapiszDoRejestru(false);
                label1.Invoke(new DelegateChangeTextLabel(ChangeTextLabel), ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelWyslij3", "!!!"));
                this.Invoke(new DelegateSetEnd(SetEnd), 0);
                this.Invoke(new DelegateChangeCursor(ChangeCursor), Cursors.Default);
            }
        }


        /// <summary>
        /// Runs on the UI thread after a successful activation. It shows a task dialog whose text
        /// has "%1%" to "%4%" replaced by the SN, the product, the user's FullName and the
        /// activation code. When the dialog closes it calls the Next handler, which, with outcome
        /// 2, opens CH7. Exceptions are shown in a message box.
        /// </summary>
        private void ShowDialogInfo(object sender, EventArgs e)
        {

            try
            {
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Ak = ((frmRejestruj)Owner).KlasaRejestracji.AK;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string SN = ((frmRejestruj)Owner).KlasaRejestracji.SN.SN;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string nazwa = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.FullName;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                reg_wspulne.Programy.ListaProgramow aktProgram = ((frmRejestruj)Owner).KlasaRejestracji.SN.Programy;

                KryptonTaskDialog okno = new KryptonTaskDialog();
                okno.FooterHyperlink = ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelInfoMessage3", "labelInfoMessage3");
                okno.FooterHyperlinkClicked += new EventHandler(okno_FooterHyperlinkClicked);
                okno.FooterIcon = MessageBoxIcon.Information;
                okno.MainInstruction = ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelInfoMessage1", "labelInfoMessage1");
                okno.Icon = MessageBoxIcon.Information;
                okno.WindowTitle = this.Owner.Text;
                // The product is inserted via its enum ToString, so a combined value shows as
                // comma-joined names.
                okno.Content = ((frmRejestruj)Owner).lang.ReadString(this.Name, "labelInfoMessage2", "labelInfoMessage2").Replace("%1%", SN).Replace("%2%", aktProgram.ToString()).Replace("%3%", nazwa).Replace("%4%", Ak);
                okno.ShowDialog(this.Owner);
                // Moves on without a click from the user; passing null is fine because the handler
                // reads neither argument.
                ribbonButtonNext_Click(null,null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Footer link handler: copies the dialog's content text, which includes the SN and
        /// activation code, to the clipboard, replacing whatever was there.
        /// </summary>
        private void okno_FooterHyperlinkClicked(object sender, EventArgs e)
        {
            if (sender is KryptonTaskDialog)
            {
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(((KryptonTaskDialog)sender).Content);
            }
        }
        #endregion
        /// <summary>
        /// Prepares the UI for the chosen method on the UI thread. It disables both buttons, sets
        /// the bar to an animated glowing style and shows the wait cursor. It then starts the
        /// worker for method 1 or 3. DoEvents and the short sleep let the control paint before the
        /// worker starts.
        /// </summary>
        private void CH5_Przygotowanie()
        {
            Application.DoEvents();
            Thread.Sleep(100);
            ribbonButtonBack.Enabled = false;
            ribbonButtonNext.Enabled = false;

            progressBar1.Styl = VistaStyleProgressBar.StylePaska.OfficeBlack;
            progressBar1.EndColor = Color.Transparent;
            progressBar1.StartColor = Color.Transparent;
            progressBar1.GlowColor = Color.FromArgb(150, 255, 128, 0);
            progressBar1.GlowWidth = 200;
            progressBar1.Value = progressBar1.MaxValue;
            progressBar1.Animate = true;
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            // With method 2 no worker starts, so both buttons stay disabled and the wait cursor
            // stays until something else changes them.
            switch (metodaWysylki)
            {
                case 1:
                    {
                        //////////////////////zapis do pliku
                        Thread t1 = new Thread(ZapiszDoPlikuSoftware);
                        t1.Start();
                    }
                    break;
                case 3:
                    {
                        //////////////////////wys³anie on-line
                        Thread t1 = new Thread(WyslijPrzezNeta);
                        t1.Start();
                    }
                    break;
                case 2:
                    break;
                default:
                    CH5_Przygotowanie();
                    break;
            }
        }

        #region Metoda zapisu do rejestru
        /// <summary>
        /// Collects the user data, hardware id, SN, update SN and product from KlasaRejestracji and
        /// passes them to funkcjeReg.ZapiszREG with the wyslano flag. Exceptions are only logged,
        /// so callers always go on to update the UI.
        /// </summary>
        private void ZapiszDoRejestru(bool wyslano)
        {
            try
            {
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string NazwaFirmy = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Firma = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.FullName;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Ulica = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Ulica;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string KodPocztowy = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kod;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Miasto = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Miasto;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Kraj = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kraj;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Telefon = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.tel;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Fax = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.fax;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string EMail = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Email;
                string HID = "";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                reg_wspulne.TeleKeyTyp typDongla = ((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable;
                // With a hardware key the id is read from the key again; otherwise the value
                // already stored in KlasaRejestracji.HID is used.
                if (typDongla != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    HID = reg.FunkcjeWewnetrzne.funkcjeReg.OdczytajPeselKluczaUSB(typDongla);
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    HID = ((frmRejestruj)Owner).KlasaRejestracji.HID;
                }
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                bool update = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.AcceptPE;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                bool reklama = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Reklamy;
                string SN = "";
                string ak = "";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                // SN and the activation code are filled only without a hardware key, and the code
                // only when wyslano is true. With a key both are passed empty.
                if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable == reg_wspulne.TeleKeyTyp.BRAK)
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    SN = ((frmRejestruj)Owner).KlasaRejestracji.SN.SN;
                    if (wyslano)
                    {
                        ((frmRejestruj)Owner).NrPublicznyDostepu++;
                        ak = ((frmRejestruj)Owner).KlasaRejestracji.AK;
                    }
                    else
                    {
                        ak = "";
                    }
                }
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string SNUpd = ((frmRejestruj)Owner).KlasaRejestracji.SN.SNUpdate;
                reg_wspulne.Programy.ListaProgramow program = 0;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;

                // With a hardware key the product is always recorded as SPRZETOWY.
                if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    program = reg_wspulne.Programy.ListaProgramow.SPRZETOWY;
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    program = ((frmRejestruj)Owner).KlasaRejestracji.SN.Programy;
                }

                funkcjeReg.ZapiszREG(NazwaFirmy, Firma, Ulica, KodPocztowy, Miasto, Kraj, Telefon,
                                          Fax, EMail, update, reklama,program, SN, SNUpd, wyslano, ak, HID);

            }
            catch (Exception ecc)
            {
                Logger.WriteError("B³¹d przy zapisie danych do rejestru:\n" + ecc.Message + "\n" + ecc.Source);
            }
        }

        /// <summary>
        /// Variant used after a verified online activation without a hardware key. Unlike
        /// ZapiszDoRejestru, it always passes the single SN and the stored activation code,
        /// whatever the key type. Exceptions are only logged.
        /// </summary>
        private void ZapiszDoRejestruPoAktywacji(bool wyslano)
        {
            try
            {
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.NrPublic--;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string NazwaFirmy = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Nazwa;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Firma = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.FullName;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Ulica = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Ulica;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string KodPocztowy = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kod;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Miasto = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Miasto;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Kraj = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Kraj;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Telefon = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.tel;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string Fax = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.fax;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string EMail = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Email;
                string HID = "";
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                reg_wspulne.TeleKeyTyp typDongla = ((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable;
                if (typDongla != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    HID = reg.FunkcjeWewnetrzne.funkcjeReg.OdczytajPeselKluczaUSB(typDongla);
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    HID = ((frmRejestruj)Owner).KlasaRejestracji.HID;
                }
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                bool update = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.AcceptPE;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                bool reklama = ((frmRejestruj)Owner).KlasaRejestracji.DaneUrzytkownika.Reklamy;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string SN = ((frmRejestruj)Owner).KlasaRejestracji.SN.SN;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string ak =((frmRejestruj)Owner).KlasaRejestracji.AK;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                string SNUpd = ((frmRejestruj)Owner).KlasaRejestracji.SN.SNUpdate;
                reg_wspulne.Programy.ListaProgramow program = 0;
                ((frmRejestruj)Owner).NrPublicznyDostepu++;
                if (((frmRejestruj)Owner).KlasaRejestracji.TeleKeyEnable != reg_wspulne.TeleKeyTyp.BRAK)
                {
                    program = reg_wspulne.Programy.ListaProgramow.SPRZETOWY;
                }
                else
                {
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    ((frmRejestruj)Owner).KlasaRejestracji.SN.NrWywolania++;
                    ((frmRejestruj)Owner).NrPublicznyDostepu++;
                    program = ((frmRejestruj)Owner).KlasaRejestracji.SN.Programy;
                }

                funkcjeReg.ZapiszREG(NazwaFirmy, Firma, Ulica, KodPocztowy, Miasto, Kraj, Telefon, 
                                          Fax, EMail, update, reklama,program, SN, SNUpd, wyslano, ak, HID);
            }
            catch (Exception ecc)
            {
                Logger.WriteError("B³¹d przy zapisie danych do rejestru:\n" + ecc.Message + "\n" + ecc.Source);
            }
        }
        #endregion

        /// <summary>
        /// Next closes the wizard for outcome 1 and for any outcome other than 2. For outcome 2 it
        /// disposes this control and shows CH7 in the registration window.
        /// </summary>
        private void ribbonButtonNext_Click(object sender, EventArgs e)
        {
            if (efektPowodzenia == 1)
            {
                ((frmRejestruj)Owner).Close();
            }
            else if (efektPowodzenia == 2)
            {
                // The control is disposed before the next page is built, so nothing in this
                // instance may be used after this line.
                this.Dispose();
                CH7 test = new CH7((Form)FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji);
                FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji.ShowControl(test);
            }
            else
            {
                ((frmRejestruj)Owner).Close();
            }
        }

        /// <summary>
        /// Back disposes this control and shows CH4 again in the registration window.
        /// </summary>
        private void ribbonButtonBack_Click(object sender, EventArgs e)
        {
            this.Dispose();
            CH4 chown = new CH4((Form)FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji);
            // Carries the hardware-key variant back, so the earlier page keeps the same mode.
            chown.FastHardwareKeyRegister = this.FastHardwareKeyRegister;
            FunkcjeWewnetrzne.ObiektRejestracji.oknoRejestracji.ShowControl(chown);
        }

        /// <summary>
        /// Refreshes first so the control is drawn, then starts the chosen action as soon as the
        /// control loads.
        /// </summary>
        private void CH5_Load(object sender, EventArgs e)
        {
            this.Refresh();
            CH5_Przygotowanie();
        }

        /// <summary>
        /// Disposes designer-owned components such as imageList1 along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in a two-column table: picture in the top row, progress bar in the
        /// second, message label in the third, and Back and Next at the bottom, with Next starting
        /// disabled. The image list keys "wyslij" and "zapis" are the names the workers use to pick
        /// the picture.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CH5));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.ribbonButtonNext = new ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton();
            this.ribbonButtonBack = new ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.pictureBox1, 2);
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(675, 144);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.progressBar1, 2);
            this.progressBar1.EndColor = System.Drawing.Color.Transparent;
            this.progressBar1.GlowColor = System.Drawing.Color.Transparent;
            this.progressBar1.GlowWidth = 250;
            this.progressBar1.HighlightColor = System.Drawing.Color.Transparent;
            this.progressBar1.Interval = 10;
            this.progressBar1.Location = new System.Drawing.Point(4, 156);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.PauseInterval = 1;
            this.progressBar1.Size = new System.Drawing.Size(675, 32);
            this.progressBar1.StartColor = System.Drawing.Color.Transparent;
            this.progressBar1.Styl = VistaStyleProgressBar.StylePaska.OfficeBlack;
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Value = 100;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "wyslij");
            this.imageList1.Images.SetKeyName(1, "zapis");
            this.imageList1.Images.SetKeyName(2, "certificat");
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)(67));
            this.kryptonGroup1.Location = new System.Drawing.Point(4, 4);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(689, 407);
            this.kryptonGroup1.TabIndex = 1;
            // 
            // ribbonButtonNext
            // 
            this.ribbonButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButtonNext.AutoSize = true;
            this.ribbonButtonNext.Enabled = false;
            this.ribbonButtonNext.IgnoreAltF4 = false;
            this.ribbonButtonNext.Location = new System.Drawing.Point(520, 359);
            this.ribbonButtonNext.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonButtonNext.Name = "ribbonButtonNext";
            this.ribbonButtonNext.Size = new System.Drawing.Size(159, 38);
            this.ribbonButtonNext.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.ribbonButtonNext.TabIndex = 5;
            this.ribbonButtonNext.Tag = "ribbonButtonNext";
            this.ribbonButtonNext.Values.Image = global::reg.Properties.Resources.next_32;
            this.ribbonButtonNext.Values.Text = "ribbonButtonNext";
            this.ribbonButtonNext.Click += new System.EventHandler(this.ribbonButtonNext_Click);
            // 
            // ribbonButtonBack
            // 
            this.ribbonButtonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonBack.AutoSize = true;
            this.ribbonButtonBack.IgnoreAltF4 = false;
            this.ribbonButtonBack.Location = new System.Drawing.Point(4, 359);
            this.ribbonButtonBack.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonButtonBack.Name = "ribbonButtonBack";
            this.ribbonButtonBack.Size = new System.Drawing.Size(158, 38);
            this.ribbonButtonBack.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ribbonButtonBack.TabIndex = 4;
            this.ribbonButtonBack.Tag = "ribbonButtonBack";
            this.ribbonButtonBack.Values.Image = global::reg.Properties.Resources.previous_32;
            this.ribbonButtonBack.Values.Text = "ribbonButtonBack";
            this.ribbonButtonBack.Click += new System.EventHandler(this.ribbonButtonBack_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.label1.LabelStyle = ((ComponentFactory.Krypton.Toolkit.LabelStyle)(9));
            this.label1.Location = new System.Drawing.Point(318, 196);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 25);
            this.label1.TabIndex = 3;
            this.label1.Tag = "label1";
            this.label1.Values.Text = "label1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ribbonButtonNext, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ribbonButtonBack, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(683, 401);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // CH5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "CH5";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Size = new System.Drawing.Size(697, 415);
            this.Load += new System.EventHandler(this.CH5_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
