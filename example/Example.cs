/*
 * Launches the mod, optionally feeds a command-line value to the newest setting, then prints Red's
 * health after hits from each team and from nobody, after a Red blast, and after unloading.
 */
#:project ../src/FriendlyFireToggle.csproj
#:property PublishAot=false
using Landfall.TABS;

FriendlyFireToggle.FriendlyFireToggleMod mod = new();
mod.AddSettings();
mod.LateLaunch();
// float.Parse throws on a non-numeric argument.
if (args.Length > 0) TGCore.TGAddons.Settings[^1].OnValueChanged(float.Parse(args[0]));
HealthHandler red = new(Team.Red), blue = new(Team.Blue);
void Hit(Unit? damager, string by)
{
    red.TakeDamage(10, default, damager, default);
    Console.WriteLine($"Red hit by {by}: {red.health}");
}
Hit(new(Team.Red), "red");
Hit(new(Team.Blue), "blue");
Hit(null, "nobody");
Explosion blast = new(Team.Red, [red, blue]);
blast.Explode();
Console.WriteLine($"Blast: red {red.health}, blue {blue.health}, ignoreTeamMates {blast.ignoreTeamMates}");
UnityEngine.MonoBehaviour.Destroy(mod);
Hit(new(Team.Red), "red, unloaded");
