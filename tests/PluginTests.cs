/*
 * Checks the plugin's window through Host frames. The plugin and GUI state are static and shared
 * between tests, so the constructor resets the language, reopens the panel and presses x 205 on
 * both rows, which brings a speed left at 2 back to 1.
 */
using Xunit;

public class PluginTests
{
    readonly UIDysonPanel panel = new();

    static PluginTests()
    {
        Host.Call("Start");
    }

    public PluginTests()
    {
        Localization.language = Language.enUS;
        panel._OnOpen();
        Host.Frame(205, 190, 0, 0);
        Host.Frame(205, 230, 0, 0);
    }

    [Fact]
    public void WindowFollowsPanel()
    {
        Assert.Equal("Dyson ball speed control (150, 150)", Host.Frame()[0]);
        panel._OnClose();
        Assert.Empty(Host.Frame());
    }

    [Theory]
    [InlineData(190, 1, "Dyson speed\n")]
    [InlineData(230, 2, "Dyson Shell speed\n")]
    public void SpeedButtons(float y, int label, string text)
    {
        // Expected sequence: 205 keeps 1, 185 raises the speed to 2 and then 3, 175 changes
        // nothing and leaves 3, and 205 lowers it to 2.
        foreach (var (x, shown) in new[] { (205, 1), (185, 2), (185, 3), (175, 3), (205, 2) })
        {
            Assert.Equal(text + shown, Host.Frame(x, y, 0, 0)[label]);
        }
    }

    [Fact]
    public void DragMovesWindow()
    {
        var moved = Host.Frame(185, 190, 10, 20);
        Assert.EndsWith("(160, 170)", moved[0]);
        Assert.Equal("Dyson speed\n1", moved[1]);
        // The moved window sits at (160, 170), so (195, 210) is the same (35, 40) offset inside it
        // that the first drag used.
        Assert.EndsWith("(150, 150)", Host.Frame(195, 210, -10, -20)[0]);
    }

    [Fact]
    public void ChineseTexts()
    {
        Localization.language = Language.zhCN;
        Assert.Equal(new[] { "戴森球速度控制 (150, 150)", "戴森球速度\n1", "戴森壳速度\n1" }, Host.Frame());
    }

    [Fact]
    public void ExtraTicks()
    {
        var sphere = new DysonSphere();
        var layer = sphere.layersSorted[9] = new DysonSphereLayer();
        Host.Frame(185, 190, 0, 0);
        Host.Frame(185, 230, 0, 0);
        // Both speeds are 2 here, so one tick is expected to run the sphere twice and its layer 2
        // × 2 = 4 times.
        new GameData { dysonSpheres = new[] { null, sphere } }.GameTick(0);
        Assert.Equal(2, sphere.ticks);
        Assert.Equal(4, layer.ticks);
    }
}
