/*
 * Tags a component with a name and one category from kind.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
    public string name;
    public kind Kind;
    public enum kind
    {
        Weapon,
        Cloth,
        Skill,
        Unit,
        Projectile,
        Other
    }
}
