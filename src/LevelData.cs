/// <summary>
/// One level of a pack, read from the pack's data.json.
/// </summary>
public class LevelData
{
	// The letters the tiles offer, with no spaces ("name").
	public string optName;
	// The name as the answer slots show it ("full_name").
	public string ansName;
	// The name shown on the game over panel ("complete_name").
	public string fullName;
}
