/// <summary>
/// The player's weapon timing; a Deagle shot is dropped while the last one has played less than this.
/// </summary>
public class Player {
	public static float ShootingInterval = 0.11f;
}
