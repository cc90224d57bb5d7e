/// <summary>
/// Settings the menu reads and writes while the game runs.
/// </summary>
public class Sysconfig {

	// The highest unlocked level: the menu unlocks buttons 0 to lastLevel.
	public static int lastLevel = 0;

	// The level chosen in the menu, "level" + its number.
	public static string lastLevelName;
}
