/*
 * Keeps the program's registration state and owner details in static fields. Initialise must be
 * called first, because it creates the Rejestracja object that every other method calls.
 * CheckRegisterData and CheckRegistration refresh haszWywolania through the Rejestracja calls,
 * then read an owner record split by newlines. If no valid record of at least eight lines is
 * found, they fill the fields with demo placeholders. CheckRegisterData also writes a window title
 * from a template. GetFullInfo formats the stored details as multiline text.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

internal static class Registration
{
  internal static string UserName;
  internal static string Address;
  internal static string _adres;
  internal static string _zipCode;
  internal static string _city;
  internal static string PhoneNumber;
  internal static string Fax;
  internal static string Mail;
  internal static bool Beta;

  /// <summary>
  /// Created only in Initialise; before that, every method that uses it would throw.
  /// </summary>
  private static reg.Reg Rejestracja;
  private static UInt32 programID;

  /// <summary>
  /// Suffix shown after the product name in window titles, trimmed. It is empty unless the beta
  /// flag is set.
  /// </summary>
  internal static string Dopisek
  {
    get
    {
      return dopisek.Trim();

    }
  }

  internal static bool IsDemo
  {
    get
    {
      return isDemo;
    }
  }

  /// <summary>
  /// The order matters: the two string results are passed into the a1_fast call. That call also
  /// writes haszWywolania by reference, and the later checks use that value.
  /// </summary>
  internal static void Initialise(UInt32 ProgramID, bool IsBeta, string langName)
  {
    Rejestracja = new reg.Reg();
    Beta = IsBeta;
    if (Beta)
    {
      dopisek = " (beta!) ";
    }
    programID = ProgramID;
    string S1 = Rejestracja.a5(programID);
    string szyfr = Rejestracja.a8();
    Rejestracja.a1_fast(szyfr, langName, S1, programID, Application.ProductVersion, ref haszWywolania);
  }

  /// <summary>
  /// Template placeholders: %1% becomes the product name plus the suffix, %2% the product version
  /// and %3% the user name.
  /// </summary>
  internal static void CheckRegisterData(string headerText)
  {
    if (Beta)
    {
      dopisek = " (beta!) ";
    }

    // haszWywolania and NumerWywolania are passed by reference, so each call can change them for
    // the calls that follow.
    Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
    if (Rejestracja.a3(haszWywolania))//jeżeli istnieje poprawny rekord w bazie danych-rejestr windows
    {
      Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
      string[] parts = Rejestracja.a4(haszWywolania).Split('\n');
      if ((parts != null) && (parts.Length >= 8))
      {
        UserName = parts[0];
        Address = parts[1] + "\n" + parts[2] + " " + parts[3];
        PhoneNumber = parts[5];
        Fax = parts[6];
        Mail = parts[7];

        // The title is written only if a form is open and a template was given; otherwise the
        // fields are filled and the method returns.
        if ((Application.OpenForms.Count > 0) && (string.IsNullOrEmpty(headerText) == false))
        {
          Application.OpenForms[0].Text = headerText.Replace("%1%", Application.ProductName + dopisek).Replace("%2%", Application.ProductVersion).Replace("%3%", UserName);
          isDemo = false;
        }
        return;
      }
    }

    //jeżeli do faktycznego wywołania nie doszło
    isDemo = true;
    // The placeholder name is built by shifting each character of the literal down by one code
    // point. The same name is reused in the placeholder address and mail.
    string str = "";
    for (int i = 0; i < "EFNP".Length; i++)
    {
      str += System.Convert.ToChar((System.Convert.ToInt32("EFNP"[i]) - 1));
    }
    UserName = str;
    Address = "ul." + str + " 1\n00-00 " + str;
    PhoneNumber = "+00 00 000 000";
    Fax = "+00 00 000 000";
    Mail = str + "@" + str + ".pl";

    if ((Application.OpenForms.Count > 0) && (string.IsNullOrEmpty(headerText) == false))
    {
      Int32 nr = 0;
      // When exactly two forms are open and the first is named SplashStart, the title goes to the
      // second form instead of the splash.
      if ((Application.OpenForms.Count == 2) && (Application.OpenForms[0].Name == "SplashStart"))
      {
        nr = 1;
      }
      //wpisuje dane do tytułu okna
      Application.OpenForms[nr].Text = headerText.Replace("%1%", Application.ProductName + dopisek).Replace("%2%", Application.ProductVersion).Replace("%3%", UserName);
    }
  }

  /// <summary>
  /// Returns false when a valid record was loaded and true for demo mode. It also fills _adres,
  /// _zipCode and _city separately from the combined Address.
  /// </summary>
  internal static bool CheckRegistration()
  {
    Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
    if (Rejestracja.a3(haszWywolania)) //jeżeli istnieje poprawny rekord w bazie danych-rejestr windows
    {
      Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
      string[] parts = Rejestracja.a4(haszWywolania).Split('\n');
      if ((parts != null) && (parts.Length >= 8))
      {
        UserName = parts[0];
        Address = parts[1] + "\n" + parts[2] + " " + parts[3];
        _adres = parts[1];
        _zipCode = parts[2];
        _city = parts[3];
        PhoneNumber = parts[5];
        Fax = parts[6];
        Mail = parts[7];
        isDemo = false;
        return isDemo;
      }
    }

    //jeżeli do faktycznego wywołania nie doszło
    isDemo = true;
    string str = "";
    for (int i = 0; i < "EFNP".Length; i++)
    {
      str += System.Convert.ToChar((System.Convert.ToInt32("EFNP"[i]) - 1));
    }
    UserName = str;
    Address = "ul." + str + " 1\n00-00 " + str;
    PhoneNumber = "+00 00 000 000";
    Fax = "+00 00 000 000";
    Mail = str + "@" + str + ".pl";
    return isDemo;
  }

  /// <summary>
  /// After the a2 call, the registration data is read again so the fields reflect any change.
  /// </summary>
  internal static void ShowRegistrationForm()
  {
    Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
    Rejestracja.a2(haszWywolania);
    Registration.CheckRegistration();
  }


  /// <summary>
  /// Name and address are always included. Phone, fax and mail appear only when they are not empty.
  /// </summary>
  internal static string GetFullInfo()
  {
    string NazwaFuilu = "";

    NazwaFuilu = NazwaFuilu + UserName;
    NazwaFuilu = NazwaFuilu + "\n" + Address;
    if (string.IsNullOrEmpty(PhoneNumber) == false)
    {
      // Windows versions below major 6 get a "tel.:" text prefix; later ones get a telephone
      // symbol.
      if (Environment.OSVersion.Version.Major < 6)
      {
        NazwaFuilu = NazwaFuilu + "\ntel.:" + PhoneNumber;
      }
      else
      {
        NazwaFuilu = NazwaFuilu + "\n☎" + PhoneNumber;
      }
    }
    if (string.IsNullOrEmpty(Fax) == false)
    {
      NazwaFuilu = NazwaFuilu + "\nFax:" + Fax;
    }
    if (string.IsNullOrEmpty(Mail) == false)
    {
      NazwaFuilu = NazwaFuilu + "\ne-mail:" + Mail;
    }
    return NazwaFuilu;
  }

  /// <summary>
  /// Stays empty unless Initialise or CheckRegisterData sees the beta flag.
  /// </summary>
  private static string dopisek = "";
  private static string haszWywolania = "";
  private static Int32 NumerWywolania = 1;
  private static bool isDemo = true;
}
