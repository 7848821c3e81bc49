/*
 * Raises the static onBulletHitOtherPlayer event with bulletDamage when its particles hit a
 * Player-tagged object.
 */
using System;
using UnityEngine;

public class Robot_Gun : MonoBehaviour
{
    public static event Action<float> onBulletHitOtherPlayer;
    public float bulletDamage;
    private void OnParticleCollision(GameObject other)
    {
        if (other.tag == "Player")
        {
            onBulletHitOtherPlayer?.Invoke(bulletDamage);
        }
    }
}
