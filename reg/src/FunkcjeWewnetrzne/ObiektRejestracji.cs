namespace reg.FunkcjeWewnetrzne
{
    /// <summary>
    /// The registration wizard window while it is open (null otherwise); the steps use it to switch
    /// to the next or previous step.
    /// </summary>
    static class ObiektRejestracji
    {
        public static frmRejestruj oknoRejestracji;
    }
}
