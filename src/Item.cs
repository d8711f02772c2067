/// <summary>
/// Has no state or behavior beyond an empty parameterless constructor.
/// </summary>
public class Item
{

    public Item()
    {
    }



}
