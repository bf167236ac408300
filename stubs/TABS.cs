// Stand-in for the game TABS.
namespace Landfall.TABS;

public enum Team { Red, Blue }

public enum DamageType { }

public record Unit(Team Team);

public class HealthHandler(Team team)
{
    private Unit unit = new(team);
    public float health = 100;
    internal Team Team => unit.Team;
    public void TakeDamage(float damage, UnityEngine.Vector3 direction, Unit damager, DamageType damageType) => health -= damage;
}

public class Explosion(Team team, HealthHandler[] reached)
{
    public bool ignoreTeamMates;

    public void Explode()
    {
        foreach (HealthHandler target in reached)
            if (!ignoreTeamMates || target.Team != team) target.TakeDamage(50, default, null, default);
    }
}
