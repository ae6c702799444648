namespace BraroRa.Wydruki
{
    /// <summary>
    /// The print engine under its older name. It adds nothing, so every static member and nested
    /// type reached through this name is the one of KRookoo.Wydruki.PrintInstruction.
    /// </summary>
    public class PrintInstruction : KRookoo.Wydruki.PrintInstruction
    {
    }
}
