/*
 * Awake keeps the most recently woken instance in the static Instance, so other scripts reach it
 * without a lookup; each Make method plays one clip at this object's position.
 */
using UnityEngine;

// The scene's one sound player.
public class SoundEffectsHelper : MonoBehaviour
{
    public static SoundEffectsHelper Instance;
    public AudioClip enemyShotSound;
    public AudioClip jumpSound;

    void Awake()
    {
        Instance = this;
    }

    public void MakeEnemyShotSound()
    {
        AudioSource.PlayClipAtPoint(enemyShotSound, transform.position);
    }

    public void MakeJumpSound()
    {
        AudioSource.PlayClipAtPoint(jumpSound, transform.position);
    }
}
