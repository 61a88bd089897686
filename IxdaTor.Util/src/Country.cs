namespace IxdaTor.Util
{
    /// <summary>
    /// Country of the product and of the user. A two-letter ISO code, as web services give it,
    /// parses to the same value as the country's name; the code is declared last so that it is the
    /// name Enum.GetName gives under Mono.
    /// </summary>
    public enum Country
    {
        unspecified = 0,
        Mexico = 1,
        México = 1,
        MX = 1,
        Spain = 2,
        ES = 2,
        US = 3,
        All = 4
    }
}
