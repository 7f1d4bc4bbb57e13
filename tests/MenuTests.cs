using UnityEngine;
using Xunit;

public class MenuTests : Host
{
    public MenuTests() : base("intro") { }

    [Fact]
    public void IntroLoadsLevelSelectAfterFiveSeconds()
    {
        Add<introLoad>();
        Loop.Frame(0.02f, 245);
        Assert.Equal("intro", Application.loadedLevelName);
        Loop.Frame(0.02f, 10);
        Assert.Equal("Level Select Scene", Application.loadedLevelName);
    }
}
