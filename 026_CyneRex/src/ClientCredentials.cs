internal sealed class ClientCredentials
{
    private readonly string id;
    private readonly string name;

    public ClientCredentials(string id, string name)
    {
        this.id = id;
        this.name = name;
    }

    public string GetId()
    {
        return id;
    }

    public string GetName()
    {
        return name;
    }
}
