/// <summary>
/// Holds a PlayerTask kind that subclasses may reset; Kind and ToString both report it.
/// </summary>
class Command
{
    protected PlayerTask type;
    public Command(PlayerTask type)
    {
        this.type = type;
    }

    public PlayerTask Kind()
    {
        return type;
    }

    public override string ToString()
    {
        return type.ToString();
    }
}
