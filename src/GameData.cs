/// <summary>
/// The game's settings that the weapon scripts read; the sound option turns isSound off.
/// </summary>
public class GameData {
	public static bool isSound = true;
}
