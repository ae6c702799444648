namespace LannoTro.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// Kind of protective device. The values are stored: in the column option fusesTyp as
    /// "1;2;", in the tables' TAB_FuseSetup as (long), and in the fuse catalogue.
    /// </summary>
    enum FuseType
    {
        /// <summary>
        /// overcurrent device: fuse link or miniature circuit breaker
        /// </summary>
        Przetezeniowy = 1,
        /// <summary>
        /// residual current device
        /// </summary>
        RCD = 2
    }
}
