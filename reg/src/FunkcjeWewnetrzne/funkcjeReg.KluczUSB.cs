// Stand-in for the USB licence key (dongle) driver: a device that this machine does not have and
// that is not rebuilt. Reading finds no key, and writing to a key is refused with a log line.
using reg_wspulne;

namespace reg.FunkcjeWewnetrzne
{
    static partial class funkcjeReg
    {
        /// <summary>
        /// The id of the USB key of this kind: "" because no key is plugged in.
        /// </summary>
        public static string OdczytajPeselKluczaUSB(TeleKeyTyp typ)
        {
            return "";
        }

        /// <summary>
        /// Would store the activation key on the USB key; with no key it only logs.
        /// </summary>
        public static void ZapiszAKDoKluczaUSB(TeleKeyTyp typ, string ak)
        {
            Logger.WriteError("funkcjeReg.ZapiszAKDoKluczaUSB: no USB key (" + typ + ")");
        }
    }
}
