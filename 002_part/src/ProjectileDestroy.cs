/*
 * A projectile that destroys itself after six seconds, or on touching a Player-tagged object,
 * where it spawns particles and deals damage.
 */
using UnityEngine;

public class ProjectileDestroy : MonoBehaviour
{
    public GameObject DestParticle;
    GameObject Player_Health;

    void Start()
    {
        Player_Health = GameObject.Find("HealthBar");
        Destroy(gameObject, 6f);
    }

    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Instantiate(DestParticle, col.transform.position, col.transform.rotation);
            Destroy(gameObject);
            // Damage goes to the dino picked by GameConstants.currentDino, not to the collider
            // that was hit.
            LevelManager.instance.Dinos[GameConstants.currentDino].GetComponent<PlayerDamage>().Melvavex_HealthDec();
            print("Player Health Decrement");
        }
    }
}
