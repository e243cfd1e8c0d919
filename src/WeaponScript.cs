/*
 * Update counts shootCooldown down by the frame time, and Attack fires only once it is at or below
 * zero, then restarts it; at 1/30 s per frame, 0.25 s lasts eight frames. Each clone starts at the
 * weapon and heads left for enemies, right otherwise.
 */
using UnityEngine;

// Fires a copy of its shot prefab at most once every shootingRate seconds.
public class WeaponScript : MonoBehaviour
{
    public GameObject shotPrefab;
    public float shootingRate = 0.25f;
    private float shootCooldown;

    void Update ()
    {
        if (shootCooldown > 0)
        {
            shootCooldown -= Time.deltaTime;
        }
    }

    public void Attack(bool isEnemy)
    {
        if (CanAttack)
        {
            shootCooldown = shootingRate;
            GameObject shot = Instantiate(shotPrefab);
            shot.transform.position = transform.position;
            shot.GetComponent<MoveScript>().direction = new Vector2(isEnemy ? -1 : 1, 0);
        }
    }

    public bool CanAttack => shootCooldown <= 0f;
}
