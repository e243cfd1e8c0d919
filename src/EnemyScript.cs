using UnityEngine;

/// <summary>
/// Enemies stay inert until the main camera first sees them. Then they fire and are destroyed once
/// out of view.
/// </summary>
public class EnemyScript : MonoBehaviour
//this class is used to description to enemy
{
    private bool hasSpawn; //is used to spawn enemy, false-if enemy isn't spawn yet and true-if enemy is spawned
    private MoveScript moveScript;      //is used to move enemy

    private WeaponScript[] weapons;
    private Animator animator;

	// Use this for initialization
    void Awake()
    {
        // Retrieve the weapon only once
        weapons = GetComponentsInChildren<WeaponScript>();

        // Retrieve scripts to disable when not spawned
        moveScript = GetComponent<MoveScript>();

        // Integer Random.Range excludes the max, so speed x is 0 to 9. A value of 0 leaves the
        // enemy standing.
        moveScript.speed = new Vector2(Random.Range(0, 10), 0);
    }
	void Start () {
        hasSpawn = false; //If Awake enemy it doesn't spawn, choice False;
        animator = GetComponent<Animator>();


        // Only values 8 and 9 pass, a 2 in 10 chance.
        if(Random.Range(0,10)>7){
            animator.Play("EvilAnim");

        }
        // Disable everything and pas spawn
        GetComponent<Collider2D>().enabled = false;
        moveScript.enabled = false;

        foreach (WeaponScript weapon in weapons)
        {
            weapon.enabled = false;
         }

    }
	
	// Update is called once per frame
	void Update () {

        //Verify, if enemy isn't spawned
        if (hasSpawn == false)
        {
           //Verify , if enemy is visible in screen
            if (GetComponent<Renderer>().IsVisibleFrom(Camera.main))
            {
                Spawn(); //Spawn enemy
            }
        }

        else
        {
            // Auto-fire enemy
            foreach (WeaponScript weapon in weapons)
            {
                // The sound plays only for weapons that actually fire this frame. The null check
                // skips weapons destroyed since Awake.
                if (weapon != null && weapon.enabled && weapon.CanAttack)
                {
                    weapon.Attack(true);
                    SoundEffectsHelper.Instance.MakeEnemyShotSound();
                }
            }


            // Kill enemy, if he is out of screen
            if (GetComponent<Renderer>().IsVisibleFrom(Camera.main) == false)
            {
                Destroy(gameObject); //Destroy enemy
            }
        }
    }



    private void Spawn()
    {
        //This script has three main actions:if enemy is visible in screen unspawn, enables renderer, in Camera, spawn enemy(enemy is spawn and he starts to drop down), use weapon

        hasSpawn = true;  //After method "Spawn()" activates, "hasSpawn" switches to true
        //Enabled colliders
        GetComponent<Collider2D>().enabled = true;

        // Enabled scripts
        moveScript.enabled = true;
       
        foreach(WeaponScript weapon in weapons)
        {
          weapon.enabled = true;
        }
    }

}
