/*
 * Keeps player health in a static field shared by every instance. Damage comes from the gun's hit
 * event or a direct projectile call. At zero or below, the health panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerDamage : MonoBehaviour
{
    public static PlayerDamage instance = null;
    public bool isStartingPlayer;
    public static float currentHealth;
    public Image healthBar;
    private bool isHealthIntialized;
    public float MaxHealth = 200;
    public float projectileDamage;
    private void Awake()
    {
        instance = this;
    }
    private void OnEnable()
    {
        Robot_Gun.onBulletHitOtherPlayer += playerDamage;
        if (isStartingPlayer && !isHealthIntialized)
        {
            isHealthIntialized = true;
            // Only a starting player seeds health, and only once; other instances keep the shared
            // value.
            currentHealth = MaxHealth;
        }
    }
    private void OnDisable()
    {
        Robot_Gun.onBulletHitOtherPlayer -= playerDamage;
    }
    void playerDamage(float val)
    {
        currentHealth -= val;
        if (currentHealth <= 0)
        {
            UIScript.instanse.Health_Panel();
        }
        // Fill is the remaining fraction: 150 of 200 gives 0.75.
        healthBar.fillAmount = currentHealth / MaxHealth;
    }
    public void Melvavex_HealthDec()
    {
        playerDamage(projectileDamage);
    }
}
