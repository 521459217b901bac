/// <summary>
/// Builds a greeting around the name, so "World" gives "Hello, World!".
/// </summary>
public class Greeter
{
    public string Greet(string name)
    {
        return "Hello, " + name + "!";
    }
}
