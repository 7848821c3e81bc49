/*
 * Checks the scripts on the stub engine by building objects by hand and sending Unity's messages.
 * MakePlayer wires a player to this test's health panel, and Shoot fires one 50-damage bullet.
 * Health, the bullet event and GameObject.scene are static and carry over between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the tests run one at a time over the scripts' static state.
public class ScriptTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own panel.
    /// </summary>
    private readonly GameObject panel = new GameObject("HealthPanel");

    private PlayerDamage MakePlayer(bool isStartingPlayer)
    {
        panel.SetActive(false);
        GameObject ui = new GameObject("UI");
        ui.AddComponent<UIScript>().healthPanel = panel;
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider>();
        PlayerDamage damage = player.AddComponent<PlayerDamage>();
        damage.isStartingPlayer = isStartingPlayer;
        damage.healthBar = player.AddComponent<Image>();
        // The stub's AddComponent runs no Awake, so the messages are sent here. The UI's Awake
        // points UIScript.instanse at this test's panel.
        ui.SendMessage("Awake");
        player.SendMessage("Awake");
        player.SendMessage("OnEnable");
        return damage;
    }

    private static void Shoot(GameObject target)
    {
        GameObject gun = new GameObject("Gun");
        gun.AddComponent<Robot_Gun>().bulletDamage = 50;
        gun.SendMessage("OnParticleCollision", target);
    }

    [Fact]
    public void GuiBalanceScalesInsetToScreen()
    {
        // The stub starts at 1280x720, so 1920x1080 gives a factor of 1.5 and the inset
        // (100,50,200,80) should become (150,75,300,120).
        Screen.SetResolution(1920, 1080, false);
        GameObject gui = new GameObject("Gui");
        GUITexture texture = gui.AddComponent<GUITexture>();
        texture.pixelInset = new Rect(100, 50, 200, 80);
        gui.AddComponent<gui_balance>().Start();
        gui.GetComponent<gui_balance>().Balans();
        Assert.Equal(new Rect(150, 75, 300, 120), texture.pixelInset);
    }

    [Fact]
    public void TextBalanceScalesOffsetAndFontSize()
    {
        Screen.SetResolution(1920, 1080, false);
        GameObject gui = new GameObject("Gui");
        GUIText text = gui.AddComponent<GUIText>();
        text.pixelOffset = new Vector2(100, 50);
        text.fontSize = 14;
        gui.AddComponent<Text_balance>().Start();
        // With the same factor of 1.5, the offset (100,50) becomes (150,75) and font size 14
        // becomes 21.
        Assert.Equal(new Vector2(150, 75), text.pixelOffset);
        Assert.Equal(21, text.fontSize);
    }

    [Fact]
    public void BulletOnPlayerLowersHealthUntilPanelShows()
    {
        PlayerDamage player = MakePlayer(true);
        // The panel lacks the Player tag, so this bullet must change nothing. The next one leaves
        // the bar at 0.75, a quarter lost to 50 damage.
        Shoot(panel);
        Shoot(player.gameObject);
        Assert.Equal(0.75f, player.healthBar.fillAmount);
        // A shot at the deactivated player should not count, and a second, non-starting player
        // should leave health at 150.
        player.gameObject.SetActive(false);
        Shoot(player.gameObject);
        player.gameObject.SetActive(true);
        MakePlayer(false).gameObject.SetActive(false);
        Assert.Equal(150, PlayerDamage.currentHealth);
        // Two more hits bring health to 50 with the panel still hidden. The third reaches zero and
        // shows it.
        Shoot(player.gameObject);
        Shoot(player.gameObject);
        Assert.False(panel.activeSelf);
        Shoot(player.gameObject);
        Assert.True(panel.activeSelf);
        // A disabled player ignores bullets, as checked above, so this keeps later tests' shots
        // from reaching it.
        player.gameObject.SetActive(false);
    }

    [Fact]
    public void PolicyShowsUntilAccepted()
    {
        // The asserts expect Start to show the panel while the stored value is 0, and expect it to
        // stay hidden once Accept has been called.
        PrivacyPolicy.SetPolicyValue(0);
        PrivacyPolicy policy = panel.AddComponent<PrivacyPolicy>();
        policy.policyPanel = new GameObject("PolicyPanel");
        policy.Later();
        Assert.False(policy.policyPanel.activeSelf);
        panel.SendMessage("Start");
        Assert.True(policy.policyPanel.activeSelf);
        policy.Accept();
        Assert.False(policy.policyPanel.activeSelf);
        policy.policyPanel.SetActive(true);
        panel.SendMessage("Start");
        Assert.False(policy.policyPanel.activeSelf);
        // The stub's OpenURL only logs through Console, so capturing Console's output captures the
        // address.
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        policy.PrivacyPolicyRedirection();
        Assert.StartsWith("OpenURL https://docs.google.com/document/d/", log.ToString());
    }

    [Fact]
    public void ProjectileOnPlayerSpawnsParticleAndLowersDinoHealth()
    {
        PlayerDamage player = MakePlayer(true);
        player.projectileDamage = 30;
        player.transform.position = new Vector3(1, 2, 3);
        // GameConstants.currentDino selects index 1, the player, and the spark clone is expected
        // at its position.
        panel.AddComponent<LevelManager>().Dinos = new[] { panel, player.gameObject };
        panel.SendMessage("Awake");
        GameConstants.currentDino = 1;
        GameObject projectile = new GameObject("Projectile");
        projectile.AddComponent<ProjectileDestroy>().DestParticle = new GameObject("Spark");
        // Only the second trigger, on the Player-tagged object, should spawn the spark, destroy
        // the projectile and cost 30 health.
        projectile.SendMessage("OnTriggerEnter", panel.AddComponent<Collider>());
        projectile.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Spark(Clone)").transform.position);
        // This is null because the stub's zero-delay Destroy removes the GameObject from Find's
        // list.
        Assert.Null(GameObject.Find("Projectile"));
        Assert.Equal(170, PlayerDamage.currentHealth);
        player.gameObject.SetActive(false);
    }
}
