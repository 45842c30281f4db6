/// <summary>
/// Holds a name and a state string, plus four separate link strings, for one entry.
/// </summary>
public struct MoreGames {
    public string name;
    public string state;
    public string ios_link;
    public string and_link;
    public string wp8_link;
    public string amz_link;
}
