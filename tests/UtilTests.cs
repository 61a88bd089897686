using Xunit;

namespace IxdaTor.Tests
{
    public class UtilTests
    {
    }
}
