/*
 * License status codes; zero is OK, nonzero marks not-found or failure.
 */
namespace QUADANIX.iSymbolFactoryTools.License
{
    public enum LicenseCode
    {
        OK = 0,
        NOTFOUND = 1,
        FAIL = 2,
    }
}
