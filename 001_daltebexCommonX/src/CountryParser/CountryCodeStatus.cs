namespace daltebex.CommonX.CountryParser
{
    /// <summary>
    /// ISO 3166 code statuses. CountryComparer adds (int)Status * StatusMultiplier to a distance, so
    /// OfficiallyAssigned, at 0, adds nothing.
    /// </summary>
    public enum CountryCodeStatus
    {
        OfficiallyAssigned = 0,
        ExceptionallyReserved,
        TransitionallyReserved,
        IndeterminatelyReserved,
        FormerlyUsed,
        Unassigned
    }
}
