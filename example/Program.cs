// Plays the engine's part: builds a small scene, sends Unity's messages, prints what the scripts did.
using UnityEngine;
using UnityEngine.UI;

// Two arguments set the screen width and height before the balance scripts start. With any other
// count, the stub's 1280x720 stays.
if (args.Length == 2)
{
    Screen.SetResolution(int.Parse(args[0]), int.Parse(args[1]), false);
}
// The inset and text on this object are what gui_balance and Text_balance rescale at Start. The
// tests expect a factor of screen size over 1280x720, for example 1.5 at 1920x1080.
GameObject gui = new GameObject("Gui");
GUITexture texture = gui.AddComponent<GUITexture>();
texture.pixelInset = new Rect(100, 50, 200, 80);
GUIText text = gui.AddComponent<GUIText>();
text.pixelOffset = new Vector2(100, 50);
text.fontSize = 14;
gui.AddComponent<gui_balance>();
gui.AddComponent<Text_balance>();
GameObject ui = new GameObject("UI");
PrivacyPolicy policy = ui.AddComponent<PrivacyPolicy>();
policy.policyPanel = new GameObject("PolicyPanel");
GameObject healthPanel = new GameObject("HealthPanel");
healthPanel.SetActive(false);
ui.AddComponent<UIScript>().healthPanel = healthPanel;
// Tagged Player so that Robot_Gun raises its damage event for bullets that hit it.
GameObject dino = new GameObject("Dino") { tag = "Player" };
dino.AddComponent<Collider>();
PlayerDamage player = dino.AddComponent<PlayerDamage>();
player.isStartingPlayer = true;
player.healthBar = dino.AddComponent<Image>();
player.projectileDamage = 40;
GameObject level = new GameObject("Level");
level.AddComponent<LevelManager>().Dinos = new[] { dino };
GameConstants.currentDino = 0;
GameObject robot = new GameObject("Robot");
robot.AddComponent<Robot_Gun>().bulletDamage = 60;
GameObject projectile = new GameObject("Projectile");
projectile.AddComponent<ProjectileDestroy>().DestParticle = new GameObject("DestParticle");
// Each message reaches all six objects before the next one is sent, so every Awake has set its
// static instance before any Start runs.
foreach (string message in new[] { "Awake", "OnEnable", "Start" })
{
    foreach (GameObject gameObject in new[] { gui, ui, dino, level, robot, projectile })
    {
        gameObject.SendMessage(message);
    }
}

void Show(string what)
{
    Rect inset = texture.pixelInset;
    Debug.Log($"{what}: screen {Screen.width}x{Screen.height}, inset {inset.x},{inset.y} {inset.width}x{inset.height}, "
        + $"offset {text.pixelOffset.x},{text.pixelOffset.y} size {text.fontSize}, policy panel {policy.policyPanel.activeSelf}, "
        + $"health {PlayerDamage.currentHealth} fill {player.healthBar.fillAmount}, health panel {healthPanel.activeSelf}");
}

Show("Start");
policy.Accept();
policy.PrivacyPolicyRedirection();
Show("Accept");
// The gui object has no Player tag, so no damage event is raised and health should print
// unchanged.
robot.SendMessage("OnParticleCollision", gui);
Show("Bullet on the gui");
projectile.SendMessage("OnTriggerEnter", dino.GetComponent<Collider>());
Show("Projectile on the dino");
// Each pass fires one 60-damage bullet at the dino and prints the state. The loop ends only once
// the health panel has been activated.
while (!healthPanel.activeSelf)
{
    robot.SendMessage("OnParticleCollision", dino);
    Show("Bullet on the dino");
}
