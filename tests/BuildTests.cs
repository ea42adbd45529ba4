using Xunit;

public class BuildTests
{
    [Fact]
    public void NativeCoreLoads()
    {
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(System.AppContext.BaseDirectory, "lib__Internal.so")));
    }
}
