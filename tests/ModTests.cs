/*
 * Each test gets a fresh mod, loaded in the constructor and destroyed in Dispose, and checks Red's
 * health after a 10-point hit and then a 50-point Red blast. By default the tests expect the blast
 * to be blocked, and the hit only when the damager is Red. With the setting at 1, or after
 * unloading, they expect both to get through.
 */
using Landfall.TABS;
using TGCore;
using UnityEngine;
using Xunit;

namespace FriendlyFireToggle;

public class ModTests : System.IDisposable
{
    private readonly FriendlyFireToggleMod _mod = new();

    public ModTests()
    {
        _mod.AddSettings();
        _mod.LateLaunch();
    }

    public void Dispose() => MonoBehaviour.Destroy(_mod);

    private static float Fight(Unit damager)
    {
        HealthHandler red = new(Team.Red);
        red.TakeDamage(10, default, damager, default);
        new Explosion(Team.Red, [red]).Explode();
        return red.health;
    }

    [Fact]
    public void Load() => Assert.Equal(0, TGAddons.Settings[^1].currentValue);

    [Fact]
    public void DirectHits() => Assert.Equal((100, 90, 90), (Fight(new(Team.Red)), Fight(new(Team.Blue)), Fight(null)));

    [Fact]
    public void Explosions()
    {
        HealthHandler red = new(Team.Red);
        Explosion blast = new(Team.Red, [red]);
        blast.Explode();
        Assert.Equal((100, false), (red.health, blast.ignoreTeamMates));
    }

    [Fact]
    public void Setting()
    {
        TGAddons.Settings[^1].OnValueChanged(1);
        Assert.Equal(40, Fight(new(Team.Red)));
    }

    [Fact]
    public void Unload()
    {
        // Dispose destroys the mod a second time after this test.
        MonoBehaviour.Destroy(_mod);
        Assert.Equal(40, Fight(new(Team.Red)));
    }
}
