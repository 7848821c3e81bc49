public static class GameConstants
{
    // Index in LevelManager.Dinos of the dino being played.
    public static int currentDino;
}
